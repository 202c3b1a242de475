/*
 * Builds two kinds of back-tested pick plans from a table of past draws. One kind is keyed to the
 * highest or lowest ball among leading or trailing positions, the other to the absolute difference
 * of two of the first three positions. Both methods run the same three passes: derive a sorted
 * pick list for every row after the first from the previous row's ball and this row's issue
 * number, walk the rows in blocks of up to Plancycle draws marking each block hit, miss or
 * pending, and, when the table ends exactly on a block boundary, append a pending plan for the
 * next issue. Each result is a six-string array added to an ArrayList, and each method uses its
 * own RandomHelper.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Forms;

using Visifire.Charts;
using DotNet.Utilities;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;
using System.IO.Ports;
using WPF.DazzleUI2.Controls;
namespace PK10
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// Rows of show_data are read in table order and need integer columns qishu and ball_1 to
        /// ball_10. Each returned string[6] holds start issue, issue range label, count of issues
        /// used, detail text, status and the comma-joined picks. Planname must be one of the
        /// sixteen listed names, otherwise S stays 0 and Seeds[S - 1] throws. Seeds needs an entry
        /// for every ball value read, and the table needs at least one row because the final step
        /// reads the last row.
        /// </summary>
        private ArrayList JZ_Plan_Data(DataTable show_data,String Planname, int DMnum, int Plancycle, String[] Seeds)
        {
            ArrayList arrayList = new ArrayList();
            int i = 0;
            // Index 0 is never filled: the first row only seeds the plan for the second row, so
            // plans start at index 1.
            String[] resultData = new String[show_data.Rows.Count];
            RandomHelper random = new RandomHelper();
            // i always trails j by one, so the ball value read for the seed comes from the draw
            // before the one the plan is for.
            for (int j = 1; j < show_data.Rows.Count; j++)
            {
                Int32 S = 0;
                // Leading plans read the last ball of their group (ball_2 for two positions up to
                // ball_5 for five), and trailing plans read the first ball of theirs (ball_9 for
                // two down to ball_6 for five). Max and min plans over the same group share a seed
                // position.
                switch (Planname)
                {
                    case "前二最大值":
                    case "前二最小值":
                        S = Convert.ToInt32(show_data.Rows[i]["ball_2"]);
                        break;
                    case "前三最大值":
                    case "前三最小值":
                        S = Convert.ToInt32(show_data.Rows[i]["ball_3"]);
                        break;
                    case "前四最大值":
                    case "前四最小值":
                        S = Convert.ToInt32(show_data.Rows[i]["ball_4"]);
                        break;
                    case "前五最大值":
                    case "前五最小值":
                        S = Convert.ToInt32(show_data.Rows[i]["ball_5"]);
                        break;
                    case "后二最大值":
                    case "后二最小值":
                        S = Convert.ToInt32(show_data.Rows[i]["ball_9"]);
                        break;
                    case "后三最大值":
                    case "后三最小值":
                        S = Convert.ToInt32(show_data.Rows[i]["ball_8"]);
                        break;
                    case "后四最大值":
                    case "后四最小值":
                        S = Convert.ToInt32(show_data.Rows[i]["ball_7"]);
                        break;
                    case "后五最大值":
                    case "后五最小值":
                        S = Convert.ToInt32(show_data.Rows[i]["ball_6"]);
                        break;
                }

                // Example: a previous-row ball_3 of 4 in a three-position plan selects Seeds[3],
                // and its number is added to this row's issue number, so one seed entry gives a
                // different seed for every issue.
                Int32 PerSeed = Convert.ToInt32(Seeds[S - 1]);
                PerSeed = PerSeed + Convert.ToInt32(show_data.Rows[j]["qishu"]);
                // GetRandomArray is called with that seed, DMnum values and bounds 1 and 10. The
                // result is sorted and stored as a comma-joined string so later steps can split it
                // back into tokens.
                int[] RandArray = random.GetRandomArray(PerSeed, DMnum, 1, 10);
                Array.Sort<int>(RandArray);
                resultData[j] = string.Join(",", RandArray);
                i++;
            }
            // The second pass groups rows into plan blocks. Each block starts at row_id and is
            // checked against up to Plancycle consecutive draws, then row_id jumps past the draws
            // it used, so blocks never overlap.
            int row_id = 1;
            // show records whether the last block ran off the end of the table; in that case that
            // block is already the pending plan and no extra one is added afterwards.
            bool show = false;
            while (row_id < show_data.Rows.Count)
            {
                string[] ss = new string[6];
                ss[0] = show_data.Rows[row_id]["qishu"].ToString();
                string qishu = ss[0];
                // The end issue is computed as start plus Plancycle minus one, so the label
                // assumes issue numbers rise by one per row.
                int qishu_end = Convert.ToInt32(qishu) + Plancycle - 1;
                ss[1] = qishu + " - " + qishu_end.ToString() + "期";
                // The block's picks are those generated for its first row, and the same tokens are
                // tested against every draw in the block.
                string[] DM = resultData[row_id].Split(',');
                ss[5] = resultData[row_id];

                // k is declared outside the loop because its final value, the number of draws the
                // block consumed, moves row_id on. Plancycle must be at least 1: with 0 the loop
                // body never runs, k stays 0 and row_id never advances.
                int k = 0;
                for (; k < Plancycle; k++)
                {
                    // Running past the last row marks the block pending, and k is raised so ss[2]
                    // shows the 1-based issue still awaited. Example: with row_id 98 of 100 rows
                    // and Plancycle 3, rows 98 and 99 miss, then k 2 reaches row 100, giving ss[2]
                    // "3", and row_id ends at 101 so the outer loop stops.
                    if ((row_id + k) >= show_data.Rows.Count)
                    {
                        ss[4] = "等开中";
                        k++;
                        ss[2] = k.ToString();
                        // The pending end issue is computed as start plus k minus one, because
                        // that draw has no row yet.
                        int q_s_end = Convert.ToInt32(qishu) + k - 1;
                        ss[3] = "第" + k + "期 - " + q_s_end.ToString() + "期进行中...";
                        show = true;
                        break;
                    }
                    // Each case folds Math.Max or Math.Min over the balls of its group in the draw
                    // at row_id + k. A name with no case leaves Result false, so the draw counts
                    // as a miss.
                    bool Result = false;
                    switch (Planname)
                    {
                        case "前二最大值":
                            Int32 qer = Math.Max(Convert.ToInt32(show_data.Rows[row_id + k]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_2"].ToString()));
                            // Contains here is LINQ over the split strings, so the match is
                            // textual. The computed value's plain decimal text must equal a token,
                            // which works because the picks were joined from ints without padding.
                            Result = DM.Contains(qer.ToString());
                            break;
                        case "后二最大值":
                            Int32 hou2 = Math.Max(Convert.ToInt32(show_data.Rows[row_id + k]["ball_9"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_10"].ToString()));
                            Result = DM.Contains(hou2.ToString());
                            break;
                        case "前三最大值":
                            Int32 qer3 = Math.Max(Convert.ToInt32(show_data.Rows[row_id + k]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_2"].ToString()));
                            qer3 = Math.Max(qer3, Convert.ToInt32(show_data.Rows[row_id + k]["ball_3"].ToString()));
                            Result = DM.Contains(qer3.ToString());
                            break;
                        case "后三最大值":
                            Int32 hou3 = Math.Max(Convert.ToInt32(show_data.Rows[row_id + k]["ball_8"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_9"].ToString()));
                            hou3 = Math.Max(hou3, Convert.ToInt32(show_data.Rows[row_id + k]["ball_10"].ToString()));
                            Result = DM.Contains(hou3.ToString());
                            break;
                        case "前四最大值":
                            Int32 qer4 = Math.Max(Convert.ToInt32(show_data.Rows[row_id + k]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_2"].ToString()));
                            qer4 = Math.Max(qer4, Convert.ToInt32(show_data.Rows[row_id + k]["ball_3"].ToString()));
                            qer4 = Math.Max(qer4, Convert.ToInt32(show_data.Rows[row_id + k]["ball_4"].ToString()));
                            Result = DM.Contains(qer4.ToString());
                            break;
                        case "后四最大值":
                            Int32 hou4 = Math.Max(Convert.ToInt32(show_data.Rows[row_id + k]["ball_7"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_8"].ToString()));
                            hou4 = Math.Max(hou4, Convert.ToInt32(show_data.Rows[row_id + k]["ball_9"].ToString()));
                            hou4 = Math.Max(hou4, Convert.ToInt32(show_data.Rows[row_id + k]["ball_10"].ToString()));
                            Result = DM.Contains(hou4.ToString());
                            break;
                        case "前五最大值":
                            Int32 qer5 = Math.Max(Convert.ToInt32(show_data.Rows[row_id + k]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_2"].ToString()));
                            qer5 = Math.Max(qer5, Convert.ToInt32(show_data.Rows[row_id + k]["ball_3"].ToString()));
                            qer5 = Math.Max(qer5, Convert.ToInt32(show_data.Rows[row_id + k]["ball_4"].ToString()));
                            qer5 = Math.Max(qer5, Convert.ToInt32(show_data.Rows[row_id + k]["ball_5"].ToString()));
                            Result = DM.Contains(qer5.ToString());
                            break;
                        case "后五最大值":
                            Int32 hou = Math.Max(Convert.ToInt32(show_data.Rows[row_id + k]["ball_6"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_7"].ToString()));
                            hou = Math.Max(hou, Convert.ToInt32(show_data.Rows[row_id + k]["ball_8"].ToString()));
                            hou = Math.Max(hou, Convert.ToInt32(show_data.Rows[row_id + k]["ball_9"].ToString()));
                            hou = Math.Max(hou, Convert.ToInt32(show_data.Rows[row_id + k]["ball_10"].ToString()));
                            Result = DM.Contains(hou.ToString());
                            break;
                        // Example: ball_1 6 and ball_2 2 give a minimum of 2, which hits only if
                        // "2" is among the block's picks.
                        case "前二最小值":
                            Int32 qer11 = Math.Min(Convert.ToInt32(show_data.Rows[row_id + k]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_2"].ToString()));
                            Result = DM.Contains(qer11.ToString());
                            break;
                        case "后二最小值":
                            Int32 hou22 = Math.Min(Convert.ToInt32(show_data.Rows[row_id + k]["ball_9"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_10"].ToString()));
                            Result = DM.Contains(hou22.ToString());
                            break;
                        case "前三最小值":
                            Int32 qer33 = Math.Min(Convert.ToInt32(show_data.Rows[row_id + k]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_2"].ToString()));
                            qer33 = Math.Min(qer33, Convert.ToInt32(show_data.Rows[row_id + k]["ball_3"].ToString()));
                            Result = DM.Contains(qer33.ToString());
                            break;
                        case "后三最小值":
                            Int32 hou33 = Math.Min(Convert.ToInt32(show_data.Rows[row_id + k]["ball_8"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_9"].ToString()));
                            hou33 = Math.Min(hou33, Convert.ToInt32(show_data.Rows[row_id + k]["ball_10"].ToString()));
                            Result = DM.Contains(hou33.ToString());
                            break;
                        case "前四最小值":
                            Int32 qer44 = Math.Min(Convert.ToInt32(show_data.Rows[row_id + k]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_2"].ToString()));
                            qer44 = Math.Min(qer44, Convert.ToInt32(show_data.Rows[row_id + k]["ball_3"].ToString()));
                            qer44 = Math.Min(qer44, Convert.ToInt32(show_data.Rows[row_id + k]["ball_4"].ToString()));
                            Result = DM.Contains(qer44.ToString());
                            break;
                        case "后四最小值":
                            Int32 hou44 = Math.Min(Convert.ToInt32(show_data.Rows[row_id + k]["ball_7"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_8"].ToString()));
                            hou44 = Math.Min(hou44, Convert.ToInt32(show_data.Rows[row_id + k]["ball_9"].ToString()));
                            hou44 = Math.Min(hou44, Convert.ToInt32(show_data.Rows[row_id + k]["ball_10"].ToString()));
                            Result = DM.Contains(hou44.ToString());
                            break;
                        case "前五最小值":
                            Int32 qer55 = Math.Min(Convert.ToInt32(show_data.Rows[row_id + k]["ball_1"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_2"].ToString()));
                            qer55 = Math.Min(qer55, Convert.ToInt32(show_data.Rows[row_id + k]["ball_3"].ToString()));
                            qer55 = Math.Min(qer55, Convert.ToInt32(show_data.Rows[row_id + k]["ball_4"].ToString()));
                            qer55 = Math.Min(qer55, Convert.ToInt32(show_data.Rows[row_id + k]["ball_5"].ToString()));
                            Result = DM.Contains(qer55.ToString());
                            break;
                        case "后五最小值":
                            Int32 hou55 = Math.Min(Convert.ToInt32(show_data.Rows[row_id + k]["ball_6"].ToString()), Convert.ToInt32(show_data.Rows[row_id + k]["ball_7"].ToString()));
                            hou55 = Math.Min(hou55, Convert.ToInt32(show_data.Rows[row_id + k]["ball_8"].ToString()));
                            hou55 = Math.Min(hou55, Convert.ToInt32(show_data.Rows[row_id + k]["ball_9"].ToString()));
                            hou55 = Math.Min(hou55, Convert.ToInt32(show_data.Rows[row_id + k]["ball_10"].ToString()));
                            Result = DM.Contains(hou55.ToString());
                            break;
                    }
                    // On a hit, k becomes the 1-based count of draws used. That value fills ss[2]
                    // and, through the break, sets how far row_id advances. ss[3] shows the hit
                    // draw's issue and all ten balls padded to two digits.
                    if (Result == true)
                    {
                        ss[4] = "中";
                        k++;
                        ss[2] = k.ToString();
                        ss[3] = "第" + k + "期 - " + show_data.Rows[row_id + k - 1]["qishu"].ToString() + "期 - " + show_data.Rows[row_id + k - 1]["ball_1"].ToString().PadLeft(2, '0') + ","
                                    + show_data.Rows[row_id + k - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_4"].ToString().PadLeft(2, '0') + ","
                                    + show_data.Rows[row_id + k - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_7"].ToString().PadLeft(2, '0') + ","
                                    + show_data.Rows[row_id + k - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_10"].ToString().PadLeft(2, '0');
                        break;
                    }
                    // A miss overwrites status and detail on every iteration, so after a full
                    // cycle without a hit they describe the last draw checked and the status stays
                    // the miss marker.
                    ss[4] = "挂";
                    // ss[2] is set to k + 1 before k is raised, so it and the detail text both
                    // refer to the same 1-based position.
                    ss[2] = (k + 1).ToString();
                    k++;
                    ss[3] = "第" + k + "期 - " + show_data.Rows[row_id + k - 1]["qishu"].ToString() + "期 - " + show_data.Rows[row_id + k - 1]["ball_1"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[row_id + k - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_4"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[row_id + k - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_7"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[row_id + k - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_10"].ToString().PadLeft(2, '0');
                    // k is lowered again so the for loop's own increment advances exactly one draw
                    // per iteration; without it, each miss would skip a draw.
                    k--;
                }

                // After a full miss k equals Plancycle, after a hit it is the hit's position, and
                // after a pending stop it points past the table.
                row_id += k;
                arrayList.Add(ss);
            }
            // Reached when the last block ended on the final row by a hit or a full miss, so a new
            // plan is opened for the issue after the last one in the table.
            if (show == false)
            {
                string[] last_it = new string[6];
                // Example: a last issue of 500 with Plancycle 5 gives a plan labelled 501 - 505,
                // pending at its first issue.
                String qishu = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int qi = Convert.ToInt32(qishu) + 1;
                last_it[0] = qi.ToString();
                int qianshu = qi + Plancycle - 1;
                last_it[1] = "" + qi + " - " + qianshu + "期";

                last_it[2] = "1";
                last_it[3] = "第1期 - " + qi + "期进行中...";
                last_it[4] = "等开中";

                // The seed is built as in the first pass, with the latest row as the previous draw
                // and the next issue number added to the seed entry.
                Int32 S = 0;
                switch (Planname)
                {
                    case "前二最大值":
                    case "前二最小值":
                        S = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                        break;
                    case "前三最大值":
                    case "前三最小值":
                        S = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                        break;
                    case "前四最大值":
                    case "前四最小值":
                        S = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                        break;
                    case "前五最大值":
                    case "前五最小值":
                        S = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                        break;
                    case "后二最大值":
                    case "后二最小值":
                        S = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                        break;
                    case "后三最大值":
                    case "后三最小值":
                        S = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                        break;
                    case "后四最大值":
                    case "后四最小值":
                        S = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                        break;
                    case "后五最大值":
                    case "后五最小值":
                        S = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                        break;
                }

                Int32 PerSeed = Convert.ToInt32(Seeds[S - 1]);
                PerSeed = PerSeed + Convert.ToInt32(last_it[0]);
                // Same call and bounds as the first pass, so this plan's picks are drawn the same
                // way as the back-tested ones.
                int[] RandArray = random.GetRandomArray(PerSeed, DMnum, 1, 10);
                Array.Sort<int>(RandArray);
                last_it[5] = string.Join(",", RandArray);

                // This pending entry is always the last one in the list.
                arrayList.Add(last_it);
            }
            return arrayList;
        }


        /// <summary>
        /// Same contract and three passes as the max/min method, but the test is the absolute
        /// difference between two of the first three positions, and picks are drawn with bounds 1
        /// and 9. Planname must be one of the three difference names, or Seeds[S - 1] throws.
        /// </summary>
        private ArrayList CZ_Plan_Data(DataTable show_data, String Planname, int DMnum, int Plancycle, String[] Seeds)
        {
            ArrayList arrayList = new ArrayList();
            int i = 0;
            String[] resultData = new String[show_data.Rows.Count];
            RandomHelper random = new RandomHelper();
            for (int j = 1; j < show_data.Rows.Count; j++)
            {
                Int32 S = 0;
                // The seed position differs from the compared pair: 冠亚差值 reads ball_1, 冠季差值 reads
                // ball_3 and 亚季差值 reads ball_2, all from the previous row.
                switch (Planname)
                {
                    case "冠亚差值":
                        S = Convert.ToInt32(show_data.Rows[i]["ball_1"]);
                        break;
                    case "冠季差值":
                        S = Convert.ToInt32(show_data.Rows[i]["ball_3"]);
                        break;
                    case "亚季差值":
                        S = Convert.ToInt32(show_data.Rows[i]["ball_2"]);
                        break;
                }

                Int32 PerSeed = Convert.ToInt32(Seeds[S - 1]);
                PerSeed = PerSeed + Convert.ToInt32(show_data.Rows[j]["qishu"]);
                // Upper bound 9 is passed here; for ball values from 1 to 10 the absolute
                // difference is at most 9.
                int[] RandArray = random.GetRandomArray(PerSeed, DMnum, 1, 9);
             
                Array.Sort<int>(RandArray);
                resultData[j] = string.Join(",", RandArray);
                i++;
            }

            // The block walk matches the max/min method: blocks of up to Plancycle draws starting
            // at row_id, never overlapping, with a pending block setting show.
            int row_id = 1;
            bool show = false;
            while (row_id < show_data.Rows.Count)
            {
                string[] ss = new string[6];
                ss[0] = show_data.Rows[row_id]["qishu"].ToString();
                string qishu = ss[0];
                int qishu_end = Convert.ToInt32(qishu) + Plancycle - 1;
                ss[1] = qishu + " - " + qishu_end.ToString() + "期";
                string[] DM = resultData[row_id].Split(',');
                ss[5] = resultData[row_id];

                int k = 0;
                for (; k < Plancycle; k++)
                {
                    // Running out of rows marks the block pending at the 1-based issue k and
                    // pushes row_id past the table.
                    if ((row_id + k) >= show_data.Rows.Count)
                    {
                        ss[4] = "等开中";
                        k++;
                        ss[2] = k.ToString();
                        int q_s_end = Convert.ToInt32(qishu) + k - 1;
                        ss[3] = "第" + k + "期 - " + q_s_end.ToString() + "期进行中...";
                        show = true;
                        break;
                    }

                    bool Result = false;
                    switch (Planname)
                    {

                        // Example: ball_1 7 and ball_2 3 give 4 after Math.Abs, so the draw hits
                        // if "4" is among the picks. The order of the two balls does not matter.
                        case "冠亚差值":
                            Int32 qer3 = Convert.ToInt32(show_data.Rows[row_id + k]["ball_1"].ToString()) - Convert.ToInt32(show_data.Rows[row_id + k]["ball_2"].ToString());
                            qer3 = Math.Abs(qer3);
                            Result = DM.Contains(qer3.ToString());
                            break;
                        case "冠季差值":
                            Int32 qer33 = Convert.ToInt32(show_data.Rows[row_id + k]["ball_1"].ToString()) - Convert.ToInt32(show_data.Rows[row_id + k]["ball_3"].ToString());
                            qer33 = Math.Abs(qer33);
                            Result = DM.Contains(qer33.ToString());
                            break;
                        case "亚季差值":
                            Int32 qer43 = Convert.ToInt32(show_data.Rows[row_id + k]["ball_2"].ToString()) - Convert.ToInt32(show_data.Rows[row_id + k]["ball_3"].ToString());
                            qer43 = Math.Abs(qer43);
                            Result = DM.Contains(qer43.ToString());
                            break;
                    }
                    // A hit records the 1-based position in ss[2] and the draw's issue and balls
                    // in ss[3], then the break leaves k as the number of draws consumed.
                    if (Result == true)
                    {
                        ss[4] = "中";
                        k++;
                        ss[2] = k.ToString();
                        ss[3] = "第" + k + "期 - " + show_data.Rows[row_id + k - 1]["qishu"].ToString() + "期 - " + show_data.Rows[row_id + k - 1]["ball_1"].ToString().PadLeft(2, '0') + ","
                                    + show_data.Rows[row_id + k - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_4"].ToString().PadLeft(2, '0') + ","
                                    + show_data.Rows[row_id + k - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_7"].ToString().PadLeft(2, '0') + ","
                                    + show_data.Rows[row_id + k - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_10"].ToString().PadLeft(2, '0');
                        break;
                    }
                    // Misses overwrite status and detail on every iteration, so a block that never
                    // hits reports its last draw.
                    ss[4] = "挂";
                    ss[2] = (k + 1).ToString();
                    k++;
                    ss[3] = "第" + k + "期 - " + show_data.Rows[row_id + k - 1]["qishu"].ToString() + "期 - " + show_data.Rows[row_id + k - 1]["ball_1"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[row_id + k - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_4"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[row_id + k - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_7"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[row_id + k - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[row_id + k - 1]["ball_10"].ToString().PadLeft(2, '0');
                    // Undoes the extra increment so the for loop advances one draw per check.
                    k--;
                }

                // row_id moves past every draw the block used, so the next block begins at the
                // following draw.
                row_id += k;
             
                arrayList.Add(ss);
            }
            // When the table ended on a block boundary, a pending plan for the next issue is
            // appended, seeded from the latest row.
            if (show == false)
            {
                string[] last_it = new string[6];
                String qishu = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int qi = Convert.ToInt32(qishu) + 1;
                last_it[0] = qi.ToString();
                int qianshu = qi + Plancycle - 1;
                last_it[1] = "" + qi + " - " + qianshu + "期";

                last_it[2] = "1";
                last_it[3] = "第1期 - " + qi + "期进行中...";
                last_it[4] = "等开中";
          
                // Seed positions match the first pass for each difference plan, so a plan's seed
                // comes from the same position as in the back-test.
                Int32 S = 0;
                switch (Planname)
                {
                    case "冠亚差值":
                        S = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]);
                        break;
                    case "冠季差值":
                        S = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                        break;
                    case "亚季差值":
                        S = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                        break;
                }
  
                Int32 PerSeed = Convert.ToInt32(Seeds[S - 1]);
                PerSeed = PerSeed + Convert.ToInt32(last_it[0]);
                // Same 1 to 9 bounds as the back-tested picks.
                int[] RandArray = random.GetRandomArray(PerSeed, DMnum, 1, 9);

                Array.Sort<int>(RandArray);
                last_it[5] = string.Join(",", RandArray);

                arrayList.Add(last_it);
            }
            // Entries are in block order, and only the last one can be pending.
            return arrayList;
        }
    }
}
