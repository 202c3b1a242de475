/*
 * Builds the span-plan table for a draw history held in a DataTable. A first pass turns every row
 * after the first into a sorted, comma-joined candidate set. A second pass walks the rows plan by
 * plan and tests each later draw's span against that set. Both passes share the nums array,
 * indexed by row, so a plan starting at row r always tests nums[r]. Plans never overlap: each one
 * consumes draws until a hit, Plancycle misses or the end of the data, and the next plan starts
 * right after. If the history ends exactly on a plan boundary, a pending plan for the next period
 * is appended, built with the same seed recipe.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

using DatabaseClient;
using NPOI.HSSF.UserModel; //xls
using NPOI.SS.UserModel;


namespace PK10
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : WPF.DazzleUI2.Controls.DazzleWindow
	{
        /// <summary>
        /// 跨度方案算法
        /// </summary>
        private ArrayList KD_Plan_Data(DataTable show_data,string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Each entry is a string[6]: start period, period range label, number of draws used,
            // detail of the deciding draw, status (中, 挂 or 等开中), and the candidate set.
            ArrayList result = new ArrayList();
            //开始数据计算
            int startid = 0, Maxnum = 0, Minnum = 0;
            // nums[r] holds the candidate set for a plan starting at row r. nums[0] is never
            // filled because row 0 has no earlier row to seed from, and the plan loop below starts
            // at row 1 for the same reason.
            string[] nums = new string[show_data.Rows.Count];
            // One helper instance serves both the per-row predictions and the trailing pending
            // plan.
            DotNet.Utilities.RandomHelper rhp = new DotNet.Utilities.RandomHelper();
            // startid trails i by one, so the set for row i is seeded from a ball of row i-1 plus
            // row i's own period number; the balls of row i itself never feed its prediction.
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                int Seed = 0;
                // Each plan name picks one seed ball and the lower bound passed to GetRandomArray.
                // A name matching no case leaves nums[i] null, and the Split in the plan loop then
                // throws.
                switch (Planname)
                {
                    case "前二跨度":
                        //启动种子=加当期冷码
                        Seed = Convert.ToInt32(show_data.Rows[startid]["ball_2"]);//第二位冷码数据
                        // The previous row's ball value is a 1-based index into Seeds, and that
                        // entry must parse as an integer. A ball value of 0 or above Seeds.Length
                        // throws. Example: ball_2 = 7 reads Seeds[6].
                        Seed = Convert.ToInt32(Seeds[Seed - 1]);
                        // Adding the current period number changes the seed from row to row even
                        // when the same ball value repeats; e.g. Seeds[6] = "15" with qishu 1000
                        // gives seed 1015.
                        Seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);

                        // Two-position plans pass bounds 1 to 9. The lower bound rises by one for
                        // each extra position compared (2 for three, 3 for four, 4 for five),
                        // while DMnum passes through unchanged.
                        int[] cate2 = rhp.GetRandomArray(Seed, DMnum, 1, 9);
                        // Sorting stores the candidates in ascending order, and that order is what
                        // the plan row's last column shows.
                        Array.Sort(cate2);
                        // Values are joined without padding, so entries like "3" match the
                        // unpadded span strings tested with Contains later.
                        nums[i] = String.Join(",", cate2);
                        break;
                    case "后二跨度":
                        //启动种子=加当期冷码
                        Seed = Convert.ToInt32(show_data.Rows[startid]["ball_9"]);//第九位冷码数据
                        // The 后二跨度 case seeds from ball_9, the position of the compared pair
                        // (ball_9, ball_10) nearest the middle. Every case follows that pattern,
                        // e.g. ball_3 for positions 1 to 3 and ball_6 for positions 6 to 10.
                        Seed = Convert.ToInt32(Seeds[Seed - 1]);
                        Seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);

                        int[] cate9 = rhp.GetRandomArray(Seed, DMnum, 1, 9);
                        Array.Sort(cate9);
                        nums[i] = String.Join(",", cate9);
                        break;
                    case "前三跨度":
                        //启动种子=加当期冷码
                        Seed = Convert.ToInt32(show_data.Rows[startid]["ball_3"]);//第三位冷码数据
                        Seed = Convert.ToInt32(Seeds[Seed - 1]);
                        Seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);

                        int[] cate3 = rhp.GetRandomArray(Seed, DMnum, 2, 9);
                        Array.Sort(cate3);
                        nums[i] = String.Join(",", cate3);
                        break;
                    case "后三跨度":
                        //启动种子=加当期冷码
                        Seed = Convert.ToInt32(show_data.Rows[startid]["ball_8"]);//第八位冷码数据
                        Seed = Convert.ToInt32(Seeds[Seed - 1]);
                        Seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);

                        int[] cate8 = rhp.GetRandomArray(Seed, DMnum, 2, 9);
                        Array.Sort(cate8);
                        nums[i] = String.Join(",", cate8);
                        break;
                    case "前四跨度":
                        //启动种子=加当期冷码
                        Seed = Convert.ToInt32(show_data.Rows[startid]["ball_4"]);//第四位冷码数据
                        Seed = Convert.ToInt32(Seeds[Seed - 1]);
                        Seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);

                        int[] cate4 = rhp.GetRandomArray(Seed, DMnum, 3, 9);
                        Array.Sort(cate4);
                        nums[i] = String.Join(",", cate4);
                        break;
                    case "后四跨度":
                        //启动种子=加当期冷码
                        Seed = Convert.ToInt32(show_data.Rows[startid]["ball_7"]);//第七位冷码数据
                        Seed = Convert.ToInt32(Seeds[Seed - 1]);
                        Seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);

                        int[] cate7 = rhp.GetRandomArray(Seed, DMnum, 3, 9);
                        Array.Sort(cate7);
                        nums[i] = String.Join(",", cate7);
                        break;
                    case "前五跨度":
                        //启动种子=加当期冷码
                        Seed = Convert.ToInt32(show_data.Rows[startid]["ball_5"]);//第五位冷码数据
                        Seed = Convert.ToInt32(Seeds[Seed - 1]);
                        Seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);

                        int[] cate5 = rhp.GetRandomArray(Seed, DMnum, 4, 9);
                        Array.Sort(cate5);
                        nums[i] = String.Join(",", cate5);
                        break;
                    case "后五跨度":
                        //启动种子=加当期冷码
                        Seed = Convert.ToInt32(show_data.Rows[startid]["ball_6"]);//第六位冷码数据
                        Seed = Convert.ToInt32(Seeds[Seed - 1]);
                        Seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);

                        int[] cate6 = rhp.GetRandomArray(Seed, DMnum, 4, 9);
                        Array.Sort(cate6);
                        nums[i] = String.Join(",", cate6);
                        break;
                }

                // Keeps startid equal to i-1, the row whose ball seeds the next prediction.
                startid++;
            }
            //结果
            int resultid = 1;
            // Set only when a plan runs past the last row. If it stays false, the final plan
            // closed exactly on the last draw, and a fresh pending plan is added after the loop.
            bool is_loop_over = false;
            // resultid always points at the first row of the next plan. It starts at 1 because
            // nums[0] holds no prediction.
            while (resultid < show_data.Rows.Count)
            {

                string[] onerow = new string[6];
                onerow[0] = show_data.Rows[resultid]["qishu"].ToString();
                string tmp0 = onerow[0];
                // The range label is plain arithmetic on the start period and assumes periods rise
                // by one per row: start 1000 with Plancycle 5 gives "1000 - 1004期".
                onerow[1] = tmp0 + " - " + (Convert.ToInt32(tmp0) + Plancycle - 1).ToString() + "期";
                int cycles = 0;
                // The set is split back into strings so each draw's span can be matched as text.
                string[] currentcate = nums[resultid].Split(',');

                onerow[5] = nums[resultid];
                // Each pass tests row resultid+cycles. onerow[2] to onerow[4] are rewritten on
                // every pass, so after the loop they describe only the deciding draw.
                while (cycles < Plancycle)
                {
                    // Running out of rows leaves the plan pending, and cycles is bumped to count
                    // the draw still awaited. Example: start 1000 with two rows missed gives
                    // cycles 3 and "第3期 - 1002期进行中...".
                    if (resultid + cycles >= show_data.Rows.Count)
                    {
                        //this plan is on going.
                        onerow[4] = "等开中";
                        cycles++;
                        onerow[2] = cycles.ToString();
                        onerow[3] = string.Format("第{0}期 - {1}期进行中...", cycles, (Convert.ToInt32(tmp0) + cycles - 1).ToString());

                        // The break, followed by resultid += cycles, pushes resultid past
                        // Rows.Count, so the outer loop ends as well.
                        is_loop_over = true;
                        break;
                    }
                    // Each case computes the span, largest minus smallest ball, over its positions
                    // in the draw being checked. Maxnum and Minnum are reused across draws and
                    // cases.
                    bool is_win = false;
                    switch (Planname)
                    {
                        case "前二跨度":
                            Maxnum = Math.Max(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_2"].ToString()));
                            Minnum = Math.Min(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_2"].ToString()));

                            // The span is matched as a string against the candidate entries; e.g.
                            // balls 3 and 8 give span 5, which is a hit if "5" is in the set.
                            is_win = currentcate.Contains((Maxnum - Minnum).ToString());
                            break;
                        case "后二跨度":
                            Maxnum = Math.Max(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_9"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_10"].ToString()));
                            Minnum = Math.Min(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_9"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_10"].ToString()));

                            is_win = currentcate.Contains((Maxnum - Minnum).ToString());
                            break;
                        case "前三跨度":
                            // Three-position spans fold a third ball into the pairwise max and
                            // min; the four- and five-position cases extend the same chain.
                            Maxnum = Math.Max(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_2"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_3"].ToString()));

                            Minnum = Math.Min(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_2"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_3"].ToString()));

                            is_win = currentcate.Contains((Maxnum - Minnum).ToString());
                            break;
                        case "后三跨度":
                            Maxnum = Math.Max(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_8"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_9"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_10"].ToString()));

                            Minnum = Math.Min(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_8"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_9"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_10"].ToString()));

                            is_win = currentcate.Contains((Maxnum - Minnum).ToString());
                            break;
                        case "前四跨度":
                            Maxnum = Math.Max(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_2"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_3"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_4"].ToString()));

                            Minnum = Math.Min(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_2"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_3"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_4"].ToString()));

                            is_win = currentcate.Contains((Maxnum - Minnum).ToString());
                            break;
                        case "后四跨度":
                            Maxnum = Math.Max(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_7"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_8"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_9"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_10"].ToString()));

                            Minnum = Math.Min(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_7"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_8"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_9"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_10"].ToString()));

                            is_win = currentcate.Contains((Maxnum - Minnum).ToString());
                            break;
                        case "前五跨度":
                            Maxnum = Math.Max(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_2"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_3"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_4"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_5"].ToString()));

                            Minnum = Math.Min(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_2"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_3"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_4"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_5"].ToString()));

                            is_win = currentcate.Contains((Maxnum - Minnum).ToString());
                            break;
                        case "后五跨度":
                            Maxnum = Math.Max(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_6"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_7"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_8"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_9"].ToString()));
                            Maxnum = Math.Max(Maxnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_10"].ToString()));

                            Minnum = Math.Min(Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_6"].ToString()), Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_7"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_8"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_9"].ToString()));
                            Minnum = Math.Min(Minnum, Convert.ToInt32(show_data.Rows[resultid + cycles]["ball_10"].ToString()));

                            is_win = currentcate.Contains((Maxnum - Minnum).ToString());
                            break;
                    }

                    // A hit ends the plan at once, even before Plancycle draws are used.
                    if (is_win)
                    {
                        onerow[4] = "中";
                        cycles++;
                        onerow[2] = cycles.ToString();
                        // cycles was just incremented, so resultid + cycles - 1 is the draw that
                        // was tested. The detail shows its period and all ten balls padded to two
                        // digits, e.g. "第2期 - 1001期 - 03,07,...".
                        onerow[3] = string.Format("第{0}期 - {1}期 - {2}", cycles, show_data.Rows[resultid + cycles - 1]["qishu"].ToString(),
                            show_data.Rows[resultid + cycles - 1]["ball_1"].ToString().PadLeft(2, '0') + "," +
                            show_data.Rows[resultid + cycles - 1]["ball_2"].ToString().PadLeft(2, '0') + "," +
                            show_data.Rows[resultid + cycles - 1]["ball_3"].ToString().PadLeft(2, '0') + "," +
                            show_data.Rows[resultid + cycles - 1]["ball_4"].ToString().PadLeft(2, '0') + "," +
                            show_data.Rows[resultid + cycles - 1]["ball_5"].ToString().PadLeft(2, '0') + "," +
                            show_data.Rows[resultid + cycles - 1]["ball_6"].ToString().PadLeft(2, '0') + "," +
                            show_data.Rows[resultid + cycles - 1]["ball_7"].ToString().PadLeft(2, '0') + "," +
                            show_data.Rows[resultid + cycles - 1]["ball_8"].ToString().PadLeft(2, '0') + "," +
                            show_data.Rows[resultid + cycles - 1]["ball_9"].ToString().PadLeft(2, '0') + "," +
                            show_data.Rows[resultid + cycles - 1]["ball_10"].ToString().PadLeft(2, '0')
                            );
                        break;
                    }

                    // A miss records the same detail. If the cycle still has draws left, the loop
                    // overwrites it, so a plan stays 挂 only after Plancycle straight misses.
                    onerow[4] = "挂";
                    cycles++;
                    onerow[2] = cycles.ToString();
                    onerow[3] = string.Format("第{0}期 - {1}期 - {2}", cycles, show_data.Rows[resultid + cycles - 1]["qishu"].ToString(),
                        show_data.Rows[resultid + cycles - 1]["ball_1"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[resultid + cycles - 1]["ball_2"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[resultid + cycles - 1]["ball_3"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[resultid + cycles - 1]["ball_4"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[resultid + cycles - 1]["ball_5"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[resultid + cycles - 1]["ball_6"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[resultid + cycles - 1]["ball_7"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[resultid + cycles - 1]["ball_8"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[resultid + cycles - 1]["ball_9"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[resultid + cycles - 1]["ball_10"].ToString().PadLeft(2, '0')
                        );
                }

                // The next plan starts right after the deciding draw. With Plancycle 3 and a start
                // at row 1, a hit on the second draw moves resultid to 3, and three misses move it
                // to 4.
                resultid += cycles;
                // Plans are appended in row order.
                result.Add(onerow);
            }

            //此方案正在执行中...
            if (!is_loop_over)
            {
                // Reached only when no plan is pending. With zero rows, the Rows[Count - 1] lookup
                // below throws; a single row yields just this pending plan.
                string[] onerow = new string[6];
                onerow[0] = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                string tmp0 = onerow[0];
                // The pending plan is for the period after the last row, taken as the last period
                // plus one.
                onerow[0] = (Convert.ToInt32(tmp0) + 1).ToString();
                onerow[1] = (Convert.ToInt32(tmp0) + 1).ToString() + " - " + (Convert.ToInt32(tmp0) + 1 + Plancycle - 1).ToString() + "期";
                // The plan is waiting on its first draw, so the used count is 1 and the detail
                // names that next period.
                onerow[2] = "1";
                onerow[3] = "第1期 - " + (Convert.ToInt32(tmp0) + 1).ToString() + "期进行中...";
                onerow[4] = "等开中";


                // startid2 stays 0, so the Seeds index is just the ball value minus one, the same
                // lookup the first loop uses.
                int startid2 = 0, Seed2 = 0;

                switch (Planname)
                {
                    case "前二跨度":
                        //启动种子=加当期冷码
                        Seed2 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);//第二位冷码数据
                        // Seeded the same way as the in-loop predictions: a ball of the last
                        // existing row plus the period number being predicted (onerow[0], already
                        // advanced by one).
                        Seed2 = Convert.ToInt32(Seeds[startid2 + Seed2 - 1]);
                        Seed2 += Convert.ToInt32(onerow[0]);

                        // Each case passes the same bounds as the first loop, so the pending set
                        // is built on the same terms as the historical ones.
                        int[] cate2 = rhp.GetRandomArray(Seed2, DMnum, 1, 9);
                        Array.Sort(cate2);
                        onerow[5] = String.Join(",", cate2);
                        break;
                    case "后二跨度":
                        //启动种子=加当期冷码
                        Seed2 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);//第九位冷码数据
                        Seed2 = Convert.ToInt32(Seeds[startid2 + Seed2 - 1]);
                        Seed2 += Convert.ToInt32(onerow[0]);

                        int[] cate9 = rhp.GetRandomArray(Seed2, DMnum, 1, 9);
                        Array.Sort(cate9);
                        onerow[5] = String.Join(",", cate9);
                        break;
                    case "前三跨度":
                        //启动种子=加当期冷码
                        Seed2 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);//第三位冷码数据
                        Seed2 = Convert.ToInt32(Seeds[startid2 + Seed2 - 1]);
                        Seed2 += Convert.ToInt32(onerow[0]);

                        int[] cate3 = rhp.GetRandomArray(Seed2, DMnum, 2, 9);
                        Array.Sort(cate3);
                        onerow[5] = String.Join(",", cate3);
                        break;
                    case "后三跨度":
                        //启动种子=加当期冷码
                        Seed2 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);//第八位冷码数据
                        Seed2 = Convert.ToInt32(Seeds[startid2 + Seed2 - 1]);
                        Seed2 += Convert.ToInt32(onerow[0]);

                        int[] cate8 = rhp.GetRandomArray(Seed2, DMnum, 2, 9);
                        Array.Sort(cate8);
                        onerow[5] = String.Join(",", cate8);
                        break;
                    case "前四跨度":
                        //启动种子=加当期冷码
                        Seed2 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);//第四位冷码数据
                        Seed2 = Convert.ToInt32(Seeds[startid2 + Seed2 - 1]);
                        Seed2 += Convert.ToInt32(onerow[0]);

                        int[] cate4 = rhp.GetRandomArray(Seed2, DMnum, 3, 9);
                        Array.Sort(cate4);
                        onerow[5] = String.Join(",", cate4);
                        break;
                    case "后四跨度":
                        //启动种子=加当期冷码
                        Seed2 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);//第七位冷码数据
                        Seed2 = Convert.ToInt32(Seeds[startid2 + Seed2 - 1]);
                        Seed2 += Convert.ToInt32(onerow[0]);

                        int[] cate7 = rhp.GetRandomArray(Seed2, DMnum, 3, 9);
                        Array.Sort(cate7);
                        onerow[5] = String.Join(",", cate7);
                        break;
                    case "前五跨度":
                        //启动种子=加当期冷码
                        Seed2 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);//第五位冷码数据
                        Seed2 = Convert.ToInt32(Seeds[startid2 + Seed2 - 1]);
                        Seed2 += Convert.ToInt32(onerow[0]);

                        int[] cate5 = rhp.GetRandomArray(Seed2, DMnum, 4, 9);
                        Array.Sort(cate5);
                        onerow[5] = String.Join(",", cate5);
                        break;
                    case "后五跨度":
                        //启动种子=加当期冷码
                        Seed2 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);//第六位冷码数据
                        Seed2 = Convert.ToInt32(Seeds[startid2 + Seed2 - 1]);
                        Seed2 += Convert.ToInt32(onerow[0]);

                        int[] cate6 = rhp.GetRandomArray(Seed2, DMnum, 4, 9);
                        Array.Sort(cate6);
                        onerow[5] = String.Join(",", cate6);
                        break;
                }

                // A Planname matching no case still adds this row, with onerow[5] left null.
                result.Add(onerow);
            }
            // When there is at least one row, the list always ends with exactly one 等开中 plan:
            // either the one the loop cut short or the one appended above.
            return result;
        }
	}
}
