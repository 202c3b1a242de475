/*
 * Turns a table of past draws, taken as oldest first, into plan rows of six strings: one method
 * handles kill-number plans on single balls and the other handles plans on the sum of a group of
 * balls. Both methods first build one number set per draw from row 1 on. Each set is seeded by a
 * Seeds entry, chosen by a ball of the previous draw, plus the draw's own issue number. They then
 * walk the draws and let each plan run for up to Plancycle draws, recording it as 中, 挂 or 等开中.
 * When no plan is left pending, a final row for the issue after the last draw is appended.
 */
using System;
using System.Windows;
using System.Data;
using DotNet.Utilities;
using System.Linq;
using System.Collections;
using WPF.DazzleUI2.Controls;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        #region 不定位杀码计划数据获取
        /// <summary>
        /// 不定位杀码计划数据获取
        /// </summary>
        /// <param name="show_data">投注数据</param>
        /// <param name="Planname">计划名称</param>
        /// <param name="DMnum">杀码数量</param>
        /// <param name="Plancycle">计划期数</param>
        /// <param name="Seeds">种子值</param>
        private ArrayList BDWSM_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Each element added is a string[6]: start issue, issue range label, number of draws
            // used, detail of the deciding draw, status, and the formatted number set.
            ArrayList al_PlanData = new ArrayList();
            //投注数据行号
            int row_index = 0;
            //杀码集
            string[] barr_sm = new string[show_data.Rows.Count];
            // A single helper instance produces every set in this call, including the one for the
            // final row.
            DotNet.Utilities.RandomHelper random = new DotNet.Utilities.RandomHelper();

            //获取杀码集
            for (int j = 1; j < show_data.Rows.Count; j++)
            {
                //根据玩法判断是对应投注数据集中第几个数区
                int Llxz = 0;
                // Front plans read ball_N and back plans read ball_(11−N), so 前三 reads ball_3 and
                // 后三 reads ball_8. The row read is row_index, which trails j by one, so draw j's
                // set depends on the draw before it.
                switch (Planname)
                {
                    case "前二不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_2"]);
                        break;
                    case "后二不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_9"]);
                        break;
                    case "前三不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_3"]);
                        break;
                    case "后三不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_8"]);
                        break;
                    case "前四不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_4"]);
                        break;
                    case "后四不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_7"]);
                        break;
                    case "前五不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_5"]);
                        break;
                    case "后五不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_6"]);
                        break;
                }


                // The ball value, 1 to 10, picks Seeds[0] to Seeds[9], so Seeds needs at least ten
                // numeric entries. A Planname that matches no case leaves Llxz at 0, and this
                // index becomes -1, which throws.
                int seed = Convert.ToInt32(Seeds[Llxz - 1]);
                // For example, if row j−1 has ball_2 = 7 and Seeds[6] is "100", a draw with qishu
                // 12345 gets seed 12445. These inputs come only from the table and Seeds, so the
                // same data always gives the same inputs.
                seed = seed + Convert.ToInt32(show_data.Rows[j]["qishu"]);

                // Asks for DMnum numbers between 1 and 10. The ascending sort that follows fixes
                // the order of the stored text.
                int[] randomArray = random.GetRandomArray(seed, DMnum, 1, 10);
                Array.Sort(randomArray);
                // The set is stored unpadded, for example "3,7", because the hit test below
                // compares these parts with the plain text of the ball values. Index 0 is never
                // filled, since no draw comes before row 0.
                barr_sm[j] = string.Join(",", randomArray);

                row_index++;
            }

            // Starts at row 1 because row 0 has no set. i always points at the draw where the next
            // plan begins.
            int i = 1;
            // Becomes true only when a plan runs out of recorded draws. It decides whether the
            // extra row for the next issue is added after the loop.
            bool add_end = false;
            while (i < show_data.Rows.Count)
            {
                string[] rowdata = new string[6];
                rowdata[0] = show_data.Rows[i]["qishu"].ToString();//期号
                string str = rowdata[0];
                // The label assumes consecutive issue numbers: start 12345 with Plancycle 3 gives
                // "12345 - 12347期".
                int endnum = (Convert.ToInt32(str) + Plancycle) - 1;
                rowdata[1] = str + " - " + endnum.ToString() + "期";

                // These unpadded parts are what the hit test uses. The padded copy in rowdata[5]
                // is only for display.
                string[] arr = barr_sm[i].Split(new char[] { ',' });

                // Pads each number to two digits, so "3,7" becomes "03,07".
                rowdata[5] = arr[0].PadLeft(2, '0');
                for (int k = 1; k < arr.Length; k++)//杀码数据
                {
                    rowdata[5] += "," + arr[k].PadLeft(2, '0');
                }

                // Pc counts the draws this plan has already been checked against. The plan is
                // tested against rows i, i+1 and onward, up to Plancycle of them.
                int Pc = 0;
                while (Pc < Plancycle)
                {
                    // This branch is reached only with Pc at least 1, because row i itself always
                    // exists. The plan is left waiting for the first draw after the last recorded
                    // one.
                    if (!((i + Pc) < show_data.Rows.Count))
                    {
                        rowdata[4] = "等开中";
                        Pc++;
                        rowdata[2] = Pc.ToString();
                        // anum is the issue of the awaited draw: start 12345 with Pc now 2 gives
                        // 12346.
                        int anum = (Convert.ToInt32(str) + Pc) - 1;
                        rowdata[3] = "第" + Pc + "期 - " + anum.ToString() + "期进行中...";
                        // Because i + Pc now exceeds the row count, the outer loop ends once this
                        // row is added.
                        add_end = true;
                        break;
                    }

                    bool iswin = false;
                    // Here iswin is true when any ball of the chosen group appears in the kill
                    // set, so for this plan type true means the kill failed.
                    switch (Planname)
                    {
                        case "前二不定位杀码":
                            iswin = arr.Contains(show_data.Rows[i + Pc]["ball_1"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_2"].ToString());
                            break;
                        case "后二不定位杀码":
                            iswin = arr.Contains(show_data.Rows[i + Pc]["ball_9"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_10"].ToString());
                            break;
                        case "前三不定位杀码":
                            iswin = arr.Contains(show_data.Rows[i + Pc]["ball_1"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_2"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_3"].ToString());
                            break;
                        case "后三不定位杀码":
                            iswin = arr.Contains(show_data.Rows[i + Pc]["ball_8"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_9"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_10"].ToString());
                            break;
                        case "前四不定位杀码":
                            iswin = arr.Contains(show_data.Rows[i + Pc]["ball_1"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_2"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_3"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_4"].ToString());
                            break;
                        case "后四不定位杀码":
                            iswin = arr.Contains(show_data.Rows[i + Pc]["ball_7"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_8"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_9"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_10"].ToString());
                            break;
                        case "前五不定位杀码":
                            iswin = arr.Contains(show_data.Rows[i + Pc]["ball_1"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_2"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_3"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_4"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_5"].ToString());
                            break;
                        case "后五不定位杀码":
                            iswin = arr.Contains(show_data.Rows[i + Pc]["ball_6"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_7"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_8"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_9"].ToString()) || arr.Contains(show_data.Rows[i + Pc]["ball_10"].ToString());
                            break;

                    }
                    // A draw where none of the group's balls is in the kill set counts as 中 and
                    // ends the plan early. For example, killed "3,7" against front-two balls 5 and
                    // 9 is a 中.
                    if (!iswin)
                    {
                        rowdata[4] = "中";
                        Pc++;
                        rowdata[2] = Pc.ToString();
                        // Records the draw that decided the plan: its stage number, its issue and
                        // all ten balls padded to two digits.
                        rowdata[3] = "第" + Pc + "期 - " + show_data.Rows[i + Pc - 1]["qishu"].ToString() + "期 - " + show_data.Rows[i + Pc - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_10"].ToString().PadLeft(2, '0');
                        break;
                    }

                    // A draw that shows a killed number is marked 挂 and the loop moves to the next
                    // draw. If all Plancycle draws fail this way, the plan ends as 挂 with the last
                    // one shown.
                    rowdata[4] = "挂";
                    Pc++;
                    rowdata[2] = Pc.ToString();
                    rowdata[3] = "第" + Pc + "期 - " + show_data.Rows[i + Pc - 1]["qishu"].ToString() + "期 - " + show_data.Rows[i + Pc - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_10"].ToString().PadLeft(2, '0');
                }
                // The next plan starts right after the last draw this plan used, so a 中 on the
                // second draw with i = 4 moves i to 6 and plans never overlap.
                i = (i + Pc);
                al_PlanData.Add(rowdata);
            }
            // Adds a plan for the next issue only when every plan could be settled with the
            // recorded draws. If one is pending, that row already stands as the newest plan.
            if (!add_end)
            {
                string[] rowdata_end = new string[6];
                // The last row is taken as the newest draw, so issue 12400 gives next_qs 12401.
                // With a single-row table, neither loop above builds anything and only this row is
                // produced.
                string last_qs = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int next_qs = Convert.ToInt32(last_qs) + 1;
                rowdata_end[0] = next_qs.ToString();//期号
                // With Plancycle 3 and next issue 12401, the label reads "12401 - 12403期".
                int endnum_end = next_qs + Plancycle - 1;
                rowdata_end[1] = next_qs.ToString() + " - " + endnum_end.ToString() + "期";
                rowdata_end[2] = "1";
                rowdata_end[3] = "第1期 - " + next_qs.ToString() + "期进行中...";
                rowdata_end[4] = "等开中";

                //根据参数，获取到投注数据最后一期的数据对应哪个值
                int Llxz = 0;
                // Applies the same ball choice as the first loop, but on the last row, so this set
                // follows the same rule: the previous draw's ball picks the seed and the coming
                // issue is added.
                switch (Planname)
                {
                    case "前二不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                        break;
                    case "前三不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                        break;
                    case "前四不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                        break;
                    case "前五不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                        break;
                    case "后二不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                        break;
                    case "后三不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                        break;
                    case "后四不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                        break;
                    case "后五不定位杀码":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                        break;
                }

                // This is the same lookup as in the first loop: the ball value indexes Seeds, and
                // the issue of the coming draw is added instead of a recorded one.
                int seed = Convert.ToInt32(Seeds[Llxz - 1]);
                seed = seed + Convert.ToInt32(rowdata_end[0]);


                int[] randomArray = random.GetRandomArray(seed, DMnum, 1, 10);
                Array.Sort(randomArray);
                // Pads straight from the integers rather than from split text, giving the same
                // "03,07" form as the other rows.
                rowdata_end[5] = randomArray[0].ToString().PadLeft(2, '0');
                for (int j = 1; j < randomArray.Length; j++)//杀码数据
                {
                    rowdata_end[5] += "," + randomArray[j].ToString().PadLeft(2, '0');
                }

                // This row is always last and always pending.
                al_PlanData.Add(rowdata_end);
            }

            // Rows are ordered by start issue, and at most one of them is pending, always the
            // last.
            return al_PlanData;
        }
        #endregion

        #region 和值杀码计划数据获取
        /// <summary>
        /// 和值杀码计划数据获取
        /// </summary>
        /// <param name="show_data">投注数据</param>
        /// <param name="Planname">计划名称</param>
        /// <param name="DMnum">杀码数量</param>
        /// <param name="Plancycle">计划期数</param>
        /// <param name="Seeds">种子值</param>
        private ArrayList HZDM_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Uses the same row layout and walk as the kill-number method. Here the sets hold
            // possible sums of a ball group, and a draw counts as 中 when its sum is in the set.
            ArrayList al_PlanData = new ArrayList();
            //投注数据行号
            int row_index = 0;
            //杀码集
            string[] barr_sm = new string[show_data.Rows.Count];
            DotNet.Utilities.RandomHelper random = new DotNet.Utilities.RandomHelper();

            //获取杀码集
            for (int j = 1; j < show_data.Rows.Count; j++)
            {
                //根据玩法判断是对应投注数据集中第几个数区
                int Llxz = 0;
                // Each case picks the seed ball the same way as the kill-number method. It also
                // fixes the sum range for its group size before asking for the set.
                switch (Planname)
                {
                    case "前二和值":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_2"]);

                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(show_data.Rows[j]["qishu"]);
                            // The bounds 3 and 19 equal 1+2 and 9+10, the extreme sums of two
                            // balls taken from 1 to 10.
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 3, 19);
                            Array.Sort(_randomArray);
                            barr_sm[j] = string.Join(",", _randomArray);
                        }
                        break;
                    case "后二和值":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_9"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(show_data.Rows[j]["qishu"]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 3, 19);
                            Array.Sort(_randomArray);
                            barr_sm[j] = string.Join(",", _randomArray);
                        }
                        break;
                    case "前三和值":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_3"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(show_data.Rows[j]["qishu"]);
                            // The bounds 6 and 27 equal 1+2+3 and 8+9+10.
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 6, 27);
                            Array.Sort(_randomArray);
                            barr_sm[j] = string.Join(",", _randomArray);
                        }
                        break;
                    case "后三和值":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_8"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(show_data.Rows[j]["qishu"]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 6, 27);
                            Array.Sort(_randomArray);
                            barr_sm[j] = string.Join(",", _randomArray);
                        }
                        break;
                    case "前四和值":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_4"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(show_data.Rows[j]["qishu"]);
                            // The bounds 10 and 34 equal 1+2+3+4 and 7+8+9+10.
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 10, 34);
                            Array.Sort(_randomArray);
                            barr_sm[j] = string.Join(",", _randomArray);
                        }
                        break;
                    case "后四和值":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_7"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(show_data.Rows[j]["qishu"]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 10, 34);
                            Array.Sort(_randomArray);
                            barr_sm[j] = string.Join(",", _randomArray);
                        }
                        break;
                    case "前五和值":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_5"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(show_data.Rows[j]["qishu"]);
                            // The bounds 15 and 40 equal 1+2+3+4+5 and 6+7+8+9+10.
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 15, 40);
                            Array.Sort(_randomArray);
                            barr_sm[j] = string.Join(",", _randomArray);
                        }
                        break;
                    case "后五和值":
                        Llxz = Convert.ToInt32(show_data.Rows[row_index]["ball_6"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(show_data.Rows[j]["qishu"]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 15, 40);
                            Array.Sort(_randomArray);
                            barr_sm[j] = string.Join(",", _randomArray);
                        }
                        break;
                }
                // Moves in step with j, so the seed ball always comes from the row before the
                // draw. A Planname with no case leaves barr_sm[j] null, and the Split below then
                // throws.
                row_index++;
            }

            // Follows the same walk as the kill-number method: i marks where each plan starts, and
            // add_end records whether the last plan is still pending.
            int i = 1;
            bool add_end = false;
            while (i < show_data.Rows.Count)
            {
                string[] rowdata = new string[6];
                rowdata[0] = show_data.Rows[i]["qishu"].ToString();//期号
                string str = rowdata[0];
                int endnum = (Convert.ToInt32(str) + Plancycle) - 1;
                rowdata[1] = str + " - " + endnum.ToString() + "期";

                // The split parts stay unpadded, such as "8", so they can match the plain text of
                // a computed sum.
                string[] arr = barr_sm[i].Split(new char[] { ',' });

                // rowdata[5] starts as null, which concatenation treats as empty. Each number
                // therefore gets a leading space, so sums 8 and 15 give " 08 15".
                for (int k = 0; k < arr.Length; k++)//杀码数据
                {
                    rowdata[5] += " " + arr[k].PadLeft(2, '0');
                }

                int Pc = 0;
                while (Pc < Plancycle)
                {
                    // Uses the same pending rule as the kill-number method. It is reached only
                    // after at least one checked draw, and it also ends the outer loop.
                    if (!((i + Pc) < show_data.Rows.Count))
                    {
                        rowdata[4] = "等开中";
                        Pc++;
                        rowdata[2] = Pc.ToString();
                        int anum = (Convert.ToInt32(str) + Pc) - 1;
                        rowdata[3] = "第" + Pc + "期 - " + anum.ToString() + "期进行中...";
                        add_end = true;
                        break;
                    }

                    bool iswin = false;
                    switch (Planname)
                    {
                        case "前二和值":
                            // Adds the group's balls as integers and compares the text of the
                            // total, so balls 3 and 5 give "8", which matches the part "8".
                            iswin = arr.Contains((Convert.ToInt32(show_data.Rows[i + Pc]["ball_1"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_2"])).ToString());
                            break;
                        case "后二和值":
                            iswin = arr.Contains((Convert.ToInt32(show_data.Rows[i + Pc]["ball_9"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_10"])).ToString());
                            break;
                        case "前三和值":
                            iswin = arr.Contains((Convert.ToInt32(show_data.Rows[i + Pc]["ball_1"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_2"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_3"])).ToString());
                            break;
                        case "后三和值":
                            iswin = arr.Contains((Convert.ToInt32(show_data.Rows[i + Pc]["ball_8"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_9"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_10"])).ToString());
                            break;
                        case "前四和值":
                            iswin = arr.Contains((Convert.ToInt32(show_data.Rows[i + Pc]["ball_1"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_2"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_3"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_4"])).ToString());
                            break;
                        case "后四和值":
                            iswin = arr.Contains((Convert.ToInt32(show_data.Rows[i + Pc]["ball_7"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_8"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_9"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_10"])).ToString());
                            break;
                        case "前五和值":
                            iswin = arr.Contains((Convert.ToInt32(show_data.Rows[i + Pc]["ball_1"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_2"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_3"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_4"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_5"])).ToString());
                            break;
                        case "后五和值":
                            iswin = arr.Contains((Convert.ToInt32(show_data.Rows[i + Pc]["ball_6"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_7"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_8"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_9"]) + Convert.ToInt32(show_data.Rows[i + Pc]["ball_10"])).ToString());
                            break;
                    }
                    // In this method a sum found in the set is 中, so a match settles the plan at
                    // once on that draw.
                    if (iswin)
                    {
                        rowdata[4] = "中";
                        Pc++;
                        rowdata[2] = Pc.ToString();
                        rowdata[3] = "第" + Pc + "期 - " + show_data.Rows[i + Pc - 1]["qishu"].ToString() + "期 - " + show_data.Rows[i + Pc - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_10"].ToString().PadLeft(2, '0');
                        break;
                    }

                    // A sum outside the set is 挂. After Plancycle such draws, the plan ends with
                    // the last draw shown.
                    rowdata[4] = "挂";
                    Pc++;
                    rowdata[2] = Pc.ToString();
                    rowdata[3] = "第" + Pc + "期 - " + show_data.Rows[i + Pc - 1]["qishu"].ToString() + "期 - " + show_data.Rows[i + Pc - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i + Pc - 1]["ball_10"].ToString().PadLeft(2, '0');
                }
                // Moves past every draw this plan used. Plans never share a draw, and the next one
                // starts on the draw after.
                i = (i + Pc);
                al_PlanData.Add(rowdata);
            }
            // Uses the same condition as the kill-number method. A table with a single row yields
            // only this row.
            if (!add_end)
            {
                string[] rowdata_end = new string[6];
                string last_qs = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int next_qs = Convert.ToInt32(last_qs) + 1;
                rowdata_end[0] = next_qs.ToString();//期号
                int endnum_end = next_qs + Plancycle - 1;
                rowdata_end[1] = next_qs.ToString() + " - " + endnum_end.ToString() + "期";
                rowdata_end[2] = "1";
                rowdata_end[3] = "第1期 - " + next_qs.ToString() + "期进行中...";
                rowdata_end[4] = "等开中";

                //根据参数，获取到投注数据最后一期的数据对应哪个值
                int Llxz = 0;
                // Seeds from the last row's ball and the coming issue. Each group size keeps the
                // same sum range as in the first loop.
                switch (Planname)
                {
                    case "前二和值":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);

                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(rowdata_end[0]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 3, 19);
                            Array.Sort(_randomArray);
                            rowdata_end[5] = string.Join(",", _randomArray);
                        }
                        break;
                    case "后二和值":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(rowdata_end[0]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 3, 19);
                            Array.Sort(_randomArray);
                            rowdata_end[5] = string.Join(",", _randomArray);
                        }
                        break;
                    case "前三和值":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(rowdata_end[0]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 6, 27);
                            Array.Sort(_randomArray);
                            rowdata_end[5] = string.Join(",", _randomArray);
                        }
                        break;
                    case "后三和值":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(rowdata_end[0]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 6, 27);
                            Array.Sort(_randomArray);
                            rowdata_end[5] = string.Join(",", _randomArray);
                        }
                        break;
                    case "前四和值":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(rowdata_end[0]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 10, 34);
                            Array.Sort(_randomArray);
                            rowdata_end[5] = string.Join(",", _randomArray);
                        }
                        break;
                    case "后四和值":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(rowdata_end[0]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 10, 34);
                            Array.Sort(_randomArray);
                            rowdata_end[5] = string.Join(",", _randomArray);
                        }
                        break;
                    case "前五和值":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(rowdata_end[0]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 15, 40);
                            Array.Sort(_randomArray);
                            rowdata_end[5] = string.Join(",", _randomArray);
                        }
                        break;
                    case "后五和值":
                        Llxz = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                        {
                            int _seed = Convert.ToInt32(Seeds[Llxz - 1]);
                            _seed = _seed + Convert.ToInt32(rowdata_end[0]);
                            int[] _randomArray = random.GetRandomArray(_seed, DMnum, 15, 40);
                            Array.Sort(_randomArray);
                            rowdata_end[5] = string.Join(",", _randomArray);
                        }
                        break;
                }

                // The set was joined with commas above. It is split and rebuilt here so the final
                // row gets the same space-led, padded form as the other rows.
                string[] _arr = rowdata_end[5].Split(new char[] { ',' });
                // Clears the field first, because it still holds the comma form, which would
                // otherwise stay in front of the rebuilt text.
                rowdata_end[5] = "";
                for (int j = 0; j < _arr.Length; j++)//杀码数据
                {
                    rowdata_end[5] += " " + _arr[j].PadLeft(2, '0');
                }

                // This row is always last and always pending, stage 1 of the coming issue.
                al_PlanData.Add(rowdata_end);
            }

            // Returns the rows in order of their start issue, with at most one pending row, always
            // at the end.
            return al_PlanData;
        }
        #endregion
    }
}
