/*
 * Turns a table of past draws into betting-plan rows for one car. Each draw gets a pick list
 * seeded from a Seeds entry, chosen by the previous draw, plus the draw's own qishu. Consecutive
 * plans are then scored over at most Plancycle draws each. MC_Plan_Data does this in three passes:
 * it builds picks for every row after the first, walks the rows plan by plan recording hit, miss
 * or waiting, and, when the table ends on a closed plan, appends a waiting plan for the next draw.
 * Results are six-field string arrays in an ArrayList, in draw order.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DotNet.Utilities;
using Microsoft.Win32;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections.TCP;
using NPOI.HSSF.UserModel;
using WPF.DazzleUI2.Controls;
using VChart = Visifire.Charts.Chart;
using VDataPoint = Visifire.Charts.DataPoint;
using VDataSeries = Visifire.Charts.DataSeries;

// ReSharper disable PossibleNullReferenceException
namespace PK10 {
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow {
        /// <summary>
        /// Expects rows in ascending qishu order with ball_1 to ball_10 convertible to int, and
        /// Seeds with at least ten entries. Planname must match one of the ten case labels;
        /// otherwise index stays 0 and Seeds[index - 1] fails. DMnum and the 1 to 10 range are
        /// passed straight to GetRandomArray.
        /// </summary>
        private ArrayList MC_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds) {
            ArrayList show_list = new ArrayList();
            int k = 0;
            // Sized to the row count, but slot 0 is never filled or read, since both this loop and
            // the scoring loop start at row 1.
            string[] xzBalls = new string[show_data.Rows.Count];
            RandomHelper ran = new RandomHelper();
            // Row i's picks come from row k, which always equals i - 1 (the previous draw), plus
            // row i's own qishu. So a draw's picks depend only on earlier results and its own
            // number.
            for (int i = 1; i < show_data.Rows.Count; i++) {
                int index = 0;
                switch (Planname) {
                    case "01号车名次":
                        index = Convert.ToInt32(show_data.Rows[k]["ball_1"]);
                        break;
                    case "02号车名次":
                        index = Convert.ToInt32(show_data.Rows[k]["ball_2"]);
                        break;
                    case "03号车名次":
                        index = Convert.ToInt32(show_data.Rows[k]["ball_3"]);
                        break;
                    case "04号车名次":
                        index = Convert.ToInt32(show_data.Rows[k]["ball_4"]);
                        break;
                    case "05号车名次":
                        index = Convert.ToInt32(show_data.Rows[k]["ball_5"]);
                        break;
                    case "06号车名次":
                        index = Convert.ToInt32(show_data.Rows[k]["ball_6"]);
                        break;
                    case "07号车名次":
                        index = Convert.ToInt32(show_data.Rows[k]["ball_7"]);
                        break;
                    case "08号车名次":
                        index = Convert.ToInt32(show_data.Rows[k]["ball_8"]);
                        break;
                    case "09号车名次":
                        index = Convert.ToInt32(show_data.Rows[k]["ball_9"]);
                        break;
                    case "10号车名次":
                        index = Convert.ToInt32(show_data.Rows[k]["ball_10"]);
                        break;
                }
                // Worked example: if the previous row's chosen column holds 7, Seeds[6] is "15"
                // and row i's qishu is 700, then a = 15 + 700 = 715.
                int a = Convert.ToInt32(Seeds[index - 1]);
                a += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                // The result is sorted and stored as comma-joined text so the scoring loop can
                // split it and compare it as strings.
                int[] randomData = ran.GetRandomArray(a, DMnum, 1, 10);
                Array.Sort(randomData);
                xzBalls[i] = String.Join(",", randomData);
                k++;
            }
            // t is the row where the current plan starts; it jumps forward by the number of draws
            // each plan used.
            int t = 1;
            //是否还有等开记录，如果有这个值为true，如果没有，默认值为false
            bool hv = false;
            while (t < show_data.Rows.Count) {
                // Fields: [0] first draw, [1] draw range text, [2] draws used so far, [3] detail
                // text, [4] status, [5] the picks.
                string[] sdr = new string[6];
                sdr[0] = show_data.Rows[t]["qishu"].ToString();
                string index = sdr[0];
                // The end draw is computed by adding to qishu, not read from rows. For example,
                // qishu 100 with Plancycle 3 gives "100 - 102期".
                int c2 = Convert.ToInt32(index) + Plancycle - 1;
                sdr[1] = index + " - " + c2.ToString() + "期";
                string[] sbBall = xzBalls[t].Split(',');
                sdr[5] = xzBalls[t];
                int j = 0;
                for (; j < Plancycle; j++) {
                    // The plan runs past the last row, so it is marked waiting. j is incremented
                    // so sdr[2] is the 1-based draw in progress, and rq equals qishu plus the
                    // original j, the draw still awaited. hv stops the final block from appending
                    // a second waiting plan, and t + j now exceeds the row count, so the outer
                    // loop ends.
                    if ((t + j) >= show_data.Rows.Count) {
                        sdr[4] = "等开中";
                        j += 1;
                        sdr[2] = j.ToString();
                        int rq = Convert.ToInt32(index) + j - 1;
                        sdr[3] = "第" + (j) + "期 - " + rq.ToString() + "期进行中...";
                        hv = true;
                        break;
                    }
                    else {
                        bool v = false;
                        int bingo = 0;
                        switch (Planname) {
                            case "01号车名次":
                                // bingo becomes the n whose ball_n holds the plan's car number; if
                                // no column matches, bingo stays 0.
                                for (int n = 1; n < 11; n++) {
                                    if (Convert.ToInt32(show_data.Rows[t + j]["ball_" + n].ToString()) == 1) bingo = n;
                                }
                                // Compares text: both bingo.ToString() and the joined picks are
                                // unpadded integer strings, so "3" matches "3".
                                v = sbBall.Contains(bingo.ToString());
                                break;
                            case "02号车名次":
                                for (int n = 1; n < 11; n++) {
                                    if (Convert.ToInt32(show_data.Rows[t + j]["ball_" +n].ToString()) == 2) bingo = n;
                                }
                                v = sbBall.Contains(bingo.ToString());
                                break;
                            case "03号车名次":
                                for (int n = 1; n < 11; n++) {
                                    if (Convert.ToInt32(show_data.Rows[t + j]["ball_" +n].ToString()) == 3) bingo = n;
                                }
                                v = sbBall.Contains(bingo.ToString());
                                break;
                            case "04号车名次":
                                for (int n = 1; n < 11; n++) {
                                    if (Convert.ToInt32(show_data.Rows[t + j]["ball_" +n].ToString()) == 4) bingo = n;
                                }
                                v = sbBall.Contains(bingo.ToString());
                                break;
                            case "05号车名次":
                                for (int n = 1; n < 11; n++) {
                                    if (Convert.ToInt32(show_data.Rows[t + j]["ball_" +n].ToString()) == 5) bingo = n;
                                }
                                v = sbBall.Contains(bingo.ToString());
                                break;
                            case "06号车名次":
                                for (int n = 1; n < 11; n++) {
                                    if (Convert.ToInt32(show_data.Rows[t + j]["ball_" +n].ToString()) == 6) bingo = n;
                                }
                                v = sbBall.Contains(bingo.ToString());
                                break;
                            case "07号车名次":
                                for (int n = 1; n < 11; n++) {
                                    if (Convert.ToInt32(show_data.Rows[t + j]["ball_" +n].ToString()) == 7) bingo = n;
                                }
                                v = sbBall.Contains(bingo.ToString());
                                break;
                            case "08号车名次":
                                for (int n = 1; n < 11; n++) {
                                    if (Convert.ToInt32(show_data.Rows[t + j]["ball_" +n].ToString()) == 8) bingo = n;
                                }
                                v = sbBall.Contains(bingo.ToString());
                                break;
                            case "09号车名次":
                                for (int n = 1; n < 11; n++) {
                                    if (Convert.ToInt32(show_data.Rows[t + j]["ball_" +n].ToString()) == 9) bingo = n;
                                }
                                v = sbBall.Contains(bingo.ToString());
                                break;
                            case "10号车名次":
                                for (int n = 1; n < 11; n++) {
                                    if (Convert.ToInt32(show_data.Rows[t + j]["ball_" +n].ToString()) == 10) bingo = n;
                                }
                                v = sbBall.Contains(bingo.ToString());
                                break;
                        }
                        // On a hit, j is incremented so sdr[2] counts the draws used and row t + j
                        // - 1 is the hit row. This also makes t += j start the next plan right
                        // after that row.
                        if (v == true) {
                            sdr[4] = "中";
                            j += 1;
                            sdr[2] = j.ToString();
                            sdr[3] = "第" + (j) + "期 - " + show_data.Rows[t + j - 1]["qishu"] + "期 - "
                                + show_data.Rows[t + j - 1]["ball_1"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[t + j - 1]["ball_2"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[t + j - 1]["ball_3"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[t + j - 1]["ball_4"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[t + j - 1]["ball_5"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[t + j - 1]["ball_6"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[t + j - 1]["ball_7"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[t + j - 1]["ball_8"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[t + j - 1]["ball_9"].ToString().PadLeft(2, '0') + ","
                                + show_data.Rows[t + j - 1]["ball_10"].ToString().PadLeft(2, '0');
                            break;
                        }
                    }
                    // Reached only on a miss. These fields are overwritten on each miss, so after
                    // a full cycle of misses they describe the cycle's last draw, and j ends equal
                    // to Plancycle.
                    sdr[4] = "挂";
                    sdr[2] = (j + 1).ToString();
                    sdr[3] = "第" + (j + 1) + "期 - " + show_data.Rows[t + j]["qishu"] + "期 - "
                            + show_data.Rows[t + j]["ball_1"].ToString().PadLeft(2, '0') + ","
                            + show_data.Rows[t + j]["ball_2"].ToString().PadLeft(2, '0') + ","
                            + show_data.Rows[t + j]["ball_3"].ToString().PadLeft(2, '0') + ","
                            + show_data.Rows[t + j]["ball_4"].ToString().PadLeft(2, '0') + ","
                            + show_data.Rows[t + j]["ball_5"].ToString().PadLeft(2, '0') + ","
                            + show_data.Rows[t + j]["ball_6"].ToString().PadLeft(2, '0') + ","
                            + show_data.Rows[t + j]["ball_7"].ToString().PadLeft(2, '0') + ","
                            + show_data.Rows[t + j]["ball_8"].ToString().PadLeft(2, '0') + ","
                            + show_data.Rows[t + j]["ball_9"].ToString().PadLeft(2, '0') + ","
                            + show_data.Rows[t + j]["ball_10"].ToString().PadLeft(2, '0');
                }
                // Example with Plancycle 3: a hit on the second draw leaves j at 2, so the next
                // plan starts two rows on; three misses advance t by 3. t advances only when
                // Plancycle is at least 1.
                t += j;
                show_list.Add(sdr);
            }
            // A next-draw plan is appended only when every plan closed inside the table. It reads
            // Rows[Count - 1], so the table needs at least one row.
            if (!hv) {
                string[] dkw = new string[6];
                string did = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                // The next draw number is taken as the last qishu plus 1, the same
                // consecutive-numbering rule used for the ranges.
                int deq = Convert.ToInt32(did) + 1;
                dkw[0] = deq.ToString();
                int did2 = deq + Plancycle - 1;
                dkw[1] = deq.ToString() + " - " + did2.ToString() + "期";
                dkw[2] = "1";
                dkw[3] = "第1期 - " + deq.ToString() + "期进行中...";
                dkw[4] = "等开中";
                // Uses the same seed rule as the first loop: the last row acts as the previous
                // draw for the upcoming one, and its qishu term is replaced by deq.
                int index = 0;
                switch (Planname) {
                    case "01号车名次":
                        index = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]);
                        break;
                    case "02号车名次":
                        index = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                        break;
                    case "03号车名次":
                        index = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                        break;
                    case "04号车名次":
                        index = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                        break;
                    case "05号车名次":
                        index = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                        break;
                    case "06号车名次":
                        index = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                        break;
                    case "07号车名次":
                        index = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                        break;
                    case "08号车名次":
                        index = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                        break;
                    case "09号车名次":
                        index = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                        break;
                    case "10号车名次":
                        index = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"]);
                        break;
                }
                int a = Convert.ToInt32(Seeds[index - 1]);
                a += Convert.ToInt32(dkw[0]);
                int[] randomData = ran.GetRandomArray(a, DMnum, 1, 10);
                Array.Sort(randomData);
                dkw[5] = String.Join(",", randomData);
                show_list.Add(dkw);
            }
            // Holds one entry per scored plan, plus at most one waiting entry, either from the
            // scoring loop or from the block above.
            return show_list;
        }
    }
}
