/*
 * Formats plan text: draw numbers padded to two digits, and the places a 普选 set hit.
 */
using System.Collections.Generic;
using System.Linq;

namespace PK10.Main.Util
{
    public class Putil
    {
        /// <summary>
        /// "1,2,10" gives "01,02,10".
        /// </summary>
        public static string format2str_str(string hms)
        {
            return string.Join(",", format2str_arry(hms.Split(',')));
        }

        public static string[] format2str_arry(string[] hms)
        {
            return hms.Select(h => h.PadLeft(2, '0')).ToArray();
        }

        /// <summary>
        /// Names the places (冠军, 亚军, 第4名 ...) where the forecast and the draw hold the same number,
        /// as IS_ZJ tests them for Tree_7; e.g. set 2,5 and draw 3,5,... give "亚军".
        /// </summary>
        public static string px_zjg(string[] ychm, string zjhm)
        {
            string[] draw = zjhm.Split(',');
            List<int> places = new List<int>();
            for (int i = 0; i < ychm.Length && i < draw.Length; i++)
            {
                if (ychm[i] == draw[i]) places.Add(i + 1);
            }
            return string.Join(",", ProcessZh.Int_To_Mc(places.ToArray()));
        }
    }
}
