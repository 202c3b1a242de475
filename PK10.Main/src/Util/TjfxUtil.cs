/*
 * Statistics helpers of the chart pages, and the lists of two- and three-digit values that the
 * Tree_12 plays (单式) draw their sets from (Conf.Get_z2/Get_z3 read them back).
 */
using System.Linq;

namespace PK10.Main.Util
{
    public class TjfxUtil
    {
        /// <summary>
        /// 平均遗漏: for each slot, the draws without it spread over the gaps its hits leave,
        /// (total - count) / (count + 1); a slot never hit gives total.
        /// </summary>
        public static int[] Pjyl_Util(int[] counts, int total)
        {
            return counts.Select(c => (total - c) / (c + 1)).ToArray();
        }

        /// <summary>
        /// 初始化前二/前三号码串: writes every value of ws digits (0..99 or 0..999) into DATA Z2 or Z3 of
        /// the data settings file; Conf.Gl_cf pads them and drops those with a repeated digit.
        /// </summary>
        public static void data_z2_z3_csh(int ws)
        {
            int max = ws == 2 ? 100 : 1000;
            IniFiles.instance_data.IniWritevalue("DATA", "Z" + ws, string.Join(",", Enumerable.Range(0, max)));
        }
    }
}
