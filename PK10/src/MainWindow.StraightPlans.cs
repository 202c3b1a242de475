/*
 * Builds a list of betting plans for one of four straight-pick bets (first two, last two, first
 * three or last three positions) from a DataTable of past draws, where each row has a period
 * number "qishu" and ten ball columns. ZHX_Plan_Data first works out a sorted number set for each
 * bet position of every row after the first. Each set is seeded by a seed-table entry, chosen by
 * the previous draw's ball at that position, plus the row's period number. It then walks the rows
 * as a series of plans and checks each plan against at most Plancycle following draws. Each plan
 * is marked hit (中), missed (挂) or pending (等开中). If every plan is settled inside the table, a
 * pending plan for the next undrawn period is appended, so the returned list always ends with a
 * pending row.
 */
using WPF.DazzleUI2.Controls;
using System;
using System.Collections;
using System.Linq;
using System.Data;
using System.Windows.Markup;
using System.Windows;

namespace PK10
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// Returns an ArrayList of string[6] rows: [0] start period, [1] period range, [2] number
        /// of draws checked, [3] detail text, [4] status, [5] plan numbers with positions joined by
        /// " - ". Rows must be in ascending period order, with qishu integers rising by one per
        /// row, because end periods and the next period are computed by adding to a qishu. Seeds is
        /// indexed by ball value minus one, so every ball value used must be from 1 to
        /// Seeds.Length.
        /// </summary>
        private ArrayList ZHX_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            ArrayList scheme_data = new ArrayList();
            // Num is always i - 1, so each pass reads the balls of the row just before the row
            // whose plan is being built.
            int Num = 0;
            // Indexed as [row, position - 1]. Row 0 is never filled because its plan would need an
            // earlier draw, and only the columns for the chosen bet get values.
            string[,] Plan_Numbers = new string[show_data.Rows.Count, 10];
            DotNet.Utilities.RandomHelper rndseeds = new DotNet.Utilities.RandomHelper();
            // Starting at 1 guarantees that row i - 1 exists. With zero or one rows this loop does
            // nothing.
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                // Convert.ToInt32 throws if a ball cell is DBNull or not numeric, so every row
                // needs all ten balls filled.
                int MC_ball_1 = Convert.ToInt32(show_data.Rows[Num]["ball_1"]);
                int MC_ball_2 = Convert.ToInt32(show_data.Rows[Num]["ball_2"]);
                int MC_ball_3 = Convert.ToInt32(show_data.Rows[Num]["ball_3"]);
                int MC_ball_4 = Convert.ToInt32(show_data.Rows[Num]["ball_4"]);
                int MC_ball_5 = Convert.ToInt32(show_data.Rows[Num]["ball_5"]);
                int MC_ball_6 = Convert.ToInt32(show_data.Rows[Num]["ball_6"]);
                int MC_ball_7 = Convert.ToInt32(show_data.Rows[Num]["ball_7"]);
                int MC_ball_8 = Convert.ToInt32(show_data.Rows[Num]["ball_8"]);
                int MC_ball_9 = Convert.ToInt32(show_data.Rows[Num]["ball_9"]);
                int MC_ball_10 = Convert.ToInt32(show_data.Rows[Num]["ball_10"]);
                int _sn;
                int[] _temp;
                // Each bet position gets its own seed: the seed-table entry picked by the previous
                // draw's ball at that same position, plus this row's period number. Example:
                // previous ball_1 = 4, Seeds[3] = "12" and qishu 700 give _sn = 712.
                switch (Planname)
                {
                    case "前二直选":
                        _sn = Convert.ToInt32(Seeds[MC_ball_1 - 1]);
                        _sn += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                        // Requests DMnum numbers from the helper, passing 1 and 10 as bounds.
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        // Sorting keeps the stored text ascending, so picks 7 and 3 are stored as
                        // "3,7".
                        Array.Sort(_temp);
                        Plan_Numbers[i, 0] = String.Join(",", _temp);


                        _sn = Convert.ToInt32(Seeds[MC_ball_2 - 1]);
                        _sn += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        Plan_Numbers[i, 1] = String.Join(",", _temp);

                        break;
                    // The last-two bet uses positions 9 and 10, stored in columns 8 and 9, so in
                    // all four bets the column index is the position minus one.
                    case "后二直选":
                        _sn = Convert.ToInt32(Seeds[MC_ball_9 - 1]);
                        _sn += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        Plan_Numbers[i, 8] = String.Join(",", _temp);

                        _sn = Convert.ToInt32(Seeds[MC_ball_10 - 1]);
                        _sn += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);

                        Array.Sort(_temp);

                        Plan_Numbers[i, 9] = String.Join(",", _temp);
                        break;
                    // The three-position bets follow the same rule with a third seed and column.
                    case "前三直选":
                        _sn = Convert.ToInt32(Seeds[MC_ball_1 - 1]);
                        _sn += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        Plan_Numbers[i, 0] = String.Join(",", _temp);

                        _sn = Convert.ToInt32(Seeds[MC_ball_2 - 1]);
                        _sn += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        Plan_Numbers[i, 1] = String.Join(",", _temp);

                        _sn = Convert.ToInt32(Seeds[MC_ball_3 - 1]);
                        _sn += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        Plan_Numbers[i, 2] = String.Join(",", _temp);
                        break;
                    case "后三直选":
                        _sn = Convert.ToInt32(Seeds[MC_ball_8 - 1]);
                        _sn += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        Plan_Numbers[i, 7] = String.Join(",", _temp);

                        _sn = Convert.ToInt32(Seeds[MC_ball_9 - 1]);
                        _sn += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        Plan_Numbers[i, 8] = String.Join(",", _temp);

                        _sn = Convert.ToInt32(Seeds[MC_ball_10 - 1]);
                        _sn += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        Plan_Numbers[i, 9] = String.Join(",", _temp);
                        break;
                }
                // Keeps Num at i - 1 for the next pass.
                Num++;
            }

            int _ball;
            // Becomes true once the final plan runs past the last row. It decides below whether a
            // separate next-period plan still has to be appended.
            bool is127 = false;
            _ball = 1;
            // Each pass builds one plan starting at row _ball. The plan covers rows from _ball
            // until a hit or Plancycle rows, and the next plan starts at the row right after.
            while (_ball < show_data.Rows.Count)
            {
                string[] str = new string[6];
                str[0] = show_data.Rows[_ball]["qishu"].ToString();
                string Start_No = str[0];
                // Example: start 700 with Plancycle 3 gives "700 - 702期".
                int End_No = Convert.ToInt32(Start_No) + Plancycle - 1;
                str[1] = Start_No + " - " + End_No.ToString() + "期";
                // Plan_ball holds the split, unpadded strings for each position, indexed like the
                // Plan_Numbers columns. The match check below compares against these, while the
                // padded copies go only into str[5].
                string[][] Plan_ball = new string[10][];


                //获取方案号码
                switch (Planname)
                {
                    // Produces str[5] like "03,07 - 01,09": every number is padded to two digits
                    // and positions are separated by " - ". A two-digit value such as "10" stays
                    // as it is.
                    case "前二直选":
                        Plan_ball[0] = Plan_Numbers[_ball, 0].Split(',');
                        str[5] = Plan_ball[0][0].ToString().PadLeft(2, '0');
                        for (int k1 = 1; k1 < Plan_ball[0].Length; k1++)
                        {
                            str[5] += "," + Plan_ball[0][k1].ToString().PadLeft(2, '0');
                        }
                        str[5] += " - ";
                        Plan_ball[1] = Plan_Numbers[_ball, 1].Split(',');
                        str[5] += Plan_ball[1][0].ToString().PadLeft(2, '0');
                        for (int k2 = 1; k2 < Plan_ball[1].Length; k2++)
                        {
                            str[5] += "," + Plan_ball[1][k2].ToString().PadLeft(2, '0');
                        }
                        break;
                    case "后二直选":
                        Plan_ball[8] = Plan_Numbers[_ball, 8].Split(',');
                        str[5] = Plan_ball[8][0].ToString().PadLeft(2, '0');
                        for (int k1 = 1; k1 < Plan_ball[8].Length; k1++)
                        {
                            str[5] += "," + Plan_ball[8][k1].ToString().PadLeft(2, '0');
                        }
                        str[5] += " - ";
                        Plan_ball[9] = Plan_Numbers[_ball, 9].Split(',');
                        str[5] += Plan_ball[9][0].ToString().PadLeft(2, '0');
                        for (int k1 = 1; k1 < Plan_ball[9].Length; k1++)
                        {
                            str[5] += "," + Plan_ball[9][k1].ToString().PadLeft(2, '0');
                        }
                        break;
                    case "前三直选":
                        Plan_ball[0] = Plan_Numbers[_ball, 0].Split(',');
                        str[5] = Plan_ball[0][0].ToString().PadLeft(2, '0');
                        for (int k1 = 1; k1 < Plan_ball[0].Length; k1++)
                        {
                            str[5] += "," + Plan_ball[0][k1].ToString().PadLeft(2, '0');
                        }
                        str[5] += " - ";
                        Plan_ball[1] = Plan_Numbers[_ball, 1].Split(',');
                        str[5] += Plan_ball[1][0].ToString().PadLeft(2, '0');
                        for (int k2 = 1; k2 < Plan_ball[1].Length; k2++)
                        {
                            str[5] += "," + Plan_ball[1][k2].ToString().PadLeft(2, '0');
                        }
                        str[5] += " - ";
                        Plan_ball[2] = Plan_Numbers[_ball, 2].Split(',');
                        str[5] += Plan_ball[2][0].ToString().PadLeft(2, '0');
                        for (int k3 = 1; k3 < Plan_ball[2].Length; k3++)
                        {
                            str[5] += "," + Plan_ball[2][k3].ToString().PadLeft(2, '0');
                        }
                        break;
                    case "后三直选":
                        Plan_ball[7] = Plan_Numbers[_ball, 7].Split(',');
                        str[5] = Plan_ball[7][0].ToString().PadLeft(2, '0');
                        for (int k1 = 1; k1 < Plan_ball[7].Length; k1++)
                        {
                            str[5] += "," + Plan_ball[7][k1].ToString().PadLeft(2, '0');
                        }
                        str[5] += " - ";
                        Plan_ball[8] = Plan_Numbers[_ball, 8].Split(',');
                        str[5] += Plan_ball[8][0].ToString().PadLeft(2, '0');
                        for (int k1 = 1; k1 < Plan_ball[8].Length; k1++)
                        {
                            str[5] += "," + Plan_ball[8][k1].ToString().PadLeft(2, '0');
                        }
                        str[5] += " - ";
                        Plan_ball[9] = Plan_Numbers[_ball, 9].Split(',');
                        str[5] += Plan_ball[9][0].ToString().PadLeft(2, '0');
                        for (int k1 = 1; k1 < Plan_ball[9].Length; k1++)
                        {
                            str[5] += "," + Plan_ball[9][k1].ToString().PadLeft(2, '0');
                        }
                        break;
                }



                // _day counts how many draws of this plan have been checked; it is the offset from
                // _ball.
                int _day = 0;
                while (_day < Plancycle)
                {
                    // The row for this draw does not exist yet, so the plan is pending. The
                    // branch breaks at once, leaving str[2] and str[3] naming the draw awaited.
                    // Example: start 700 with Plancycle 3 and 700 missed gives "第2期 - 701期进行中...".
                    if (_ball + _day >= show_data.Rows.Count)
                    {
                        str[4] = "等开中";
                        _day = _day + 1;
                        str[2] = (_day).ToString();
                        int dd = Convert.ToInt32(Start_No) + _day - 1;
                        str[3] = "第" + (_day).ToString() + "期 - " + dd.ToString() + "期进行中...";
                        // Never reset to false. Only the last plan can reach this branch, because
                        // _ball then moves past the end of the table.
                        is127 = true;
                        break;

                    }
                    else
                    {
                        bool is1 = false;
                        // Contains is LINQ's Enumerable.Contains on string arrays. It compares the
                        // draw cell's text exactly with the unpadded plan numbers, so "3" matches
                        // "3" but would not match "03". A hit needs every position of the bet to
                        // match.
                        switch (Planname)
                        {
                            case "前二直选":
                                // This conditional expression gives the same result as && over the
                                // two positions.
                                is1 = Plan_ball[0].Contains(show_data.Rows[_ball + _day]["ball_1"].ToString()) ? Plan_ball[1].Contains(show_data.Rows[_ball + _day]["ball_2"].ToString()) : false;
                                break;
                            case "后二直选":
                                is1 = Plan_ball[8].Contains(show_data.Rows[_ball + _day]["ball_9"].ToString()) ? Plan_ball[9].Contains(show_data.Rows[_ball + _day]["ball_10"].ToString()) : false;
                                break;
                            case "前三直选":
                                is1 = Plan_ball[0].Contains(show_data.Rows[_ball + _day]["ball_1"].ToString()) && Plan_ball[1].Contains(show_data.Rows[_ball + _day]["ball_2"].ToString()) && Plan_ball[2].Contains(show_data.Rows[_ball + _day]["ball_3"].ToString());
                                break;
                            case "后三直选":
                                is1 = Plan_ball[7].Contains(show_data.Rows[_ball + _day]["ball_8"].ToString()) && Plan_ball[8].Contains(show_data.Rows[_ball + _day]["ball_9"].ToString()) && Plan_ball[9].Contains(show_data.Rows[_ball + _day]["ball_10"].ToString());
                                break;
                        }
                        // On a hit, _day is incremented to count this draw, and break ends the
                        // plan early so the next plan starts at the following row.
                        if (is1 == true)
                        {
                            str[4] = "中";
                            _day = _day + 1;
                            str[2] = (_day).ToString();

                            // Row _ball + _day - 1 is the draw just checked, because _day has
                            // already been incremented. The text gives its place in the cycle, its
                            // period and all ten balls padded, such as "第2期 - 701期 - 03,...".
                            str[3] = "第" + (_day).ToString() + "期 - " + show_data.Rows[_ball + _day - 1]["qishu"].ToString().ToString() + "期 - " + show_data.Rows[_ball + _day - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_10"].ToString().PadLeft(2, '0');
                            break;
                        }
                        else
                        {
                            // A miss writes the same detail and the loop continues. If all
                            // Plancycle draws miss, the last draw's text stays and the status
                            // remains 挂.
                            str[4] = "挂";
                            _day = _day + 1;
                            str[2] = (_day).ToString();
                            str[3] = "第" + (_day).ToString() + "期 - " + show_data.Rows[_ball + _day - 1]["qishu"].ToString().ToString() + "期 - " + show_data.Rows[_ball + _day - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[_ball + _day - 1]["ball_10"].ToString().PadLeft(2, '0');
                        }
                    }
                }

                // Moves to the first row this plan did not use. Example: with Plancycle 3 and a
                // hit on the second draw, _ball goes from 1 to 3. Plancycle must be at least 1,
                // because with zero or less _day stays 0 and _ball never advances.
                _ball = _ball + _day;
                // str is added after the inner loop, so each row carries its final status.
                scheme_data.Add(str);

            }

            // Every plan was settled inside the table, so a pending plan for the period after the
            // last row is added. An empty table fails at Rows[Count - 1], so at least one row is
            // required.
            if (is127 == false)
            {
                string[] str = new string[6];
                string qq = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                // The next period is the last qishu plus one, e.g. 709 gives 710.
                int w = Convert.ToInt32(qq) + 1;
                str[0] = (w).ToString();

                int e = w + Plancycle - 1;
                str[1] = (w).ToString() + " - " + e.ToString() + "期";
                str[2] = "1";
                // None of this plan's draws has happened yet, so it reports the first draw of its
                // cycle.
                str[3] = "第1期 - " + (w).ToString() + "期进行中...";
                str[4] = "等开中";
                // Uses the same seeding rule as the first loop. The last row is the previous draw
                // for period w, so its balls pick the seed-table entries and w is added to them.
                int MC_ball_1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]);
                int MC_ball_2 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                int MC_ball_3 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                int MC_ball_4 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                int MC_ball_5 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                int MC_ball_6 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                int MC_ball_7 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                int MC_ball_8 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                int MC_ball_9 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                int MC_ball_10 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"]);
                int _sn;
                int[] _temp;
                switch (Planname)
                {
                    case "前二直选":
                        _sn = Convert.ToInt32(Seeds[MC_ball_1 - 1]);
                        // str[0] holds w as text, so the addend is the same period number the
                        // first loop would have used for this row.
                        _sn += Convert.ToInt32(str[0]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        // These numbers are not stored in Plan_Numbers, so they are padded and
                        // joined straight from the sorted int array, giving the same format as
                        // str[5] above.
                        str[5] = _temp[0].ToString().PadLeft(2, '0');
                        for (int k1 = 1; k1 < _temp.Length; k1++)
                        {
                            str[5] += "," + _temp[k1].ToString().PadLeft(2, '0');
                        }
                        _sn = Convert.ToInt32(Seeds[MC_ball_2 - 1]);
                        _sn += Convert.ToInt32(str[0]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        str[5] += " - ";
                        str[5] += _temp[0].ToString().PadLeft(2, '0');
                        for (int k2 = 1; k2 < _temp.Length; k2++)
                        {
                            str[5] += "," + _temp[k2].ToString().PadLeft(2, '0');
                        }
                        break;
                    case "后二直选":
                        _sn = Convert.ToInt32(Seeds[MC_ball_9 - 1]);
                        _sn += Convert.ToInt32(str[0]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        str[5] = _temp[0].ToString().PadLeft(2, '0');
                        for (int k1 = 1; k1 < _temp.Length; k1++)
                        {
                            str[5] += "," + _temp[k1].ToString().PadLeft(2, '0');
                        }
                        _sn = Convert.ToInt32(Seeds[MC_ball_10 - 1]);
                        _sn += Convert.ToInt32(str[0]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        str[5] += " - ";
                        str[5] += _temp[0].ToString().PadLeft(2, '0');
                        for (int k2 = 1; k2 < _temp.Length; k2++)
                        {
                            str[5] += "," + _temp[k2].ToString().PadLeft(2, '0');
                        }
                        break;
                    // The three-position bets add a third group after another " - ", e.g. "01,04 -
                    // 02,08 - 05,06".
                    case "前三直选":
                        _sn = Convert.ToInt32(Seeds[MC_ball_1 - 1]);
                        _sn += Convert.ToInt32(str[0]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        str[5] =_temp[0].ToString().PadLeft(2, '0');
                        for (int k1 = 1; k1 < _temp.Length; k1++)
                        {
                            str[5] += "," + _temp[k1].ToString().PadLeft(2, '0');
                        }
                        _sn = Convert.ToInt32(Seeds[MC_ball_2 - 1]);
                        _sn += Convert.ToInt32(str[0]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        str[5] += " - ";
                        str[5] += _temp[0].ToString().PadLeft(2, '0');
                        for (int k2 = 1; k2 < _temp.Length; k2++)
                        {
                            str[5] += "," + _temp[k2].ToString().PadLeft(2, '0');
                        }
                        _sn = Convert.ToInt32(Seeds[MC_ball_3 - 1]);
                        _sn += Convert.ToInt32(str[0]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        str[5] += " - ";
                        str[5] += _temp[0].ToString().PadLeft(2, '0');
                        for (int k3= 1; k3 < _temp.Length; k3++)
                        {
                            str[5] += "," + _temp[k3].ToString().PadLeft(2, '0');
                        }
                        break;
                    case "后三直选":
                        _sn = Convert.ToInt32(Seeds[MC_ball_8 - 1]);
                        _sn += Convert.ToInt32(str[0]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        str[5] = _temp[0].ToString().PadLeft(2, '0');
                        for (int k1 = 1; k1 < _temp.Length; k1++)
                        {
                            str[5] += "," + _temp[k1].ToString().PadLeft(2, '0');
                        }
                        _sn = Convert.ToInt32(Seeds[MC_ball_9 - 1]);
                        _sn += Convert.ToInt32(str[0]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        str[5] += " - ";
                        str[5] += _temp[0].ToString().PadLeft(2, '0');
                        for (int k2 = 1; k2 < _temp.Length; k2++)
                        {
                            str[5] += "," + _temp[k2].ToString().PadLeft(2, '0');
                        }
                        _sn = Convert.ToInt32(Seeds[MC_ball_10 - 1]);
                        _sn += Convert.ToInt32(str[0]);
                        _temp = rndseeds.GetRandomArray(_sn, DMnum, 1, 10);
                        Array.Sort(_temp);
                        str[5] += " - ";
                        str[5] += _temp[0].ToString().PadLeft(2, '0');
                        for (int k3 = 1; k3 < _temp.Length; k3++)
                        {
                            str[5] += "," + _temp[k3].ToString().PadLeft(2, '0');
                        }
                        break;
                }

                // Appended last, so the pending next-period plan is always the final entry.
                scheme_data.Add(str);
            }
            // Rows are in plan order, oldest first, each being a string[6] as described above.
            return scheme_data;
        }
    }
}
