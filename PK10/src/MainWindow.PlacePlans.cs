/*
 * Builds chase-plan tables for one of the ten positions in a draw history held in a DataTable with
 * a qishu column and columns ball_1 to ball_10. Each of the five methods first maps the plan name
 * to one ball column. It then derives a pick for every draw after the first, using the previous
 * draw's number at that position, the matching Seeds entry and the current period number. Next it
 * walks forward, chasing that pick for up to Plancycle draws until it hits. Each plan becomes a
 * six-string row in the returned ArrayList, and the next plan starts on the draw after the last
 * one chased. If the history ends with no plan still open, one extra row for the next period is
 * appended with a fresh pick. The methods differ only in the form of the pick (a sorted number
 * set, or a big/small, prime/composite or odd/even label) and in what counts as a hit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using DotNet.Utilities;
using System.Collections;
using System.Linq;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;
using NetworkCommsDotNet.Connections.TCP;
using NPOI.HSSF.UserModel;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Timers;
using WPF.DazzleUI2.Controls;
namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// 定码
        /// </summary>
        private ArrayList DWDM_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Collects one string[6] per plan: [0] start period, [1] planned period range, [2]
            // draws chased so far, [3] progress text naming the deciding draw, [4] outcome (中 hit,
            // 挂 missed, 等开中 waiting), and [5] the picked numbers as shown to the user.
            ArrayList rank3_pdm1_data = new ArrayList();
            // Planname must be one of the ten 定码 names below; any other name leaves filed empty,
            // and the first lookup of that column on a row then fails.
            string filed = "";
            switch (Planname)
            {
                case "冠军定码":
                    filed = "ball_1";
                    break;
                case "亚军定码":
                    filed = "ball_2";
                    break;
                case "季军定码":
                    filed = "ball_3";
                    break;
                case "第四名定码":
                    filed = "ball_4";
                    break;
                case "第五名定码":
                    filed = "ball_5";
                    break;
                case "第六名定码":
                    filed = "ball_6";
                    break;
                case "第七名定码":
                    filed = "ball_7";
                    break;
                case "第八名定码":
                    filed = "ball_8";
                    break;
                case "第九名定码":
                    filed = "ball_9";
                    break;
                case "第十名定码":
                    filed = "ball_10";
                    break;
            }
            // Inside the loop below this always equals i - 1, so each pick is seeded from the draw
            // just before the one it is first tested against.
            int pl_chk_num = 0;//次数
            // Indexed like show_data.Rows; entry 0 stays null because the first draw has no
            // earlier draw to seed from, which is why both loops start at 1.
            string[] pl_conn = new string[show_data.Rows.Count]; //所有码的数组
            RandomHelper rdhlp = new RandomHelper();
            //从第二期开始
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                //提取号码
                int a1 = Convert.ToInt32(show_data.Rows[pl_chk_num][filed]);
                //Seeds
                int seed1 = Convert.ToInt32(Seeds[a1 - 1]);//根据号码 确定其中奖的种子
                // Seeds is indexed by ball value minus one, so every value in this column must lie
                // between 1 and Seeds.Length; the period must parse as an int and the sum must fit
                // in one. Example: previous draw 3, Seeds[2] = "100", period 500 gives seed 600.
                seed1 += Convert.ToInt32(show_data.Rows[i]["qishu"]);//根据期数改变种子

                //直接获取当期的码然后筛选
                int[] rand_1 = rdhlp.GetRandomArray(seed1, DMnum, 1, 10);
                // Sorting only orders the displayed numbers in [5]; hits are found with Contains,
                // so order has no effect on the outcome.
                Array.Sort(rand_1); //对号码进行从小到大的排序

                // Stored unpadded, e.g. "2,5,9"; the hit test compares these texts directly with
                // the drawn value's ToString(), so the two forms must match.
                pl_conn[i] = string.Join(",", rand_1);

                pl_chk_num++;
            }

            // Outer cursor over draws. It is advanced by the number of draws each plan consumed,
            // so plans never overlap and each new plan starts right after the previous one
            // stopped.
            int loop_chk;
            // Set when a plan runs past the last draw; that plan then stands as the open one, and
            // the extra next-period row at the end is skipped.
            bool hangqi = false;
            // Plancycle must be at least 1: with zero the inner loop never runs, myloop_chk stays
            // 0 and loop_chk would not advance.
            for (loop_chk = 1; loop_chk < show_data.Rows.Count; )
            {

                //创建item
                string[] rankpdm_1_4 = new string[6];
                // The plan keeps the pick derived for its first draw for its whole chase, even
                // though later draws have their own entries in pl_conn.
                rankpdm_1_4[0] = show_data.Rows[loop_chk]["qishu"].ToString();//期数

                string qishu = rankpdm_1_4[0];
                // The end period assumes consecutive integer period numbers; e.g. start 500 with
                // Plancycle 3 shows 500 - 502期, even when the chase stops early.
                int endissue = Convert.ToInt32(qishu) + Plancycle - 1;
                rankpdm_1_4[1] = qishu + " - " + endissue + "期";//追号方案
                //方案
                string[] single_pl = pl_conn[loop_chk].Split(',');
                // This is a display copy with two-digit padding (2 becomes 02); single_pl itself
                // stays unpadded so it can be matched against the drawn text.
                rankpdm_1_4[5] = single_pl[0].PadLeft(2, '0');
                for (int i = 1; i < single_pl.Length; i++)
                {
                    rankpdm_1_4[5] += "," + single_pl[i].PadLeft(2, '0');
                }
                //追到中奖
                int myloop_chk;
                // myloop_chk counts the draws chased. Every branch below increments it before
                // leaving, so after the loop it is always between 1 and Plancycle.
                for (myloop_chk = 0; myloop_chk < Plancycle; )
                {
                    //超出历史数据外 进行预测
                    if ((loop_chk + myloop_chk) >= show_data.Rows.Count)
                    {
                        // Reached only when the chase needs a draw beyond the history; [2] then
                        // counts the pending draw too. Example with 5 rows (indexes 0..4) and
                        // Plancycle 3: a plan at row 3, period 503, misses rows 3 and 4. At index
                        // 5 myloop_chk becomes 3, so [2] is "3" and [3] reads 第3期 - 505期进行中....
                        rankpdm_1_4[4] = "等开中";
                        myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                        int endissue2 = Convert.ToInt32(qishu) + myloop_chk - 1;
                        rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + endissue2 + "期进行中...";
                        // Once this is set, loop_chk + myloop_chk points past the last row, so the
                        // outer loop also ends after this row is added.
                        hangqi = true;
                        break;
                    }
                    //预测号码
                    //当期号碼 + pl_conn[loop_chk] 中奖表格
                    //当期号码 开奖号碼 
                    if (single_pl.Contains(show_data.Rows[loop_chk + myloop_chk][filed].ToString()))
                    {
                        // Hit when the drawn number at this position is one of the picked numbers.
                        // [3] then records which chase step hit, that draw's period and all ten
                        // numbers padded to two digits.
                        rankpdm_1_4[4] = "中";
                        myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                        rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["qishu"].ToString() + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["ball_1"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_2"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_3"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_4"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_5"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_6"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_7"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_8"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_9"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_10"].ToString().PadLeft(2, '0');
                        // A hit closes this plan; the next plan starts at the draw right after the
                        // hit.
                        break;
                    }
                    //未中 继续追号
                    rankpdm_1_4[4] = "挂";
                    // A miss still records the missed draw in [3]. If all Plancycle draws miss,
                    // the row keeps 挂 and shows the last missed draw.
                    myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                    rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["qishu"].ToString() + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["ball_1"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_2"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_3"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_4"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_5"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_6"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_7"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_8"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_9"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_10"].ToString().PadLeft(2, '0');
                }
                // Example: a plan starting at row 1 that hits on its second draw consumes 2 draws,
                // so the next plan starts at row 3 with pick pl_conn[3].
                loop_chk += myloop_chk;
                rank3_pdm1_data.Add(rankpdm_1_4);
            }

            //加入新的方案
            if (!hangqi)
            {
                // Runs when the history ended exactly as a plan closed, or holds a single draw, so
                // the next period gets a fresh plan; with no rows at all, the Rows.Count - 1
                // lookup fails.
                string[] rankpdm_1_4 = new string[6];
                string qs = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                //取到当期数据
                int qs2 = Convert.ToInt32(qs) + 1;//下期
                // The next period is taken as the last period plus one, e.g. 505 becomes 506.
                rankpdm_1_4[0] = qs2.ToString();
                int endissue = Convert.ToInt32(qs2) + Plancycle - 1;
                rankpdm_1_4[1] = qs2.ToString() + " - " + endissue.ToString() + "期";//追号方案              
                rankpdm_1_4[2] = "1";//追号当期
                rankpdm_1_4[3] = "第1期 - " + qs2.ToString() + "期进行中...";
                rankpdm_1_4[4] = "等开中";

                //预测
                int loc1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1][filed]);//根据号码 确定其中奖的种子
                // Same seed rule as the history loop: the last draw's number selects the Seeds
                // entry and the new period is added, so this is the pick a row after the last
                // would have received.
                int seed1 = Convert.ToInt32(Seeds[loc1 - 1]);
                seed1 += Convert.ToInt32(rankpdm_1_4[0]);//根据期数改变种子
                int[] rand_1 = rdhlp.GetRandomArray(seed1, DMnum, 1, 10);
                Array.Sort(rand_1); //对号码进行从小到大的排序

                // Formatted like [5] in the history rows, so the column reads the same for the
                // open plan.
                rankpdm_1_4[5] = rand_1[0].ToString().PadLeft(2, '0');
                for (int i = 1; i < rand_1.Length; i++)
                {
                    rankpdm_1_4[5] += "," + rand_1[i].ToString().PadLeft(2, '0');
                }

                rank3_pdm1_data.Add(rankpdm_1_4);
            }
            return rank3_pdm1_data;
        }



        /// <summary>
        /// 定码杀码方案数据
        /// </summary>
        private ArrayList DWSM_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Works like DWDM_Plan_Data row for row, but [5] is a set of numbers to exclude, and a
            // plan hits when the drawn number is outside that set.
            ArrayList rank3_pdm1_data = new ArrayList();
            // Keyed by the ten 杀码 names; any other name leaves filed empty, and the column lookups
            // then fail.
            string filed = "";
            switch (Planname)
            {
                case "冠军杀码":
                    filed = "ball_1";
                    break;
                case "亚军杀码":
                    filed = "ball_2";
                    break;
                case "季军杀码":
                    filed = "ball_3";
                    break;
                case "第四名杀码":
                    filed = "ball_4";
                    break;
                case "第五名杀码":
                    filed = "ball_5";
                    break;
                case "第六名杀码":
                    filed = "ball_6";
                    break;
                case "第七名杀码":
                    filed = "ball_7";
                    break;
                case "第八名杀码":
                    filed = "ball_8";
                    break;
                case "第九名杀码":
                    filed = "ball_9";
                    break;
                case "第十名杀码":
                    filed = "ball_10";
                    break;
            }
            // Tracks the previous row: the pick for row i is seeded from row i - 1's number and
            // row i's period.
            int pl_chk_num = 0;//次数
            string[] pl_conn = new string[show_data.Rows.Count]; //所有码的数组
            RandomHelper rdhlp = new RandomHelper();
            //从第二期开始
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                //提取号码
                int a1 = Convert.ToInt32(show_data.Rows[pl_chk_num][filed]);
                //Seeds
                int seed1 = Convert.ToInt32(Seeds[a1 - 1]);//根据号码 确定其中奖的种子
                // Example: a previous draw of 8 selects Seeds[7]. That value plus the current
                // period gives the seed, so the same history always leads to the same
                // GetRandomArray call.
                seed1 += Convert.ToInt32(show_data.Rows[i]["qishu"]);//根据期数改变种子

                //直接获取当期的码然后筛选
                int[] rand_1 = rdhlp.GetRandomArray(seed1, DMnum, 1, 10);
                Array.Sort(rand_1); //对号码进行从小到大的排序

                // Unpadded text such as "1,4" is what the exclusion test compares against.
                pl_conn[i] = string.Join(",", rand_1);

                pl_chk_num++;
            }

            int loop_chk;
            // True when the final plan is still waiting on draws beyond the history.
            bool hangqi = false;
            // As in DWDM_Plan_Data, Plancycle must be at least 1 or loop_chk never moves.
            for (loop_chk = 1; loop_chk < show_data.Rows.Count; )
            {

                //创建item
                string[] rankpdm_1_4 = new string[6];
                rankpdm_1_4[0] = show_data.Rows[loop_chk]["qishu"].ToString();//期数

                string qishu = rankpdm_1_4[0];
                int endissue = Convert.ToInt32(qishu) + Plancycle - 1;
                rankpdm_1_4[1] = qishu + " - " + endissue + "期";//追号方案
                //方案
                string[] single_pl = pl_conn[loop_chk].Split(',');
                // The padded string is for display only; matching uses single_pl.
                rankpdm_1_4[5] = single_pl[0].PadLeft(2, '0');
                for (int i = 1; i < single_pl.Length; i++)
                {
                    rankpdm_1_4[5] += "," + single_pl[i].PadLeft(2, '0');
                }
                //追到中奖
                int myloop_chk;
                // Chases up to Plancycle draws with the same exclusion set, stopping at the first
                // draw that avoids it.
                for (myloop_chk = 0; myloop_chk < Plancycle; )
                {
                    //超出历史数据外 进行预测
                    if ((loop_chk + myloop_chk) >= show_data.Rows.Count)
                    {
                        // Pending when the chase would need a draw after the last row. [2]
                        // includes that pending draw, and the text shows its expected period,
                        // computed as start period plus steps minus one.
                        rankpdm_1_4[4] = "等开中";
                        myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                        int endissue2 = Convert.ToInt32(qishu) + myloop_chk - 1;
                        rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + endissue2 + "期进行中...";
                        hangqi = true;
                        break;
                    }
                    //预测号码
                    //当期号碼 + pl_conn[loop_chk] 中奖表格
                    //当期号码 开奖号碼 
                    if (!single_pl.Contains(show_data.Rows[loop_chk + myloop_chk][filed].ToString()))
                    {
                        // The test is inverted here: a hit means the drawn number is not among the
                        // excluded ones. With set 2,5,9, a draw of 4 hits and a draw of 5 misses.
                        rankpdm_1_4[4] = "中";
                        myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                        rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["qishu"].ToString() + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["ball_1"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_2"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_3"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_4"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_5"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_6"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_7"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_8"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_9"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_10"].ToString().PadLeft(2, '0');
                        // A hit closes the plan after myloop_chk draws.
                        break;
                    }
                    //未中 继续追号
                    rankpdm_1_4[4] = "挂";
                    // A miss means the drawn number fell inside the exclusion set; the chase
                    // continues until Plancycle draws are used.
                    myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                    rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["qishu"].ToString() + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["ball_1"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_2"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_3"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_4"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_5"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_6"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_7"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_8"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_9"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_10"].ToString().PadLeft(2, '0');
                }
                // The next plan starts at the draw after the last one this plan used.
                loop_chk += myloop_chk;
                rank3_pdm1_data.Add(rankpdm_1_4);
            }

            //加入新的方案
            if (!hangqi)
            {
                // Added only when no plan is left waiting; its exclusion set is seeded from the
                // last draw and the next period.
                string[] rankpdm_1_4 = new string[6];
                string qs = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                //取到当期数据
                int qs2 = Convert.ToInt32(qs) + 1;//下期
                rankpdm_1_4[0] = qs2.ToString();
                int endissue = Convert.ToInt32(qs2) + Plancycle - 1;
                rankpdm_1_4[1] = qs2.ToString() + " - " + endissue.ToString() + "期";//追号方案                     
                rankpdm_1_4[2] = "1";//追号当期
                rankpdm_1_4[3] = "第1期 - " + qs2.ToString() + "期进行中...";
                rankpdm_1_4[4] = "等开中";

                //预测
                int loc1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1][filed]);//根据号码 确定其中奖的种子
                int seed1 = Convert.ToInt32(Seeds[loc1 - 1]);
                // Adding the next period, not the last one, keeps the rule used for history row i,
                // which adds row i's own period.
                seed1 += Convert.ToInt32(rankpdm_1_4[0]);//根据期数改变种子
                int[] rand_1 = rdhlp.GetRandomArray(seed1, DMnum, 1, 10);
                Array.Sort(rand_1); //对号码进行从小到大的排序

                // Padded to two digits like the history rows.
                rankpdm_1_4[5] = rand_1[0].ToString().PadLeft(2, '0');
                for (int i = 1; i < rand_1.Length; i++)
                {
                    rankpdm_1_4[5] += "," + rand_1[i].ToString().PadLeft(2, '0');
                }

                rank3_pdm1_data.Add(rankpdm_1_4);
            }
            return rank3_pdm1_data;
        }




        /// <summary>
        /// 大小方案
        /// </summary>
        private ArrayList DX_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Same chase layout as DWDM_Plan_Data, but each pick is reduced to a size label:
            // values above 5 are 大, and 5 or below are 小.
            ArrayList rank3_pdm1_data = new ArrayList();
            // Only the ten 大小 names map to a column; any other name leaves filed empty.
            string filed = "";
            switch (Planname)
            {
                case "冠军大小":
                    filed = "ball_1";
                    break;
                case "亚军大小":
                    filed = "ball_2";
                    break;
                case "季军大小":
                    filed = "ball_3";
                    break;
                case "第四名大小":
                    filed = "ball_4";
                    break;
                case "第五名大小":
                    filed = "ball_5";
                    break;
                case "第六名大小":
                    filed = "ball_6";
                    break;
                case "第七名大小":
                    filed = "ball_7";
                    break;
                case "第八名大小":
                    filed = "ball_8";
                    break;
                case "第九名大小":
                    filed = "ball_9";
                    break;
                case "第十名大小":
                    filed = "ball_10";
                    break;
            }
            int pl_chk_num = 0;//次数
            // Holds only the first random number per draw, as text. DMnum is still passed to
            // GetRandomArray, but only element 0 is used.
            string[] pl_conn = new string[show_data.Rows.Count]; //所有码的数组
            RandomHelper rdhlp = new RandomHelper();
            //从第二期开始
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                //提取号码
                int a1 = Convert.ToInt32(show_data.Rows[pl_chk_num][filed]);
                //Seeds
                int seed1 = Convert.ToInt32(Seeds[a1 - 1]);//根据号码 确定其中奖的种子
                seed1 += Convert.ToInt32(show_data.Rows[i]["qishu"]);//根据期数改变种子

                //直接获取当期的码然后筛选
                int[] rand_1 = rdhlp.GetRandomArray(seed1, DMnum, 1, 10);
                // The array is not sorted here, so element 0 is whatever GetRandomArray returns
                // first.
                pl_conn[i] = rand_1[0].ToString();

                pl_chk_num++;
            }

            int loop_chk;
            // Marks a final plan that is still open past the history.
            bool hangqi = false;
            for (loop_chk = 1; loop_chk < show_data.Rows.Count; )
            {

                //创建item
                string[] rankpdm_1_4 = new string[6];
                rankpdm_1_4[0] = show_data.Rows[loop_chk]["qishu"].ToString();//期数

                string qishu = rankpdm_1_4[0];
                int endissue = Convert.ToInt32(qishu) + Plancycle - 1;
                // The size label in [5] is set from pl_conn once and stays fixed for the whole
                // chase; each draw is labelled the same way and compared as text.
                rankpdm_1_4[1] = qishu + " - " + endissue.ToString() + "期";//追号方案
                //方案
                rankpdm_1_4[5] = Convert.ToInt32(pl_conn[loop_chk]) > 5 ? "大" : "小";

                //追到中奖
                int myloop_chk;
                // Example: a pick of 7 gives 大. Draws of 3 then 8 label as 小 (miss) then 大 (hit),
                // so [2] ends as "2" and [4] as 中.
                for (myloop_chk = 0; myloop_chk < Plancycle; )
                {
                    //超出历史数据外 进行预测
                    if ((loop_chk + myloop_chk) >= show_data.Rows.Count)
                    {
                        // Pending draw beyond the history; setting hangqi suppresses the extra
                        // next-period row.
                        rankpdm_1_4[4] = "等开中";
                        myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();

                        int endissue2 = Convert.ToInt32(qishu) + myloop_chk - 1;
                        rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + endissue2.ToString() + "期进行中...";
                        hangqi = true;
                        break;
                    }
                    //预测号码
                    //当期号碼 + pl_conn[loop_chk] 中奖表格
                    //当期号码 开奖号碼 
                    string showdx = Convert.ToInt32(show_data.Rows[loop_chk + myloop_chk][filed]) > 5 ? "大" : "小";
                    // Uses the same > 5 threshold as the pick, so a draw of 6 counts as 大 and 5 as
                    // 小.
                    if (showdx == rankpdm_1_4[5])
                    {
                        // Hit: [3] keeps the step number, the draw's period and its ten numbers.
                        rankpdm_1_4[4] = "中";
                        myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                        rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["qishu"].ToString() + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["ball_1"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_2"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_3"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_4"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_5"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_6"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_7"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_8"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_9"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_10"].ToString().PadLeft(2, '0');
                        break;
                    }
                    //未中 继续追号
                    rankpdm_1_4[4] = "挂";
                    // Miss: the chase continues; if the cycle runs out, the last missed draw stays
                    // in [3].
                    myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                    rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["qishu"].ToString() + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["ball_1"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_2"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_3"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_4"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_5"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_6"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_7"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_8"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_9"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_10"].ToString().PadLeft(2, '0');
                }
                // Advances by the draws consumed, so the next plan begins after this one.
                loop_chk += myloop_chk;
                rank3_pdm1_data.Add(rankpdm_1_4);
            }

            //加入新的方案
            if (!hangqi)
            {
                // Fresh plan for the next period when the history closed on a finished plan.
                string[] rankpdm_1_4 = new string[6];
                string qs = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                //取到当期数据
                int qs2 = Convert.ToInt32(qs) + 1;//下期
                rankpdm_1_4[0] = qs2.ToString();

                // qs2 is already an int, so the end period is plain arithmetic, e.g. 506 + 5 - 1 =
                // 510 for Plancycle 5.
                int endissue = qs2 + Plancycle - 1;
                rankpdm_1_4[1] = qs2.ToString() + " - " + endissue.ToString() + "期";//追号方案                                
                rankpdm_1_4[2] = "1";//追号当期
                rankpdm_1_4[3] = "第1期 - " + qs2.ToString() + "期进行中...";
                rankpdm_1_4[4] = "等开中";

                //预测
                int loc1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1][filed]);//根据号码 确定其中奖的种子
                // Seeded from the last draw's number and the next period, matching the history
                // rule.
                int seed1 = Convert.ToInt32(Seeds[loc1 - 1]);
                seed1 += Convert.ToInt32(rankpdm_1_4[0]);//根据期数改变种子
                int[] rand_1 = rdhlp.GetRandomArray(seed1, DMnum, 1, 10);
                // Same > 5 split as the history rows.
                rankpdm_1_4[5] = rand_1[0] > 5 ? "大" : "小";
                rank3_pdm1_data.Add(rankpdm_1_4);
            }
            return rank3_pdm1_data;
        }



        /// <summary>
        /// 质合方案
        /// </summary>
        private ArrayList ZH_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Same flow as DX_Plan_Data, but PK10Helper.isPrime chooses 质 or 合 for both the pick
            // and each drawn number.
            ArrayList rank3_pdm1_data = new ArrayList();
            // Only the ten 质合 names map to a column; any other name leaves filed empty.
            string filed = "";
            switch (Planname)
            {
                case "冠军质合":
                    filed = "ball_1";
                    break;
                case "亚军质合":
                    filed = "ball_2";
                    break;
                case "季军质合":
                    filed = "ball_3";
                    break;
                case "第四名质合":
                    filed = "ball_4";
                    break;
                case "第五名质合":
                    filed = "ball_5";
                    break;
                case "第六名质合":
                    filed = "ball_6";
                    break;
                case "第七名质合":
                    filed = "ball_7";
                    break;
                case "第八名质合":
                    filed = "ball_8";
                    break;
                case "第九名质合":
                    filed = "ball_9";
                    break;
                case "第十名质合":
                    filed = "ball_10";
                    break;
            }
            // Index of the previous row, so draw i's pick depends on draw i - 1.
            int pl_chk_num = 0;//次数
            string[] pl_conn = new string[show_data.Rows.Count]; //所有码的数组
            RandomHelper rdhlp = new RandomHelper();
            //从第二期开始
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                //提取号码
                int a1 = Convert.ToInt32(show_data.Rows[pl_chk_num][filed]);
                //Seeds
                int seed1 = Convert.ToInt32(Seeds[a1 - 1]);//根据号码 确定其中奖的种子
                seed1 += Convert.ToInt32(show_data.Rows[i]["qishu"]);//根据期数改变种子

                //直接获取当期的码然后筛选
                int[] rand_1 = rdhlp.GetRandomArray(seed1, DMnum, 1, 10);
                // Only the first random number is kept; its prime test is applied when the plan
                // row is built.
                pl_conn[i] = rand_1[0].ToString();

                pl_chk_num++;
            }

            int loop_chk;
            // Set once the last plan runs past the available draws.
            bool hangqi = false;
            // Plancycle must be at least 1 for this cursor to advance.
            for (loop_chk = 1; loop_chk < show_data.Rows.Count; )
            {

                //创建item
                string[] rankpdm_1_4 = new string[6];
                rankpdm_1_4[0] = show_data.Rows[loop_chk]["qishu"].ToString();//期数

                string qishu = rankpdm_1_4[0];
                int endissue = Convert.ToInt32(qishu) + Plancycle - 1;
                rankpdm_1_4[1] = qishu + " - " + endissue.ToString() + "期";//追号方案
                //方案
                rankpdm_1_4[5] = PK10Helper.isPrime(Convert.ToInt32(pl_conn[loop_chk])) ? "质" : "合";

                //追到中奖
                int myloop_chk;
                // The pick and each drawn number are classified by the same helper, so a hit
                // simply means their labels are equal.
                for (myloop_chk = 0; myloop_chk < Plancycle; )
                {
                    //超出历史数据外 进行预测
                    if ((loop_chk + myloop_chk) >= show_data.Rows.Count)
                    {
                        // Pending: the chase needs a draw after the history, so the row shows the
                        // expected period and stays open.
                        rankpdm_1_4[4] = "等开中";
                        myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();

                        int endissue2 = Convert.ToInt32(qishu) + myloop_chk - 1;
                        rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + endissue2.ToString() + "期进行中...";
                        hangqi = true;
                        break;
                    }
                    //预测号码
                    //当期号碼 + pl_conn[loop_chk] 中奖表格
                    //当期号码 开奖号碼 
                    string showdx = PK10Helper.isPrime(Convert.ToInt32(show_data.Rows[loop_chk + myloop_chk][filed])) ? "质" : "合";
                    // Compares as text two labels produced by the same helper call.
                    if (showdx == rankpdm_1_4[5])
                    {
                        // Hit: this plan closes, and [3] records the deciding draw.
                        rankpdm_1_4[4] = "中";
                        myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                        rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["qishu"].ToString() + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["ball_1"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_2"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_3"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_4"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_5"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_6"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_7"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_8"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_9"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_10"].ToString().PadLeft(2, '0');
                        break;
                    }
                    //未中 继续追号
                    rankpdm_1_4[4] = "挂";
                    // Miss: the chase continues with the same label.
                    myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                    rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["qishu"].ToString() + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["ball_1"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_2"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_3"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_4"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_5"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_6"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_7"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_8"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_9"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_10"].ToString().PadLeft(2, '0');
                }
                // The next plan starts right after the draws this plan consumed.
                loop_chk += myloop_chk;
                rank3_pdm1_data.Add(rankpdm_1_4);
            }

            //加入新的方案
            if (!hangqi)
            {
                // Appended only when the history ended on a closed plan; it starts at the last
                // period plus one.
                string[] rankpdm_1_4 = new string[6];
                string qs = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                //取到当期数据
                int qs2 = Convert.ToInt32(qs) + 1;//下期
                rankpdm_1_4[0] = qs2.ToString();

                // Range shown as next period to next period + Plancycle - 1.
                int endissue = qs2 + Plancycle - 1;
                rankpdm_1_4[1] = qs2.ToString() + " - " + endissue.ToString() + "期";//追号方案                          
                rankpdm_1_4[2] = "1";//追号当期
                rankpdm_1_4[3] = "第1期 - " + qs2.ToString() + "期进行中...";
                rankpdm_1_4[4] = "等开中";

                //预测
                int loc1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1][filed]);//根据号码 确定其中奖的种子
                // Seed rule matches the history rows: the last draw selects the Seeds entry, plus
                // the next period.
                int seed1 = Convert.ToInt32(Seeds[loc1 - 1]);
                seed1 += Convert.ToInt32(rankpdm_1_4[0]);//根据期数改变种子
                int[] rand_1 = rdhlp.GetRandomArray(seed1, DMnum, 1, 10);
                // Label of the new pick, from element 0 only.
                rankpdm_1_4[5] = PK10Helper.isPrime(rand_1[0]) ? "质" : "合";
                rank3_pdm1_data.Add(rankpdm_1_4);
            }
            return rank3_pdm1_data;
        }

        /// <summary>
        /// 单双方案
        /// </summary>
        private ArrayList DS_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Same flow as DX_Plan_Data with parity labels: an even value gives 双 and an odd one
            // gives 单.
            ArrayList rank3_pdm1_data = new ArrayList();
            // Only the ten 单双 names map to a column; any other name leaves filed empty.
            string filed = "";
            switch (Planname)
            {
                case "冠军单双":
                    filed = "ball_1";
                    break;
                case "亚军单双":
                    filed = "ball_2";
                    break;
                case "季军单双":
                    filed = "ball_3";
                    break;
                case "第四名单双":
                    filed = "ball_4";
                    break;
                case "第五名单双":
                    filed = "ball_5";
                    break;
                case "第六名单双":
                    filed = "ball_6";
                    break;
                case "第七名单双":
                    filed = "ball_7";
                    break;
                case "第八名单双":
                    filed = "ball_8";
                    break;
                case "第九名单双":
                    filed = "ball_9";
                    break;
                case "第十名单双":
                    filed = "ball_10";
                    break;
            }
            // Previous-row index, so draw i's pick comes from draw i - 1's number.
            int pl_chk_num = 0;//次数
            string[] pl_conn = new string[show_data.Rows.Count]; //所有码的数组
            RandomHelper rdhlp = new RandomHelper();
            //从第二期开始
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                //提取号码
                int a1 = Convert.ToInt32(show_data.Rows[pl_chk_num][filed]);
                //Seeds
                int seed1 = Convert.ToInt32(Seeds[a1 - 1]);//根据号码 确定其中奖的种子
                seed1 += Convert.ToInt32(show_data.Rows[i]["qishu"]);//根据期数改变种子

                //直接获取当期的码然后筛选
                int[] rand_1 = rdhlp.GetRandomArray(seed1, DMnum, 1, 10);
                // Only the first random number is kept; its parity is taken when the row is built.
                pl_conn[i] = rand_1[0].ToString();

                pl_chk_num++;
            }

            int loop_chk;
            // True once a plan is left waiting on draws past the history.
            bool hangqi = false;
            for (loop_chk = 1; loop_chk < show_data.Rows.Count; )
            {

                //创建item
                string[] rankpdm_1_4 = new string[6];
                rankpdm_1_4[0] = show_data.Rows[loop_chk]["qishu"].ToString();//期数

                string qishu = rankpdm_1_4[0];
                int endissue = Convert.ToInt32(qishu) + Plancycle - 1;
                rankpdm_1_4[1] = qishu + " - " + endissue.ToString() + "期";//追号方案
                //方案
                rankpdm_1_4[5] = Convert.ToInt32(pl_conn[loop_chk]) % 2 == 0 ? "双" : "单";

                //追到中奖
                int myloop_chk;
                // Example: a pick of 4 is 双. A draw of 7 is 单 (miss) and a following 10 is 双, a
                // hit after 2 draws.
                for (myloop_chk = 0; myloop_chk < Plancycle; )
                {
                    //超出历史数据外 进行预测
                    if ((loop_chk + myloop_chk) >= show_data.Rows.Count)
                    {
                        // Pending draw beyond the history; the row stays 等开中 and suppresses the
                        // extra row.
                        rankpdm_1_4[4] = "等开中";
                        myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                        int endissue2 = Convert.ToInt32(qishu) + myloop_chk - 1;
                        rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + endissue2.ToString() + "期进行中...";
                        hangqi = true;
                        break;
                    }
                    //预测号码
                    //当期号碼 + pl_conn[loop_chk] 中奖表格
                    //当期号码 开奖号碼 
                    string showdx = Convert.ToInt32(show_data.Rows[loop_chk + myloop_chk][filed]) % 2 == 0 ? "双" : "单";
                    // Applies % 2 to the drawn value with the same rule as the pick, so the labels
                    // compare directly.
                    if (showdx == rankpdm_1_4[5])
                    {
                        // Hit: [3] records the step, the period and the ten numbers of the
                        // deciding draw.
                        rankpdm_1_4[4] = "中";
                        myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                        rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["qishu"].ToString() + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["ball_1"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_2"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_3"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_4"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_5"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_6"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_7"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_8"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_9"].ToString().PadLeft(2, '0') +
                                         "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_10"].ToString().PadLeft(2, '0');
                        break;
                    }
                    //未中 继续追号
                    rankpdm_1_4[4] = "挂";
                    // Miss: the chase continues until Plancycle draws are used.
                    myloop_chk++; rankpdm_1_4[2] = myloop_chk.ToString();
                    rankpdm_1_4[3] = "第" + myloop_chk + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["qishu"].ToString() + "期 - " + show_data.Rows[loop_chk + myloop_chk - 1]["ball_1"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_2"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_3"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_4"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_5"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_6"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_7"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_8"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_9"].ToString().PadLeft(2, '0') +
                                     "," + show_data.Rows[loop_chk + myloop_chk - 1]["ball_10"].ToString().PadLeft(2, '0');
                }
                // The next plan begins after the draws this plan consumed.
                loop_chk += myloop_chk;
                rank3_pdm1_data.Add(rankpdm_1_4);
            }

            //加入新的方案
            if (!hangqi)
            {
                // Fresh next-period plan, added only when nothing is still pending.
                string[] rankpdm_1_4 = new string[6];
                string qs = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                //取到当期数据
                int qs2 = Convert.ToInt32(qs) + 1;//下期
                rankpdm_1_4[0] = qs2.ToString();

                // End of the planned range, e.g. 506 + 3 - 1 = 508.
                int endissue = qs2 + Plancycle - 1;
                rankpdm_1_4[1] = qs2.ToString() + " - " + endissue.ToString() + "期";//追号方案                   
                rankpdm_1_4[2] = "1";//追号当期
                rankpdm_1_4[3] = "第1期 - " + qs2.ToString() + "期进行中...";
                rankpdm_1_4[4] = "等开中";

                //预测
                int loc1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1][filed]);//根据号码 确定其中奖的种子
                // Seeded from the last draw's number and the next period, as in the history loop.
                int seed1 = Convert.ToInt32(Seeds[loc1 - 1]);
                seed1 += Convert.ToInt32(rankpdm_1_4[0]);//根据期数改变种子
                int[] rand_1 = rdhlp.GetRandomArray(seed1, DMnum, 1, 10);
                // Parity of the first random number, e.g. 3 gives 单.
                rankpdm_1_4[5] = rand_1[0] % 2 == 0 ? "双" : "单";
                rank3_pdm1_data.Add(rankpdm_1_4);
            }
            return rank3_pdm1_data;
        }
    }
}
