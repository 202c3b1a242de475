/*
 * Builds a list of forecast plans from a table of draws, for one of twelve named pattern kinds. A
 * first pass gives each row after the first a comma-joined set of candidate patterns. The seed for
 * that set is the previous row's first or tenth ball, looked up in Seeds, plus the row's period
 * number. A second pass walks the rows in cycles: each plan starts at a row and compares the
 * labels of up to Plancycle draws with its candidates. A plan stops at the first match, after
 * Plancycle misses, or at the end of the table, where it is marked as waiting. If no plan is left
 * waiting, a pending plan for the next period is appended, seeded by the same rule from the last
 * row.
 */
using DotNet.Utilities;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using WPF.DazzleUI2.Controls;
using Xceed.Wpf.Toolkit;

namespace PK10
{
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// Returns an ArrayList of string[6] plan records in order of starting row. show_data must
        /// hold rows in draw order with integer columns qishu and ball_1 to ball_10. Seeds must
        /// hold integer strings and is indexed by a ball value minus one. DMnum is passed unchanged
        /// as the second argument of every GetRandomArray call.
        /// </summary>
        private ArrayList XT_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Each record holds: [0] start period, [1] period range text, [2] draws used, [3]
            // detail text, [4] status, [5] the comma-joined candidates.
            ArrayList Plan_ArrayList = new ArrayList();
            // k7 starts at 0 and is incremented once per pass while j starts at 1, so k7 always
            // equals j - 1 and each row's seed comes from the previous row's ball.
            int k7 = 0;
            // Indexed by row number. Slot 0 is never filled because the loop starts at 1, and the
            // second pass never reads it because it also starts at row 1.
            string[] XT_Plan_Array = new string[show_data.Rows.Count];
            // One helper instance serves both the per-row patterns and the pending plan at the
            // end; every call passes its own explicit seed.
            RandomHelper randomHelper = new RandomHelper();
            // Row 0 is skipped because no earlier row exists to seed it from. With a single-row
            // table this loop does nothing.
            for (int j = 1; j < show_data.Rows.Count; j++)
            {
                int Xuhao_num = 0;
                // Every case follows the same steps. Cases differ only in which ball picks the
                // seed (ball_1 for the 冠亚 names, ball_10 for the 后 names). They also differ in
                // whether the table has four two-label entries (upper bound 3) or eight
                // three-label entries (upper bound 7).
                switch (Planname)
                {
                    case "冠亚大小":
                        // The previous row's ball_1 is used as a 1-based index into Seeds, so it
                        // must lie between 1 and Seeds.Length or the lookup throws
                        // IndexOutOfRangeException.
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_1"]);
                        int Seed_num = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        // Adding the current row's period number makes the seed change from row to
                        // row even when the same ball repeats. Example: previous ball_1 = 4 and
                        // Seeds[3] = "17" with qishu 100 gives seed 117. Convert.ToInt32 throws
                        // OverflowException if qishu does not fit in an int.
                        Seed_num += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        // Every returned value is used as an index into the four-entry table
                        // below, so each must fall between 0 and 3.
                        int[] Guang_DXDS_int = randomHelper.GetRandomArray(Seed_num, DMnum, 0, 3);
                        // Sorting puts the candidates in table order, so the same set of values
                        // always joins to the same text, whatever order GetRandomArray returned
                        // them in.
                        Array.Sort(Guang_DXDS_int);
                        // Entries list every pairing of two labels in a fixed order: the first
                        // label is for ball_1 and the second for ball_2. That is the order the
                        // check in the second pass builds its text in, so entries must stay
                        // character-for-character identical to those strings.
                        string[] Guang_DXDS_String = new string[]
                        {
                            "小小",
                            "小大",
                            "大小",
                            "大大"
                        };
                        // Joins the chosen entries with commas, and the second pass splits on ',',
                        // so no entry may contain a comma. Example: sorted values {0, 2} give
                        // "小小,大小".
                        string text = Guang_DXDS_String[Guang_DXDS_int[0]];
                        for (int i = 1; i < Guang_DXDS_int.Length; i++)
                        {
                            text = text + "," + Guang_DXDS_String[Guang_DXDS_int[i]];
                        }
                        // Stored under the current row j, the row where any plan starting here
                        // takes its first draw.
                        XT_Plan_Array[j] = text;
                        break;
                    // Same steps as the first case with odd/even labels; the check in the second
                    // pass labels an even ball "双" and an odd ball "单".
                    case "冠亚单双":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_1"]);
                        int Seed_num2 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num2 += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        int[] Guang_DSDS_int = randomHelper.GetRandomArray(Seed_num2, DMnum, 0, 3);
                        Array.Sort(Guang_DSDS_int);
                        string[] Guang_DSDS_String = new string[]
                        {
                            "单单",
                            "单双",
                            "双单",
                            "双双"
                        };
                        string text2 = Guang_DSDS_String[Guang_DSDS_int[0]];
                        for (int i = 1; i < Guang_DSDS_int.Length; i++)
                        {
                            text2 = text2 + "," + Guang_DSDS_String[Guang_DSDS_int[i]];
                        }
                        XT_Plan_Array[j] = text2;
                        break;
                    // Prime/composite variant. Labels come from PK10Helper.isPrime in the second
                    // pass, with "质" for a true result, in the same first-ball, second-ball order
                    // as this table.
                    case "冠亚质合":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_1"]);
                        int Seed_num3 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num3 += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        int[] Guang_ZHhe_int = randomHelper.GetRandomArray(Seed_num3, DMnum, 0, 3);
                        Array.Sort(Guang_ZHhe_int);
                        string[] Guang_ZHhe_String = new string[]
                        {
                            "质质",
                            "质合",
                            "合质",
                            "合合"
                        };
                        string text3 = Guang_ZHhe_String[Guang_ZHhe_int[0]];
                        for (int i = 1; i < Guang_ZHhe_int.Length; i++)
                        {
                            text3 = text3 + "," + Guang_ZHhe_String[Guang_ZHhe_int[i]];
                        }
                        XT_Plan_Array[j] = text3;
                        break;
                    // Tail pair variants seed from ball_10 of the previous row. The check in the
                    // second pass compares ball_9 and then ball_10 of each drawn row.
                    case "后二大小":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_10"]);
                        int Seed_num4 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num4 += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        int[] Hou_DXDS_int = randomHelper.GetRandomArray(Seed_num4, DMnum, 0, 3);
                        Array.Sort(Hou_DXDS_int);
                        string[] Hou_DXDS_String = new string[]
                        {
                            "小小",
                            "小大",
                            "大小",
                            "大大"
                        };
                        string text4 = Hou_DXDS_String[Hou_DXDS_int[0]];
                        for (int i = 1; i < Hou_DXDS_int.Length; i++)
                        {
                            text4 = text4 + "," + Hou_DXDS_String[Hou_DXDS_int[i]];
                        }
                        XT_Plan_Array[j] = text4;
                        break;
                    case "后二单双":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_10"]);
                        int Seed_num5 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num5 += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        int[] Hou_DSDS_int = randomHelper.GetRandomArray(Seed_num5, DMnum, 0, 3);
                        Array.Sort(Hou_DSDS_int);
                        string[] Hou_DSDS_String = new string[]
                        {
                            "单单",
                            "单双",
                            "双单",
                            "双双"
                        };
                        string text5 = Hou_DSDS_String[Hou_DSDS_int[0]];
                        for (int i = 1; i < Hou_DSDS_int.Length; i++)
                        {
                            text5 = text5 + "," + Hou_DSDS_String[Hou_DSDS_int[i]];
                        }
                        XT_Plan_Array[j] = text5;
                        break;
                    case "后二质合":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_10"]);
                        int Seed_num6 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num6 += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        int[] Hou_ZHhe_int = randomHelper.GetRandomArray(Seed_num6, DMnum, 0, 3);
                        Array.Sort(Hou_ZHhe_int);
                        string[] Hou_ZHhe_String = new string[]
                        {
                            "质质",
                            "质合",
                            "合质",
                            "合合"
                        };
                        string text6 = Hou_ZHhe_String[Hou_ZHhe_int[0]];
                        for (int i = 1; i < Hou_ZHhe_int.Length; i++)
                        {
                            text6 = text6 + "," + Hou_ZHhe_String[Hou_ZHhe_int[i]];
                        }
                        XT_Plan_Array[j] = text6;
                        break;
                    // Three-position variants still seed from ball_1, but the table has eight
                    // entries, one per combination of three labels, so GetRandomArray gets an
                    // upper bound of 7.
                    case "冠亚季大小":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_1"]);
                        int Seed_num7 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num7 += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        int[] Guang_YDX_int = randomHelper.GetRandomArray(Seed_num7, DMnum, 0, 7);
                        Array.Sort(Guang_YDX_int);
                        // An entry's index in binary spells its labels, with 1 as 大, taken in
                        // order for ball_1, ball_2 and ball_3. Example: index 5 (101) is "大小大" and
                        // index 3 (011) is "小大大".
                        string[] Guang_YDX_String = new string[]
                        {
                            "小小小",
                            "小小大",
                            "小大小",
                            "小大大",
                            "大小小",
                            "大小大",
                            "大大小",
                            "大大大"
                        };
                        string text7 = Guang_YDX_String[Guang_YDX_int[0]];
                        for (int i = 1; i < Guang_YDX_int.Length; i++)
                        {
                            text7 = text7 + "," + Guang_YDX_String[Guang_YDX_int[i]];
                        }
                        XT_Plan_Array[j] = text7;
                        break;
                    case "冠亚季单双":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_1"]);
                        int Seed_num8 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num8 += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        int[] Guang_YDS_int = randomHelper.GetRandomArray(Seed_num8, DMnum, 0, 7);
                        Array.Sort(Guang_YDS_int);
                        string[] Guang_YDS_String = new string[]
                        {
                            "单单单",
                            "单单双",
                            "单双单",
                            "单双双",
                            "双单单",
                            "双单双",
                            "双双单",
                            "双双双"
                        };
                        string text8 = Guang_YDS_String[Guang_YDS_int[0]];
                        for (int i = 1; i < Guang_YDS_int.Length; i++)
                        {
                            text8 = text8 + "," + Guang_YDS_String[Guang_YDS_int[i]];
                        }
                        XT_Plan_Array[j] = text8;
                        break;
                    case "冠亚季质合":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_1"]);
                        int Seed_num9 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num9 += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        int[] Guang_YZH_int = randomHelper.GetRandomArray(Seed_num9, DMnum, 0, 7);
                        Array.Sort(Guang_YZH_int);
                        string[] Guang_YZH_String = new string[]
                        {
                            "质质质",
                            "质质合",
                            "质合质",
                            "质合合",
                            "合质质",
                            "合质合",
                            "合合质",
                            "合合合"
                        };
                        string text9 = Guang_YZH_String[Guang_YZH_int[0]];
                        for (int i = 1; i < Guang_YZH_int.Length; i++)
                        {
                            text9 = text9 + "," + Guang_YZH_String[Guang_YZH_int[i]];
                        }
                        XT_Plan_Array[j] = text9;
                        break;
                    // Last-three variants seed from ball_10 and are checked against ball_8, ball_9
                    // and ball_10, in that order.
                    case "后三大小":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_10"]);
                        int Seed_num10 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num10 += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        int[] Hou_DDX_int = randomHelper.GetRandomArray(Seed_num10, DMnum, 0, 7);
                        Array.Sort(Hou_DDX_int);
                        string[] Hou_DDX_String = new string[]
                        {
                            "小小小",
                            "小小大",
                            "小大小",
                            "小大大",
                            "大小小",
                            "大小大",
                            "大大小",
                            "大大大"
                        };
                        string text10 = Hou_DDX_String[Hou_DDX_int[0]];
                        for (int i = 1; i < Hou_DDX_int.Length; i++)
                        {
                            text10 = text10 + "," + Hou_DDX_String[Hou_DDX_int[i]];
                        }
                        XT_Plan_Array[j] = text10;
                        break;
                    case "后三单双":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_10"]);
                        int Seed_num11 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num11 += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        int[] Hou_DSDS_int2 = randomHelper.GetRandomArray(Seed_num11, DMnum, 0, 7);
                        Array.Sort(Hou_DSDS_int2);
                        string[] Hou_DSDS_String2 = new string[]
                        {
                            "单单单",
                            "单单双",
                            "单双单",
                            "单双双",
                            "双单单",
                            "双单双",
                            "双双单",
                            "双双双"
                        };
                        string text11 = Hou_DSDS_String2[Hou_DSDS_int2[0]];
                        for (int i = 1; i < Hou_DSDS_int2.Length; i++)
                        {
                            text11 = text11 + "," + Hou_DSDS_String2[Hou_DSDS_int2[i]];
                        }
                        XT_Plan_Array[j] = text11;
                        break;
                    case "后三质合":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[k7]["ball_10"]);
                        int Seed_num12 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num12 += Convert.ToInt32(show_data.Rows[j]["qishu"]);
                        int[] Hou_ZHH_int = randomHelper.GetRandomArray(Seed_num12, DMnum, 0, 7);
                        Array.Sort(Hou_ZHH_int);
                        string[] Hou_ZHH_String = new string[]
                        {
                            "质质质",
                            "质质合",
                            "质合质",
                            "质合合",
                            "合质质",
                            "合质合",
                            "合合质",
                            "合合合"
                        };
                        string text12 = Hou_ZHH_String[Hou_ZHH_int[0]];
                        for (int i = 1; i < Hou_ZHH_int.Length; i++)
                        {
                            text12 = text12 + "," + Hou_ZHH_String[Hou_ZHH_int[i]];
                        }
                        XT_Plan_Array[j] = text12;
                        break;
                }
                // Advances in step with j so that the next row's seed uses this row's ball.
                k7++;
            }
            // k2 is the row where the current plan starts. It jumps by the number of draws that
            // plan used, so plans never overlap and every row after row 0 belongs to exactly one
            // plan.
            int k2 = 1;
            // Set only when a plan runs past the end of the table. It suppresses the extra pending
            // plan appended after the loop, so at most one waiting record is returned.
            bool iswaiting = false;
            // Ends once the next plan's start row would lie past the last row.
            while (k2 < show_data.Rows.Count)
            {
                // A fresh array per plan, because each one is added to the list by reference.
                string[] plan_detail = new string[6];
                // The starting row's period number is kept as text for slot 0 and parsed for the
                // range and the waiting text.
                string text13 = show_data.Rows[k2]["qishu"].ToString();
                plan_detail[0] = text13;
                // The end period is computed, not read from rows, which assumes consecutive period
                // numbers. Example: start 100 with Plancycle 3 gives "100 - 102期".
                int num = Convert.ToInt32(text13) + Plancycle - 1;
                plan_detail[1] = text13 + " - " + num.ToString() + "期";
                int num2 = 0;
                // The candidates chosen for the starting row are kept whole in slot 5 and also
                // split back into separate entries for exact matching.
                plan_detail[5] = XT_Plan_Array[k2];
                string[] XT_plan_Array = XT_Plan_Array[k2].Split(new char[]
                {
                    ','
                });
                // num2 counts the draws tried from the starting row. It is declared outside the
                // loop so that its final value tells the while loop how far to advance k2.
                for (; num2 < Plancycle; num2++)
                {
                    // Reached when the plan needs a draw the table does not have yet, so the plan
                    // is left open instead of being judged.
                    if (k2 + num2 >= show_data.Rows.Count)
                    {
                        plan_detail[4] = "等开中";
                        // Incremented so that slot 2 counts the awaited draw itself. Example:
                        // start row Count - 2 with Plancycle 3 gives two misses, then num2 = 2
                        // reaches the end and becomes 3. Slot 2 is then "3" and the text names
                        // period start + 2.
                        num2++;
                        plan_detail[2] = num2.ToString();
                        int num3 = Convert.ToInt32(text13) + num2 - 1;
                        plan_detail[3] = "第" + num2 + "期 - " + num3.ToString() + "期进行中...";
                        // After this break, k2 + num2 is Rows.Count + 1, so the while loop ends
                        // and this waiting plan is the last record it adds.
                        iswaiting = true;
                        break;
                    }
                    bool Isin = false;
                    // Each case labels the drawn row's balls in the same position order as the
                    // first pass's tables and looks the resulting text up among the candidates.
                    switch (Planname)
                    {
                        case "冠亚大小":
                            {
                                // A ball above 5 is labelled 大, and 5 or below 小. Example: ball_1
                                // = 7 and ball_2 = 3 give "大小".
                                string text14 = ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_1"].ToString()) > 5) ? "大" : "小") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_2"].ToString()) > 5) ? "大" : "小");
                                // Contains is the LINQ extension on the split array, so it needs
                                // an exact match with a whole entry, not a substring.
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                        case "冠亚单双":
                            {
                                // Even balls give 双 and odd balls give 单. Example: ball_1 = 4 and
                                // ball_2 = 9 give "双单".
                                string text14 = ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_1"].ToString()) % 2 == 0) ? "双" : "单") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_2"].ToString()) % 2 == 0) ? "双" : "单");
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                        case "冠亚质合":
                            {
                                // Balls for which PK10Helper.isPrime returns true give 质 and the
                                // rest give 合, concatenated ball_1 first.
                                string text14 = (PK10Helper.isPrime(Convert.ToInt32(show_data.Rows[k2 + num2]["ball_1"].ToString())) ? "质" : "合") + (PK10Helper.isPrime(Convert.ToInt32(show_data.Rows[k2 + num2]["ball_2"].ToString())) ? "质" : "合");
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                        case "后二大小":
                            {
                                // The tail pair is built from ball_9 and then ball_10, the order
                                // its candidate table assumes.
                                string text14 = ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_9"].ToString()) > 5) ? "大" : "小") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_10"].ToString()) > 5) ? "大" : "小");
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                        case "后二单双":
                            {
                                string text14 = ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_9"].ToString()) % 2 == 0) ? "双" : "单") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_10"].ToString()) % 2 == 0) ? "双" : "单");
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                        case "后二质合":
                            {
                                string text14 = (PK10Helper.isPrime(Convert.ToInt32(show_data.Rows[k2 + num2]["ball_9"].ToString())) ? "质" : "合") + (PK10Helper.isPrime(Convert.ToInt32(show_data.Rows[k2 + num2]["ball_10"].ToString())) ? "质" : "合");
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                        case "冠亚季大小":
                            {
                                // Three labels are concatenated for ball_1, ball_2 and ball_3 in
                                // order. Example: 6, 2, 10 give "大小大".
                                string text14 = ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_1"].ToString()) > 5) ? "大" : "小") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_2"].ToString()) > 5) ? "大" : "小") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_3"].ToString()) > 5) ? "大" : "小");
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                        case "冠亚季单双":
                            {
                                string text14 = ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_1"].ToString()) % 2 == 0) ? "双" : "单") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_2"].ToString()) % 2 == 0) ? "双" : "单") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_3"].ToString()) % 2 == 0) ? "双" : "单");
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                        case "冠亚季质合":
                            {
                                string text14 = (PK10Helper.isPrime(Convert.ToInt32(show_data.Rows[k2 + num2]["ball_1"].ToString())) ? "质" : "合") + (PK10Helper.isPrime(Convert.ToInt32(show_data.Rows[k2 + num2]["ball_2"].ToString())) ? "质" : "合") + (PK10Helper.isPrime(Convert.ToInt32(show_data.Rows[k2 + num2]["ball_3"].ToString())) ? "质" : "合");
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                        case "后三大小":
                            {
                                // Built from ball_8, ball_9 and ball_10, matching the bit order of
                                // the eight-entry table.
                                string text14 = ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_8"].ToString()) > 5) ? "大" : "小") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_9"].ToString()) > 5) ? "大" : "小") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_10"].ToString()) > 5) ? "大" : "小");
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                        case "后三单双":
                            {
                                string text14 = ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_8"].ToString()) % 2 == 0) ? "双" : "单") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_9"].ToString()) % 2 == 0) ? "双" : "单") + ((Convert.ToInt32(show_data.Rows[k2 + num2]["ball_10"].ToString()) % 2 == 0) ? "双" : "单");
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                        case "后三质合":
                            {
                                string text14 = (PK10Helper.isPrime(Convert.ToInt32(show_data.Rows[k2 + num2]["ball_8"].ToString())) ? "质" : "合") + (PK10Helper.isPrime(Convert.ToInt32(show_data.Rows[k2 + num2]["ball_9"].ToString())) ? "质" : "合") + (PK10Helper.isPrime(Convert.ToInt32(show_data.Rows[k2 + num2]["ball_10"].ToString())) ? "质" : "合");
                                Isin = XT_plan_Array.Contains(text14);
                                break;
                            }
                    }
                    // The first matching draw ends the plan; later draws in the same cycle are not
                    // checked.
                    if (Isin)
                    {
                        plan_detail[4] = "中";
                        // num2 becomes the number of draws used, including the hit, so k2 then
                        // moves to the row after the hit. Example: a hit on the second draw of a
                        // plan at row 10 gives slot 2 "2" and a next start row of 12.
                        num2++;
                        plan_detail[2] = num2.ToString();
                        // Row k2 + num2 - 1 is the hit row because num2 was just incremented. Each
                        // ball is padded to two digits, so 3 shows as 03.
                        plan_detail[3] = string.Concat(new string[]
                        {
                            "第",
                            num2.ToString(),
                            "期 - ",
                            show_data.Rows[k2 + num2 - 1]["qishu"].ToString(),
                            "期 - ",
                            show_data.Rows[k2 + num2 - 1]["ball_1"].ToString().PadLeft(2, '0'),
                            ",",
                            show_data.Rows[k2 + num2 - 1]["ball_2"].ToString().PadLeft(2, '0'),
                            ",",
                            show_data.Rows[k2 + num2 - 1]["ball_3"].ToString().PadLeft(2, '0'),
                            ",",
                            show_data.Rows[k2 + num2 - 1]["ball_4"].ToString().PadLeft(2, '0'),
                            ",",
                            show_data.Rows[k2 + num2 - 1]["ball_5"].ToString().PadLeft(2, '0'),
                            ",",
                            show_data.Rows[k2 + num2 - 1]["ball_6"].ToString().PadLeft(2, '0'),
                            ",",
                            show_data.Rows[k2 + num2 - 1]["ball_7"].ToString().PadLeft(2, '0'),
                            ",",
                            show_data.Rows[k2 + num2 - 1]["ball_8"].ToString().PadLeft(2, '0'),
                            ",",
                            show_data.Rows[k2 + num2 - 1]["ball_9"].ToString().PadLeft(2, '0'),
                            ",",
                            show_data.Rows[k2 + num2 - 1]["ball_10"].ToString().PadLeft(2, '0')
                        });
                        break;
                    }
                    // On a miss, slots 2 to 4 are overwritten on every pass, so after Plancycle
                    // misses they describe the last draw of the cycle.
                    plan_detail[2] = (num2 + 1).ToString();
                    plan_detail[3] = "第" + (num2 + 1) + "期 - " + show_data.Rows[k2 + num2]["qishu"].ToString() + "期 - " + show_data.Rows[k2 + num2]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k2 + num2]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k2 + num2]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k2 + num2]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k2 + num2]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k2 + num2]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k2 + num2]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k2 + num2]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k2 + num2]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[k2 + num2]["ball_10"].ToString().PadLeft(2, '0');
                    // If the loop ends with neither a hit nor a wait, this status stays and num2
                    // equals Plancycle, so the next plan starts right after the cycle.
                    plan_detail[4] = "挂";
                }
                // num2 is at least 1 whenever Plancycle is at least 1, and that is what moves k2
                // forward.
                k2 += num2;
                Plan_ArrayList.Add(plan_detail);
            }
            // When the history ended exactly on a finished plan, a pending plan is added for the
            // period after the last row. The table must hold at least one row, because this block
            // reads the last one.
            if (!iswaiting)
            {
                string[] plan_detail = new string[6];
                string text15 = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                // Assumes the next period is the last period number plus one. Example: last period
                // 700 with Plancycle 3 gives "701 - 703期".
                int num4 = Convert.ToInt32(text15) + 1;
                plan_detail[0] = num4.ToString();
                int num5 = num4 + Plancycle - 1;
                plan_detail[1] = num4.ToString() + " - " + num5.ToString() + "期";
                // Nothing has been drawn for this plan yet, so it waits on its first draw.
                plan_detail[2] = "1";
                plan_detail[3] = "第1期 - " + num4.ToString() + "期进行中...";
                plan_detail[4] = "等开中";
                // Mirrors the first pass, using the last row as the previous row and the new
                // period number in place of a row's qishu.
                int Xuhao_num = 0;
                switch (Planname)
                {
                    case "冠亚大小":
                        // The last row's ball_1 indexes Seeds 1-based, just as the previous row's
                        // ball does in the first pass.
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]);
                        int Seed_num = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        // Example: last ball_1 = 4 with Seeds[3] = "17" and new period 701 gives
                        // seed 718.
                        Seed_num += Convert.ToInt32(plan_detail[0]);
                        // Values index the four-entry table below, so they must fall between 0 and
                        // 3.
                        int[] Guang_DXDS_int = randomHelper.GetRandomArray(Seed_num, DMnum, 0, 3);
                        Array.Sort(Guang_DXDS_int);
                        string[] Guang_DXDS_String = new string[]
                        {
                            "小小",
                            "小大",
                            "大小",
                            "大大"
                        };
                        string text = Guang_DXDS_String[Guang_DXDS_int[0]];
                        for (int i = 1; i < Guang_DXDS_int.Length; i++)
                        {
                            text = text + "," + Guang_DXDS_String[Guang_DXDS_int[i]];
                        }
                        plan_detail[5] = text;
                        break;
                    case "冠亚单双":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]);
                        int Seed_num2 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num2 += Convert.ToInt32(plan_detail[0]);
                        int[] Guang_DSDS_int = randomHelper.GetRandomArray(Seed_num2, DMnum, 0, 3);
                        Array.Sort(Guang_DSDS_int);
                        string[] Guang_DSDS_String = new string[]
                        {
                            "单单",
                            "单双",
                            "双单",
                            "双双"
                        };
                        string text2 = Guang_DSDS_String[Guang_DSDS_int[0]];
                        for (int i = 1; i < Guang_DSDS_int.Length; i++)
                        {
                            text2 = text2 + "," + Guang_DSDS_String[Guang_DSDS_int[i]];
                        }
                        plan_detail[5] = text2;
                        break;
                    case "冠亚质合":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]);
                        int Seed_num3 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num3 += Convert.ToInt32(plan_detail[0]);
                        int[] Guang_ZHHe_int = randomHelper.GetRandomArray(Seed_num3, DMnum, 0, 3);
                        Array.Sort(Guang_ZHHe_int);
                        string[] Guang_ZHHe_String = new string[]
                        {
                            "质质",
                            "质合",
                            "合质",
                            "合合"
                        };
                        string text3 = Guang_ZHHe_String[Guang_ZHHe_int[0]];
                        for (int i = 1; i < Guang_ZHHe_int.Length; i++)
                        {
                            text3 = text3 + "," + Guang_ZHHe_String[Guang_ZHHe_int[i]];
                        }
                        plan_detail[5] = text3;
                        break;
                    case "后二大小":
                        // Tail variants take ball_10 of the last row, just as the first pass takes
                        // it from the previous row.
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"]);
                        int Seed_num4 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num4 += Convert.ToInt32(plan_detail[0]);
                        int[] Hou_DXDS_int = randomHelper.GetRandomArray(Seed_num4, DMnum, 0, 3);
                        Array.Sort(Hou_DXDS_int);
                        string[] Hou_DXDS_String = new string[]
                        {
                            "小小",
                            "小大",
                            "大小",
                            "大大"
                        };
                        string text4 = Hou_DXDS_String[Hou_DXDS_int[0]];
                        for (int i = 1; i < Hou_DXDS_int.Length; i++)
                        {
                            text4 = text4 + "," + Hou_DXDS_String[Hou_DXDS_int[i]];
                        }
                        plan_detail[5] = text4;
                        break;
                    case "后二单双":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"]);
                        int Seed_num5 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num5 += Convert.ToInt32(plan_detail[0]);
                        int[] Hou_DSDS_int = randomHelper.GetRandomArray(Seed_num5, DMnum, 0, 3);
                        Array.Sort(Hou_DSDS_int);
                        string[] Hou_DSDS_String = new string[]
                        {
                            "单单",
                            "单双",
                            "双单",
                            "双双"
                        };
                        string text5 = Hou_DSDS_String[Hou_DSDS_int[0]];
                        for (int i = 1; i < Hou_DSDS_int.Length; i++)
                        {
                            text5 = text5 + "," + Hou_DSDS_String[Hou_DSDS_int[i]];
                        }
                        plan_detail[5] = text5;
                        break;
                    case "后二质合":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"]);
                        int Seed_num6 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num6 += Convert.ToInt32(plan_detail[0]);
                        int[] Hou_ZHHe_int = randomHelper.GetRandomArray(Seed_num6, DMnum, 0, 3);
                        Array.Sort(Hou_ZHHe_int);
                        string[] Hou_ZHHe_String = new string[]
                        {
                            "质质",
                            "质合",
                            "合质",
                            "合合"
                        };
                        string text6 = Hou_ZHHe_String[Hou_ZHHe_int[0]];
                        for (int i = 1; i < Hou_ZHHe_int.Length; i++)
                        {
                            text6 = text6 + "," + Hou_ZHHe_String[Hou_ZHHe_int[i]];
                        }
                        plan_detail[5] = text6;
                        break;
                    case "冠亚季大小":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]);
                        int Seed_num7 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num7 += Convert.ToInt32(plan_detail[0]);
                        // Same eight-entry table as the first pass, so the values must lie between
                        // 0 and 7.
                        int[] Guang_YDX_int = randomHelper.GetRandomArray(Seed_num7, DMnum, 0, 7);
                        Array.Sort(Guang_YDX_int);
                        string[] Guang_5YDX_String = new string[]
                        {
                            "小小小",
                            "小小大",
                            "小大小",
                            "小大大",
                            "大小小",
                            "大小大",
                            "大大小",
                            "大大大"
                        };
                        string text7 = Guang_5YDX_String[Guang_YDX_int[0]];
                        for (int i = 1; i < Guang_YDX_int.Length; i++)
                        {
                            text7 = text7 + "," + Guang_5YDX_String[Guang_YDX_int[i]];
                        }
                        plan_detail[5] = text7;
                        break;
                    case "冠亚季单双":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]);
                        int Seed_num8 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num8 += Convert.ToInt32(plan_detail[0]);
                        int[] Guang_YDS_int = randomHelper.GetRandomArray(Seed_num8, DMnum, 0, 7);
                        Array.Sort(Guang_YDS_int);
                        string[] Guang_YDS_String = new string[]
                        {
                            "单单单",
                            "单单双",
                            "单双单",
                            "单双双",
                            "双单单",
                            "双单双",
                            "双双单",
                            "双双双"
                        };
                        string text8 = Guang_YDS_String[Guang_YDS_int[0]];
                        for (int i = 1; i < Guang_YDS_int.Length; i++)
                        {
                            text8 = text8 + "," + Guang_YDS_String[Guang_YDS_int[i]];
                        }
                        plan_detail[5] = text8;
                        break;
                    case "冠亚季质合":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]);
                        int Seed_num9 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num9 += Convert.ToInt32(plan_detail[0]);
                        int[] Guang_YZH_int = randomHelper.GetRandomArray(Seed_num9, DMnum, 0, 7);
                        Array.Sort(Guang_YZH_int);
                        string[] Guang_YZH_String = new string[]
                        {
                            "质质质",
                            "质质合",
                            "质合质",
                            "质合合",
                            "合质质",
                            "合质合",
                            "合合质",
                            "合合合"
                        };
                        string text9 = Guang_YZH_String[Guang_YZH_int[0]];
                        for (int i = 1; i < Guang_YZH_int.Length; i++)
                        {
                            text9 = text9 + "," + Guang_YZH_String[Guang_YZH_int[i]];
                        }
                        plan_detail[5] = text9;
                        break;
                    case "后三大小":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"]);
                        int Seed_num10 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num10 += Convert.ToInt32(plan_detail[0]);
                        int[] Hou_DDX_int = randomHelper.GetRandomArray(Seed_num10, DMnum, 0, 7);
                        Array.Sort(Hou_DDX_int);
                        string[] Hou_DDX_String = new string[]
                        {
                            "小小小",
                            "小小大",
                            "小大小",
                            "小大大",
                            "大小小",
                            "大小大",
                            "大大小",
                            "大大大"
                        };
                        string text10 = Hou_DDX_String[Hou_DDX_int[0]];
                        for (int i = 1; i < Hou_DDX_int.Length; i++)
                        {
                            text10 = text10 + "," + Hou_DDX_String[Hou_DDX_int[i]];
                        }
                        plan_detail[5] = text10;
                        break;
                    case "后三单双":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"]);
                        int Seed_num11 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num11 += Convert.ToInt32(plan_detail[0]);
                        int[] Hou_DSDS2_int = randomHelper.GetRandomArray(Seed_num11, DMnum, 0, 7);
                        Array.Sort(Hou_DSDS2_int);
                        string[] Hou_DSDS2_String = new string[]
                        {
                            "单单单",
                            "单单双",
                            "单双单",
                            "单双双",
                            "双单单",
                            "双单双",
                            "双双单",
                            "双双双"
                        };
                        string text11 = Hou_DSDS2_String[Hou_DSDS2_int[0]];
                        for (int i = 1; i < Hou_DSDS2_int.Length; i++)
                        {
                            text11 = text11 + "," + Hou_DSDS2_String[Hou_DSDS2_int[i]];
                        }
                        plan_detail[5] = text11;
                        break;
                    case "后三质合":
                        Xuhao_num = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"]);
                        int Seed_num12 = Convert.ToInt32(Seeds[Xuhao_num - 1]);
                        Seed_num12 += Convert.ToInt32(plan_detail[0]);
                        int[] Hou_ZHH_int = randomHelper.GetRandomArray(Seed_num12, DMnum, 0, 7);
                        Array.Sort(Hou_ZHH_int);
                        string[] Hou_ZHH_String = new string[]
                        {
                            "质质质",
                            "质质合",
                            "质合质",
                            "质合合",
                            "合质质",
                            "合质合",
                            "合合质",
                            "合合合"
                        };
                        string text12 = Hou_ZHH_String[Hou_ZHH_int[0]];
                        for (int i = 1; i < Hou_ZHH_int.Length; i++)
                        {
                            text12 = text12 + "," + Hou_ZHH_String[Hou_ZHH_int[i]];
                        }
                        plan_detail[5] = text12;
                        break;
                }
                // Added last, so the pending plan is always the final record.
                Plan_ArrayList.Add(plan_detail);
            }
            // A table with at least one row always yields at least one record, either from the
            // cycle loop or from the pending plan.
            return Plan_ArrayList;
        }
    }
}
