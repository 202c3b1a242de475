/*
 * Turns a table of past draws, read in row order, into a list of plan rows for MainWindow.
 * HWSM_Plan_Data predicts a set of digits that the tail of a position sum should avoid.
 * LH_Plan_Data predicts 龙 or 虎 for a position against its mirror. Both first derive one prediction
 * per row from the previous row's balls, an entry of Seeds and the row's qishu, then walk the rows
 * in plans of up to Plancycle draws, each plan keeping the prediction made for its first row. A
 * plan that runs past the last row stays open at 等开中; otherwise one more open plan for the next
 * issue is appended.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DotNet.Utilities;
using Microsoft.Win32;
using NetworkCommsDotNet;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using WPF.DazzleUI2.Controls;
using Xceed.Wpf.Toolkit;
using WinInterop = System.Windows.Interop;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// Returns one string[6] per plan: [0] first issue, [1] issue range, [2] draws used so far,
        /// [3] text of the last draw checked, [4] status (中, 挂 or 等开中), [5] the comma-joined
        /// predicted digits. The table needs at least one row, because the final open plan reads
        /// the last row. Issue numbers are treated as consecutive, since ranges and the next issue
        /// are computed by adding to qishu.
        /// </summary>
        private ArrayList HWSM_Plan_Data(DataTable show_data, String Planname, int DMnum, int Plancycle, String[] Seeds)
        {
            // Plans are added in row order; rmhelp is shared by every prediction made below.
            ArrayList haveplandata = new ArrayList();
            int show_data_j = 0;
            // Holds one prediction per row. Slot 0 stays null, because row 0 serves only as the
            // seed source for row 1, and the plan walk below starts at row 1.
            string[] showdatahuizhi = new string[show_data.Rows.Count];
            DotNet.Utilities.RandomHelper rmhelp = new DotNet.Utilities.RandomHelper();
            // show_data_j always equals i - 1, so each prediction for row i takes its seed ball
            // from the previous row and adds row i's own issue number.
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                int bdIdx = 0;
                // Front plans read the last ball of their group, from ball_2 up to ball_5. Back
                // plans read the first ball of theirs, from ball_9 down to ball_6. Planname must
                // be one of these eight names, or bdIdx stays 0 and the Seeds lookup goes out of
                // range.
                switch (Planname)
                {
                    case "前二和尾杀码":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_2"]);
                        break;
                    case "后二和尾杀码":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_9"]);
                        break;
                    case "前三和尾杀码":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_3"]);
                        break;
                    case "后三和尾杀码":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_8"]);
                        break;
                    case "前四和尾杀码":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_4"]);
                        break;
                    case "后四和尾杀码":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_7"]);
                        break;
                    case "前五和尾杀码":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_5"]);
                        break;
                    case "后五和尾杀码":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_6"]);
                        break;
                    default:
                        break;
                }
                // Ball values index Seeds one-based, so a ball of 1 picks Seeds[0] and Seeds needs
                // an entry for every ball value. For example, Seeds[2] = 500 with a ball of 3 and
                // qishu 123 gives seed 623.
                int seed = Convert.ToInt32(Seeds[bdIdx - 1]);
                seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                // DMnum values in the range 0 to 9 are drawn with this seed.
                int[] rd = rmhelp.GetRandomArray(seed, DMnum, 0, 9);
                // Sorting puts the stored digits in ascending order, e.g. {7,1,4} is stored as
                // "1,4,7". The later Contains test does not depend on this order.
                Array.Sort(rd);
                showdatahuizhi[i] = String.Join(",", rd);
                show_data_j++;
            }
            // m is the first row of the current plan. isUnderway records whether the last plan ran
            // past the final row, which decides below whether a new open plan is appended.
            int m = 1;
            bool isUnderway = false;
            while (m < show_data.Rows.Count)
            {
                String[] str = new string[6];
                str[0] = show_data.Rows[m]["qishu"].ToString();
                String Qishu1 = str[0];
                // For example, qishu 100 with Plancycle 3 gives the range "100 - 102期".
                int Qishu2 = Convert.ToInt32(Qishu1) + Plancycle - 1;
                str[1] = Qishu1 + " - " + Qishu2 + "期";
                String[] huizhi;
                // The whole plan is judged against the prediction made for its first row, not
                // against the predictions of its later rows.
                huizhi = showdatahuizhi[m].Split(',');
                str[5] = showdatahuizhi[m];
                int j = 0;
                // j counts the draws used so far. Each pass checks draw m + j and increments j
                // before recording, so str[2] is one-based.
                while (j < Plancycle)
                {
                    //没有开奖的期数
                    if (m + j >= show_data.Rows.Count)
                    {
                        // Out of rows, so the plan stays open at its j-th draw. That draw's issue
                        // number is computed rather than read: qishu 100 with j = 2 after the
                        // increment gives 101.
                        str[4] = "等开中";
                        j++;
                        str[2] = j.ToString();
                        int numQishu = Convert.ToInt32(Qishu1) + j - 1;
                        str[3] = ("第" + j + "期 - " + numQishu + "期进行中...");
                        isUnderway = true;
                        break;
                    }
                    bool isYes = false;
                    // The tail is the sum of the plan's positions mod 10, e.g. balls 3 and 8 sum
                    // to 11, tail 1. The draw counts against the plan when that tail is among the
                    // predicted digits.
                    switch (Planname)
                    {
                        case "前二和尾杀码":
                            int numHZ = Convert.ToInt32(show_data.Rows[m + j]["ball_1"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_2"].ToString());
                            int ws = numHZ % 10;
                            isYes = huizhi.Contains(ws.ToString());
                            break;
                        case "后二和尾杀码":
                            int numHZ2 = Convert.ToInt32(show_data.Rows[m + j]["ball_9"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_10"].ToString());
                            int ws2 = numHZ2 % 10;
                            isYes = huizhi.Contains(ws2.ToString());
                            break;
                        case "前三和尾杀码":
                            int numHZ3 = Convert.ToInt32(show_data.Rows[m + j]["ball_1"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_2"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_3"].ToString());
                            int ws3 = numHZ3 % 10;
                            isYes = huizhi.Contains(ws3.ToString());
                            break;
                        case "后三和尾杀码":
                            int numHZ4 = Convert.ToInt32(show_data.Rows[m + j]["ball_8"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_9"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_10"].ToString());
                            int ws4 = numHZ4 % 10;
                            isYes = huizhi.Contains(ws4.ToString());
                            break;
                        case "前四和尾杀码":
                            int numHZ5 = Convert.ToInt32(show_data.Rows[m + j]["ball_1"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_2"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_3"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_4"].ToString());
                            int ws5 = numHZ5 % 10;
                            isYes = huizhi.Contains(ws5.ToString());
                            break;
                        case "后四和尾杀码":
                            int numHZ6 = Convert.ToInt32(show_data.Rows[m + j]["ball_7"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_8"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_9"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_10"].ToString());
                            int ws6 = numHZ6 % 10;
                            isYes = huizhi.Contains(ws6.ToString());
                            break;
                        case "前五和尾杀码":
                            int numHZ7 = Convert.ToInt32(show_data.Rows[m + j]["ball_1"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_2"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_3"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_4"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_5"].ToString());
                            int ws7 = numHZ7 % 10;
                            isYes = huizhi.Contains(ws7.ToString());
                            break;
                        case "后五和尾杀码":
                            int numHZ8 = Convert.ToInt32(show_data.Rows[m + j]["ball_6"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_7"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_8"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_9"].ToString()) + Convert.ToInt32(show_data.Rows[m + j]["ball_10"].ToString());
                            int ws8 = numHZ8 % 10;
                            isYes = huizhi.Contains(ws8.ToString());
                            break;
                        default:
                            break;
                    }
                    if (isYes)
                    {
                        // The tail landed in the set, so the plan is marked 挂 and continues to the
                        // next draw of the cycle. If all Plancycle draws fail, the loop exits with
                        // j = Plancycle and 挂 remains the final status.
                        str[4] = "挂";
                        j++;
                        str[2] = j.ToString();
                        // The detail text shows the step, the issue and all ten balls padded to
                        // two digits, so a ball of 3 is written as "03".
                        str[3] = ("第" + j + "期 - " + show_data.Rows[m + j - 1]["qishu"].ToString() + "期 - " + show_data.Rows[m + j - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_10"].ToString().PadLeft(2, '0'));
                    }
                    else
                    {
                        // The tail avoided the set, so the plan is won at this draw and stops
                        // early. The remaining draws of the cycle begin the next plan.
                        str[4] = "中";
                        j++;
                        str[2] = j.ToString();
                        str[3] = ("第" + j + "期 - " + show_data.Rows[m + j - 1]["qishu"].ToString() + "期 - " + show_data.Rows[m + j - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_10"].ToString().PadLeft(2, '0'));
                        break;
                    }
                }
                // The next plan starts right after the last draw this one used. A first-draw win
                // advances m by 1; a full cycle of failures advances it by Plancycle. An open plan
                // pushes m past the row count, which ends the loop.
                m = m + j;
                haveplandata.Add(str);
            }
            // When every plan is settled, a fresh open plan is appended for the issue after the
            // last row. It is seeded the same way as the row predictions: the last row acts as the
            // previous row, and the new issue is the added number.
            if (!isUnderway)
            {
                String[] str = new string[6];
                String Qishu1 = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                // For example, a last qishu of 200 with Plancycle 3 gives a plan for "201 - 203期".
                int Qishu2 = Convert.ToInt32(Qishu1) + 1;
                str[0] = Qishu2.ToString();
                int Qishu3 = Qishu2 + Plancycle - 1;
                str[1] = Qishu2.ToString() + " - " + Qishu3.ToString() + "期";
                str[2] = "1";
                str[3] = ("第1期 - " + Qishu2.ToString() + "期进行中...");
                str[4] = "等开中";
                // The same eight-name rule applies here: an unmatched Planname leaves seedBD at 0.
                int seedBD = 0;
                switch (Planname)
                {
                    case "前二和尾杀码":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                        break;
                    case "后二和尾杀码":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                        break;
                    case "前三和尾杀码":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                        break;
                    case "后三和尾杀码":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                        break;
                    case "前四和尾杀码":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                        break;
                    case "后四和尾杀码":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                        break;
                    case "前五和尾杀码":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                        break;
                    case "后五和尾杀码":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                        break;
                    default:
                        break;
                }

                int seed = Convert.ToInt32(Seeds[seedBD - 1]);
                // str[0], the next issue, plays the role that a row's qishu plays in the per-row
                // predictions.
                seed += Convert.ToInt32(str[0]);
                int[] rd = rmhelp.GetRandomArray(seed, DMnum, 0, 9);
                Array.Sort(rd);
                str[5] = String.Join(",", rd);
                haveplandata.Add(str);
            }
            return haveplandata;
        }

        /// <summary>
        /// Walks the rows the same way as HWSM_Plan_Data and returns the same string[6] layout,
        /// with [5] holding 龙 or 虎. Here a plan wins when the draw matches its prediction, instead
        /// of when the draw avoids a set. Positions pair with their mirrors: first with tenth,
        /// second with ninth, and so on down to fifth with sixth.
        /// </summary>
        private ArrayList LH_Plan_Data(DataTable show_data, String Planname, int DMnum, int Plancycle, String[] Seeds)
        {
            ArrayList haveplandata = new ArrayList();
            int show_data_j = 0;
            string[] showdatahuizhi = new string[show_data.Rows.Count];
            DotNet.Utilities.RandomHelper rmhelp = new DotNet.Utilities.RandomHelper();
            // Each row gets two seeds. One comes from the previous row's ball at the front
            // position, the other from its mirror position, and each has row i's qishu added.
            // Planname must be one of the five names, or the Seeds index goes out of range.
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                int bdIdx = 0;
                switch (Planname)
                {
                    case "冠军龙虎":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_1"]);
                        break;
                    case "亚军龙虎":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_2"]);
                        break;
                    case "季军龙虎":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_3"]);
                        break;
                    case "第四名龙虎":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_4"]);
                        break;
                    case "第五名龙虎":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_5"]);
                        break;
                    default:
                        break;
                }
                int seed = Convert.ToInt32(Seeds[bdIdx - 1]);
                seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                int[] rd = rmhelp.GetRandomArray(seed, DMnum, 0, 9);
                // Only the first drawn value is kept. The remaining DMnum values play no part in
                // the prediction.
                int rd1 = rd[0];

                // The same row, show_data_j, now supplies the mirror position's ball for the
                // second seed.
                switch (Planname)
                {
                    case "冠军龙虎":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_10"]);
                        break;
                    case "亚军龙虎":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_9"]);
                        break;
                    case "季军龙虎":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_8"]);
                        break;
                    case "第四名龙虎":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_7"]);
                        break;
                    case "第五名龙虎":
                        bdIdx = Convert.ToInt32(show_data.Rows[show_data_j]["ball_6"]);
                        break;
                    default:
                        break;
                }
                seed = Convert.ToInt32(Seeds[bdIdx - 1]);
                seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                rd = rmhelp.GetRandomArray(seed, DMnum, 0, 9);
                int rd2 = rd[0];
                // 龙 when the front value is strictly larger, otherwise 虎, so equal values fall to
                // 虎. For example, 6 against 2 gives 龙.
                showdatahuizhi[i] = (Convert.ToInt32(rd1) > Convert.ToInt32(rd2)) ? "龙" : "虎";
                show_data_j++;
            }
            int m = 1;
            bool isUnderway = false;
            while (m < show_data.Rows.Count)
            {
                String[] str = new string[6];
                str[0] = show_data.Rows[m]["qishu"].ToString();
                String Qishu1 = str[0];
                int Qishu2 = Convert.ToInt32(Qishu1) + Plancycle - 1;
                str[1] = Qishu1 + " - " + Qishu2 + "期";
                // As in the tail plans, every draw of this plan is compared with the prediction of
                // its first row.
                str[5] = showdatahuizhi[m];
                String huizhi = showdatahuizhi[m];
                int j = 0;
                while (j < Plancycle)
                {
                    //没有开奖的期数
                    if (m + j >= show_data.Rows.Count)
                    {
                        // Out of rows, so the plan stays open; the step and issue are computed
                        // exactly as in HWSM_Plan_Data.
                        str[4] = "等开中";
                        j++;
                        str[2] = j.ToString();
                        int numQishu = Convert.ToInt32(Qishu1) + j - 1;
                        str[3] = ("第" + j + "期 - " + numQishu + "期进行中...");
                        isUnderway = true;
                        break;
                    }
                    // This holds the draw's actual outcome: 龙 when the front ball is greater than
                    // its mirror, otherwise 虎, which is the same tie rule as the prediction.
                    string isYes = "";
                    int i1, i2;
                    switch (Planname)
                    {
                        case "冠军龙虎":
                            i1 = Convert.ToInt32(show_data.Rows[m + j]["ball_1"]);
                            i2 = Convert.ToInt32(show_data.Rows[m + j]["ball_10"]);
                            isYes = i1 > i2 ? "龙" : "虎";
                            break;
                        case "亚军龙虎":
                            i1 = Convert.ToInt32(show_data.Rows[m + j]["ball_2"]);
                            i2 = Convert.ToInt32(show_data.Rows[m + j]["ball_9"]);
                            isYes = i1 > i2 ? "龙" : "虎";
                            break;
                        case "季军龙虎":
                            i1 = Convert.ToInt32(show_data.Rows[m + j]["ball_3"]);
                            i2 = Convert.ToInt32(show_data.Rows[m + j]["ball_8"]);
                            isYes = i1 > i2 ? "龙" : "虎";
                            break;
                        case "第四名龙虎":
                            i1 = Convert.ToInt32(show_data.Rows[m + j]["ball_4"]);
                            i2 = Convert.ToInt32(show_data.Rows[m + j]["ball_7"]);
                            isYes = i1 > i2 ? "龙" : "虎";
                            break;
                        case "第五名龙虎":
                            i1 = Convert.ToInt32(show_data.Rows[m + j]["ball_5"]);
                            i2 = Convert.ToInt32(show_data.Rows[m + j]["ball_6"]);
                            isYes = i1 > i2 ? "龙" : "虎";
                            break;
                        default:
                            break;
                    }
                    // Unlike the tail plans, a match here is the win, so the plan is marked 中 and
                    // stops.
                    if (huizhi == isYes)
                    {
                        str[4] = "中";
                        j++;
                        str[2] = j.ToString();
                        str[3] = ("第" + j + "期 - " + show_data.Rows[m + j - 1]["qishu"].ToString() + "期 - " + show_data.Rows[m + j - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_10"].ToString().PadLeft(2, '0'));
                        break;
                    }
                    else
                    {
                        // A mismatch marks 挂 and moves on to the next draw. After Plancycle
                        // straight mismatches, the plan ends as 挂.
                        str[4] = "挂";
                        j++;
                        str[2] = j.ToString();
                        str[3] = ("第" + j + "期 - " + show_data.Rows[m + j - 1]["qishu"].ToString() + "期 - " + show_data.Rows[m + j - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[m + j - 1]["ball_10"].ToString().PadLeft(2, '0'));
                    }
                }
                // The plan advances by the draws it used, exactly as in HWSM_Plan_Data.
                m = m + j;
                haveplandata.Add(str);
            }
            // The final open plan repeats the row rule. It draws two seeds from the last row's
            // front and mirror balls, each with the next issue number added, and compares their
            // first drawn values.
            if (!isUnderway)
            {
                String[] str = new string[6];
                String Qishu1 = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int Qishu2 = Convert.ToInt32(Qishu1) + 1;
                str[0] = Qishu2.ToString();
                int Qishu3 = Qishu2 + Plancycle - 1;
                str[1] = Qishu2.ToString() + " - " + Qishu3.ToString() + "期";
                str[2] = "1";
                str[3] = ("第1期 - " + Qishu2.ToString() + "期进行中...");
                str[4] = "等开中";
                int seedBD = 0;
                switch (Planname)
                {
                    case "冠军龙虎":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]);
                        break;
                    case "亚军龙虎":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                        break;
                    case "季军龙虎":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                        break;
                    case "第四名龙虎":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                        break;
                    case "第五名龙虎":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                        break;
                    default:
                        break;
                }

                int seed = Convert.ToInt32(Seeds[seedBD - 1]);
                seed += Convert.ToInt32(str[0]);
                int[] rd = rmhelp.GetRandomArray(seed, DMnum, 0, 9);
                int rd1 = rd[0];
                // The second seed comes from the mirror position of the same last row.
                switch (Planname)
                {
                    case "冠军龙虎":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"]);
                        break;
                    case "亚军龙虎":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                        break;
                    case "季军龙虎":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                        break;
                    case "第四名龙虎":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                        break;
                    case "第五名龙虎":
                        seedBD = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                        break;
                    default:
                        break;
                }
                seed = Convert.ToInt32(Seeds[seedBD - 1]);
                seed += Convert.ToInt32(str[0]);
                rd = rmhelp.GetRandomArray(seed, DMnum, 0, 9);
                int rd2 = rd[0];
                // The same rule as for rows applies: a strictly larger front value gives 龙,
                // anything else gives 虎.
                str[5] = Convert.ToInt32(rd1) > Convert.ToInt32(rd2) ? "龙" : "虎";
                haveplandata.Add(str);
            }
            return haveplandata;
        }

    }
}
