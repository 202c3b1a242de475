/*
 * Turns a table of past draws into a list of plans. Each plan is a six-string entry holding its
 * start issue, its issue span, the rows it followed, the last draw it followed, a status mark and
 * the picked numbers. Both methods work in three passes. First, for every row from index 1 on,
 * they derive a seed from the previous row's balls plus this row's issue number, then pick numbers
 * for a plan starting there. Second, they walk the rows in back-to-back windows of up to Plancycle
 * draws, settling each plan on its first decisive draw and starting the next plan at the following
 * row. Third, if the last plan settled inside the data, they append one more plan for the issue
 * after the last row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PK10 {
    public partial class MainWindow : WPF.DazzleUI2.Controls.DazzleWindow {

        /// <summary>
        /// Picks whole two- or three-ball combinations from a fixed table and returns an ArrayList
        /// of string[6] in start-issue order. Planname must match one of the four cases, since any
        /// other name leaves seedindex at 0 and Seeds[-1] throws. DMnum is the number of picked
        /// combinations and must be at least 1, because Ns[0] is always read. Rows are expected in
        /// ascending issue order with columns qishu and ball_1 to ball_10.
        /// </summary>
        private System.Collections.ArrayList DSHSM_Plan_Data(System.Data.DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds) {
            System.Collections.ArrayList rel_list = new System.Collections.ArrayList();
            // _men_index trails i by one, so the plan for row i is seeded from the balls of row
            // i-1. Row 0 gets no plan and mW[0] stays null, which the walk never reads because it
            // begins at row 1.
            int _men_index = 0;
            // mW[i] holds the comma-separated pick for a plan that would start at row i. Every row
            // gets one, but the walk only reads the rows where a plan actually begins.
            string[] mW = new string[show_data.Rows.Count];
            DotNet.Utilities.RandomHelper R = new DotNet.Utilities.RandomHelper();
            for (int i = 1; i < show_data.Rows.Count; i++) {
                int seedindex = 0;
                switch (Planname) {
                    case "前二单式杀码":
                        // The seed index is the product of the chosen balls of the previous row.
                        // For example, balls 3 and 7 give 21, so Seeds[20] is read below. Seeds
                        // must be long enough for the largest product that can occur.
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_1"].ToString()) * Convert.ToInt32(show_data.Rows[_men_index]["ball_2"].ToString());
                        break;
                    case "后二单式杀码":
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_9"].ToString()) * Convert.ToInt32(show_data.Rows[_men_index]["ball_10"].ToString());
                        break;
                    case "前三单式杀码":
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_1"].ToString()) * Convert.ToInt32(show_data.Rows[_men_index]["ball_2"].ToString()) * Convert.ToInt32(show_data.Rows[_men_index]["ball_3"].ToString());
                        break;
                    case "后三单式杀码":
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_8"].ToString()) * Convert.ToInt32(show_data.Rows[_men_index]["ball_9"].ToString()) * Convert.ToInt32(show_data.Rows[_men_index]["ball_10"].ToString());
                        break;
                }
                int seed = Convert.ToInt32(Seeds[seedindex - 1]);
                // Adding the issue number of the plan's first row makes seeds differ between plans
                // even when the previous draws give the same product. For example, Seeds[20] =
                // "500" and issue 1001 give 1501. Both values must parse as int.
                seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                if (Planname == "前二单式杀码" || Planname == "后二单式杀码") {
                    // Ns holds DMnum indexes into the 90-entry pair table built next. Sorting
                    // lists the picked pairs in table order.
                    int[] Ns = R.GetRandomArray(seed, DMnum, 0, 89);
                    System.Array.Sort(Ns);
                    // Table of the 90 ordered pairs of distinct numbers 1..10, each written as two
                    // two-digit parts joined by a space. Index 0 is "01 02", index 8 is "01 10"
                    // and index 9 is "02 01". Its format must match the key built from a draw
                    // during the walk, or nothing would ever be found.
                    string[] _new = new string[90];
                    int _in = 0;
                    for (int j = 1; j <= 10; j++) {
                        for (int k = 1; k <= 10; k++) {
                            if (j != k) {
                                _new[_in] = j.ToString().PadLeft(2, '0') + " " + k.ToString().PadLeft(2, '0');
                                _in += 1;
                            }
                        }
                    }
                    // Joins the picked entries with commas; for example, indexes 0 and 9 give "01
                    // 02,02 01". The walk splits this string on the same comma.
                    string _qs = _new[Ns[0]];
                    for (int j = 1; j < Ns.Length; j++) {
                        _qs += "," + _new[Ns[j]];
                    }
                    mW[i] = _qs.Trim();
                } else {
                    // Same pick for the three-ball plans, drawing indexes into the 720-entry
                    // triple table.
                    int[] Ns = R.GetRandomArray(seed, DMnum, 0, 719);
                    System.Array.Sort(Ns);
                    // 720 ordered triples of distinct numbers, since 10*9*8 = 720. Index 0 is "01
                    // 02 03", index 7 is "01 02 10" and index 8 is "01 03 02".
                    string[] _new = new string[720];
                    int _in = 0;
                    for (int j = 1; j <= 10; j++) {
                        for (int k = 1; k <= 10; k++) {
                            for (int l = 1; l <= 10; l++) {
                                if (j != k && j != l && k != l) {
                                    _new[_in] = j.ToString().PadLeft(2, '0') + " " + k.ToString().PadLeft(2, '0') + " " + l.ToString().PadLeft(2, '0');
                                    _in += 1;
                                }
                            }
                        }
                    }
                    string _qs = _new[Ns[0]];
                    for (int j = 1; j < Ns.Length; j++) {
                        _qs += "," + _new[Ns[j]];
                    }
                    mW[i] = _qs.Trim();
                }
                // Keeps the seed row one behind i for the next iteration.
                _men_index += 1;
            }
            // k1 is the row where the current plan starts. It jumps by the number of rows that
            // plan consumed, so plans never overlap and each row is followed by at most one plan.
            int k1 = 1;
            // Set when the last plan runs past the final row and stays open; it decides whether a
            // fresh plan is appended after the walk.
            bool isGow = false;
            while (k1 < show_data.Rows.Count) {
                // Slots: 0 start issue, 1 issue span, 2 rows followed, 3 detail of the last
                // followed draw, 4 status mark, 5 picked numbers.
                string[] _mc = new string[6];
                _mc[0] = show_data.Rows[k1]["qishu"].ToString();
                // The span assumes consecutive issue numbers; start 1001 with Plancycle 3 gives
                // "1001 - 1003期".
                _mc[1] = _mc[0] + " - " + (Convert.ToInt32(_mc[0]) + Plancycle - 1).ToString() + "期";
                _mc[5] = mW[k1];
                string[] mQ = mW[k1].Split(',');
                int _pc = 0;
                // _pc counts the rows this plan has followed. Every path through the body either
                // breaks or increments it, so the loop ends after at most Plancycle rows.
                for (_pc = 0; _pc < Plancycle; ) {
                    // Running past the last row leaves the plan pending. The detail shows the
                    // awaited issue as start + _pc - 1, and the extra increment pushes k1 past the
                    // end so the walk stops.
                    if (k1 + _pc >= show_data.Rows.Count) {
                        _mc[4] = "等开中";
                        _pc += 1;
                        _mc[2] = _pc.ToString();
                        _mc[3] = "第" + (_pc) + "期 - " + (Convert.ToInt32(_mc[0]) + _pc - 1).ToString() + "期进行中...";
                        isGow = true;
                        break;
                    }

                    bool IsHaveNum = false;
                    switch (Planname) {
                        case "前二单式杀码":
                            // The key is the draw's balls padded and space-joined exactly like
                            // table entries, so balls 3 and 7 give "03 07". Order matters: "07 03"
                            // is a different entry.
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_1"].ToString().PadLeft(2, '0') + " " + show_data.Rows[k1 + _pc]["ball_2"].ToString().PadLeft(2, '0'));
                            break;
                        case "后二单式杀码":
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_9"].ToString().PadLeft(2, '0') + " " + show_data.Rows[k1 + _pc]["ball_10"].ToString().PadLeft(2, '0'));
                            break;
                        case "前三单式杀码":
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_1"].ToString().PadLeft(2, '0') + " " + show_data.Rows[k1 + _pc]["ball_2"].ToString().PadLeft(2, '0') + " " + show_data.Rows[k1 + _pc]["ball_3"].ToString().PadLeft(2, '0'));
                            break;
                        case "后三单式杀码":
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_8"].ToString().PadLeft(2, '0') + " " + show_data.Rows[k1 + _pc]["ball_9"].ToString().PadLeft(2, '0') + " " + show_data.Rows[k1 + _pc]["ball_10"].ToString().PadLeft(2, '0'));
                            break;
                    }
                    // In this method, a draw whose key is absent from the picked entries settles
                    // the plan. The count goes into slot 2, and the draw's issue and all ten balls
                    // go into slot 3.
                    if (IsHaveNum == false) {
                        _mc[4] = "中";
                        _pc += 1;
                        _mc[2] = _pc.ToString();
                        _mc[3] = "第" + _pc + "期 - " + show_data.Rows[k1 + _pc - 1]["qishu"].ToString() + "期 - " + show_data.Rows[k1 + _pc - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_10"].ToString().PadLeft(2, '0');
                        break;
                    }
                    // A draw whose key is listed gets the other mark and the plan moves on; if all
                    // Plancycle rows end here, this mark stays with _pc equal to Plancycle. For
                    // example, with Plancycle 3 starting at row 1, row 1 listed and row 2 not
                    // listed give slot 2 "2", and the next plan starts at row 3.
                    _mc[4] = "挂";
                    _pc += 1;
                    _mc[2] = _pc.ToString();
                    _mc[3] = "第" + _pc + "期 - " + show_data.Rows[k1 + _pc - 1]["qishu"].ToString() + "期 - " + show_data.Rows[k1 + _pc - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_10"].ToString().PadLeft(2, '0');
                }
                // The next plan starts right after the settling row, using the pick precomputed
                // for that row in mW.
                k1 += _pc;
                rel_list.Add(_mc);
            }
            // The walk settled its last plan inside the data, so a plan for the next issue is
            // added. With an empty table Rows[Count - 1] throws; with one row this is the only
            // plan returned.
            if (isGow == false) {
                string[] _mc = new string[6];
                string _qs = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                _mc[0] = (Convert.ToInt32(_qs) + 1).ToString();
                _mc[1] = (Convert.ToInt32(_qs) + 1).ToString() + " - " + (Convert.ToInt32(_qs) + 1 + Plancycle - 1).ToString() + "期";
                _mc[2] = "1";
                _mc[3] = "第1期 - " + (Convert.ToInt32(_qs) + 1).ToString() + "期进行中...";
                _mc[4] = "等开中";

                // Seeded the same way as the first pass, from the last row's balls plus the new
                // issue number. This entry therefore matches what the first pass would give a
                // following row with that issue.
                int seedindex = 0;
                switch (Planname) {
                    case "前二单式杀码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"].ToString()) * Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"].ToString());
                        break;
                    case "后二单式杀码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"].ToString()) * Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"].ToString());
                        break;
                    case "前三单式杀码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"].ToString()) * Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"].ToString()) * Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"].ToString());
                        break;
                    case "后三单式杀码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"].ToString()) * Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"].ToString()) * Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"].ToString());
                        break;
                }

                int seed = Convert.ToInt32(Seeds[seedindex - 1]);
                seed += Convert.ToInt32(_mc[0]);
                if (Planname == "前二单式杀码" || Planname == "后二单式杀码") {
                    int[] Ns = R.GetRandomArray(seed, DMnum, 0, 89);
                    System.Array.Sort(Ns);
                    string[] _new = new string[90];
                    int _in = 0;
                    for (int j = 1; j <= 10; j++) {
                        for (int k = 1; k <= 10; k++) {
                            if (j != k) {
                                _new[_in] = j.ToString().PadLeft(2, '0') + " " + k.ToString().PadLeft(2, '0');
                                _in += 1;
                            }
                        }
                    }
                    // Joined exactly as in the first pass.
                    string _qs1 = _new[Ns[0]];
                    for (int j = 1; j < Ns.Length; j++) {
                        _qs1 += "," + _new[Ns[j]];
                    }
                    _mc[5] = _qs1.Trim();
                } else {
                    int[] Ns = R.GetRandomArray(seed, DMnum, 0, 719);
                    System.Array.Sort(Ns);
                    string[] _new = new string[720];
                    int _in = 0;
                    for (int j = 1; j <= 10; j++) {
                        for (int k = 1; k <= 10; k++) {
                            for (int l = 1; l <= 10; l++) {
                                if (j != k && j != l && k != l) {
                                    _new[_in] = j.ToString().PadLeft(2, '0') + " " + k.ToString().PadLeft(2, '0') + " " + l.ToString().PadLeft(2, '0');
                                    _in += 1;
                                }
                            }
                        }
                    }
                    string _qs1 = _new[Ns[0]];
                    for (int j = 1; j < Ns.Length; j++) {
                        _qs1 += "," + _new[Ns[j]];
                    }
                    _mc[5] = _qs1.Trim();
                }
                // Appended last, so the list stays in start-issue order.
                rel_list.Add(_mc);
            }
            return rel_list;
        }

        /// <summary>
        /// Picks DMnum single ball values from 1 to 10 instead of combinations. A plan settles on
        /// the first draw where any ball in the named front or back positions equals a picked
        /// value. Planname must match one of the eight cases, since any other name leaves seedindex
        /// at 0 and Seeds[-1] throws.
        /// </summary>
        private System.Collections.ArrayList BDWDM_Plan_Data(System.Data.DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds) {
            System.Collections.ArrayList rel_list = new System.Collections.ArrayList();
            int _men_index = 0;
            string[] mW = new string[show_data.Rows.Count];
            DotNet.Utilities.RandomHelper R = new DotNet.Utilities.RandomHelper();
            for (int i = 1; i < show_data.Rows.Count; i++) {
                int seedindex = 0;
                switch (Planname) {
                    case "前二不定位胆码":
                        // The seed index is one ball of the previous row: ball N for a front-N
                        // plan, ball 11-N for a back-N plan. A value v reads Seeds[v-1], so ball 4
                        // reads Seeds[3].
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_2"]);
                        break;
                    case "后二不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_9"]);
                        break;
                    case "前三不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_3"]);
                        break;
                    case "后三不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_8"]);
                        break;
                    case "前四不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_4"]);
                        break;
                    case "后四不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_7"]);
                        break;
                    case "前五不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_5"]);
                        break;
                    case "后五不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[_men_index]["ball_6"]);
                        break;
                }
                int seed = Convert.ToInt32(Seeds[seedindex - 1]);
                seed += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                // DMnum values in the range 1 to 10, sorted ascending.
                int[] Ns = R.GetRandomArray(seed, DMnum, 1, 10);
                System.Array.Sort(Ns);
                // Stored unpadded, e.g. "2,5,9", because matching compares against ball values
                // turned to text without padding. A padded "05" would never equal "5".
                mW[i] = String.Join(",", Ns);
                _men_index += 1;
            }
            int k1 = 1;
            bool isGow = false;
            while (k1 < show_data.Rows.Count) {
                string[] _mc = new string[6];
                _mc[0] = show_data.Rows[k1]["qishu"].ToString();
                _mc[1] = _mc[0] + " - " + (Convert.ToInt32(_mc[0]) + Plancycle - 1).ToString() + "期";
                // mQ stays unpadded for matching, while slot 5 gets a two-digit copy such as
                // "02,05,09" that is used only for display.
                string[] mQ = mW[k1].Split(',');
                _mc[5] = mQ[0].PadLeft(2, '0');
                for (int j = 1; j < mQ.Length; j++) {
                    _mc[5] += "," + mQ[j].PadLeft(2, '0');
                }
                int _pc = 0;
                for (_pc = 0; _pc < Plancycle; ) {
                    if (k1 + _pc >= show_data.Rows.Count) {
                        _mc[4] = "等开中";
                        _pc += 1;
                        _mc[2] = _pc.ToString();
                        _mc[3] = "第" + (_pc) + "期 - " + (Convert.ToInt32(_mc[0]) + _pc - 1).ToString() + "期进行中...";
                        isGow = true;
                        break;
                    }

                    bool IsHaveNum = false;
                    switch (Planname) {
                        case "前二不定位胆码":

                            // True when either of the first two balls equals a picked value; the
                            // order of positions does not matter here.
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_1"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_2"].ToString());
                            break;
                        case "后二不定位胆码":
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_9"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_10"].ToString());
                            break;
                        case "前三不定位胆码":
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_1"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_2"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_3"].ToString());
                            break;
                        case "后三不定位胆码":
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_8"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_9"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_10"].ToString());
                            break;
                        case "前四不定位胆码":
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_1"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_2"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_3"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_4"].ToString());
                            break;
                        case "后四不定位胆码":
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_7"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_8"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_9"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_10"].ToString());
                            break;
                        case "前五不定位胆码":
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_1"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_2"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_3"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_4"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_5"].ToString());
                            break;
                        case "后五不定位胆码":
                            IsHaveNum = mQ.Contains(show_data.Rows[k1 + _pc]["ball_6"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_7"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_8"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_9"].ToString()) || mQ.Contains(show_data.Rows[k1 + _pc]["ball_10"].ToString());
                            break;
                    }
                    // Here a match settles the plan, the opposite sense to the combination method.
                    // The count and the full draw are recorded as before.
                    if (IsHaveNum) {
                        _mc[4] = "中";
                        _pc += 1;
                        _mc[2] = _pc.ToString();
                        _mc[3] = "第" + _pc + "期 - " + show_data.Rows[k1 + _pc - 1]["qishu"].ToString() + "期 - " + show_data.Rows[k1 + _pc - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_10"].ToString().PadLeft(2, '0');
                        break;
                    }
                    // No picked value appeared, so the other mark is set and the plan moves on. If
                    // all Plancycle rows end here, this mark stays with _pc equal to Plancycle.
                    _mc[4] = "挂";
                    _pc += 1;
                    _mc[2] = _pc.ToString();
                    _mc[3] = "第" + _pc + "期 - " + show_data.Rows[k1 + _pc - 1]["qishu"].ToString() + "期 - " + show_data.Rows[k1 + _pc - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k1 + _pc - 1]["ball_10"].ToString().PadLeft(2, '0');
                }
                // The next plan starts at the row after the settling row and uses that row's
                // precomputed pick.
                k1 += _pc;
                rel_list.Add(_mc);
            }
            // Same extra plan as in the combination method. The switch maps each name to the same
            // seed ball as the first pass, only listed in a different order.
            if (isGow == false) {
                string[] _mc = new string[6];
                string _qs = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                _mc[0] = (Convert.ToInt32(_qs) + 1).ToString();
                _mc[1] = (Convert.ToInt32(_qs) + 1).ToString() + " - " + (Convert.ToInt32(_qs) + 1 + Plancycle - 1).ToString() + "期";
                _mc[2] = "1";
                _mc[3] = "第1期 - " + (Convert.ToInt32(_qs) + 1).ToString() + "期进行中...";
                _mc[4] = "等开中";
                int seedindex = 0;
                switch (Planname) {
                    case "前二不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                        break;
                    case "前三不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                        break;
                    case "前四不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                        break;
                    case "前五不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                        break;
                    case "后二不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                        break;
                    case "后三不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                        break;
                    case "后四不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                        break;
                    case "后五不定位胆码":
                        seedindex = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                        break;
                }
                int seed = Convert.ToInt32(Seeds[seedindex - 1]);
                // Adding the new issue number keeps this seed consistent with the first pass's
                // rule.
                seed += Convert.ToInt32(_mc[0]);
                int[] Ns = R.GetRandomArray(seed, DMnum, 1, 10);
                System.Array.Sort(Ns);
                // Padded straight from the integers, since this entry is only displayed and never
                // matched.
                _mc[5] = Ns[0].ToString().PadLeft(2, '0');
                for (int j = 1; j < Ns.Length; j++) {
                    _mc[5] += "," + Ns[j].ToString().PadLeft(2, '0');
                }
                rel_list.Add(_mc);
            }
            return rel_list;
        }
    }
}
