/*
 * Builds forecast plan lists for one draw position from a table of past draws, where each row
 * holds a qishu and the ten columns ball_1 to ball_10. Each method first derives, for every row
 * after the first, a predicted set from three inputs: the previous row's ball at that position,
 * the Seeds table and the row's qishu, passed through RandomHelper.GetRandomArray. It then walks
 * the rows in plans of up to Plancycle draws, each using the set stored for its first row. It
 * records whether the position's remainder by 3, 4 or 5, or its change from the previous draw,
 * landed in that set. Plans are six-string arrays collected in order, and when the data ends
 * without a running plan, one waiting plan for the next qishu is appended.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Net.Sockets;
using System.Windows.Controls;
using System.Media;
using System.Collections;
using System.IO.Ports;  //串口通信
using DotNet.Utilities;
using WPF.DazzleUI2.Controls;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;

using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Array = System.Array;

namespace PK10
{
    public partial class MainWindow : DazzleWindow
    {
        //整合 012 LU 圈3以内/外 折线规则
        private ArrayList LU012_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Returns an ArrayList of string[6] plans: [0] first qishu, [1] planned qishu range,
            // [2] how many draws the plan has used, [3] description of the deciding draw, [4]
            // status 中, 挂 or 等开中, [5] the comma-joined predicted remainders. Needs at least one
            // row in show_data, since the closing step reads the last row, and Seeds must hold an
            // integer string at index v - 1 for every ball value v that appears.
            ArrayList mlist = new ArrayList();
            //-------------------------------
            string ball = "";
            // Only these ten plan names set ball; any other Planname leaves it as the empty
            // string, so callers must pass one of them.
            switch (Planname)
            {
                case "冠军012路":
                    ball = "ball_1";
                    break;
                case "亚军012路":
                    ball = "ball_2";
                    break;
                case "季军012路":
                    ball = "ball_3";
                    break;
                case "第四名012路":
                    ball = "ball_4";
                    break;
                case "第五名012路":
                    ball = "ball_5";
                    break;
                case "第六名012路":
                    ball = "ball_6";
                    break;
                case "第七名012路":
                    ball = "ball_7";
                    break;
                case "第八名012路":
                    ball = "ball_8";
                    break;
                case "第九名012路":
                    ball = "ball_9";
                    break;
                case "第十名012路":
                    ball = "ball_10";
                    break;
            }

            // N trails R by one, so the set stored for row R is seeded from the previous draw's
            // ball at this position; row 0 gets no set and mb_ball[0] stays null.
            int N = 0;
            string[] mb_ball = new string[show_data.Rows.Count];
            //生成每期的蒙单3码
            RandomHelper rh = new RandomHelper();
            for (int R = 1; R < show_data.Rows.Count; R++)
            {
                // The ball value picks the Seeds entry, e.g. a previous ball of 4 reads Seeds[3];
                // that entry plus row R's qishu forms the mask passed to GetRandomArray.
                int seed = Convert.ToInt32(show_data.Rows[N][ball]);
                int seedmask = Convert.ToInt32(Seeds[seed - 1]);
                seedmask = seedmask + Convert.ToInt32(show_data.Rows[R]["qishu"]);
                // The bounds 0 and 2 are the possible remainders of a value divided by 3; sorting
                // keeps plan[5] in ascending order.
                int[] mb = rh.GetRandomArray(seedmask, DMnum, 0, 2);
                Array.Sort(mb);
                // Both this join and the later Split use plain int formatting, so the membership
                // test compares strings such as "1" with "1".
                mb_ball[R] = string.Join(",", mb);
                N++;
            }

            //生成整体预算
            int r = 1;
            // Plans start at row 1 because row 0 has no predicted set; haveplan records whether
            // some plan ran past the last row.
            bool haveplan = false;
            // Each pass builds one plan starting at row r, then moves r past every draw that plan
            // examined, so plans never overlap and only the sets stored at plan start rows are
            // ever read.
            while (r < show_data.Rows.Count)
            {
                DataRow row = show_data.Rows[r];
                string[] plan = new string[6];
                plan[0] = row["qishu"].ToString();

                string start_cycle = plan[0];
                // The end qishu is computed by adding to the start, so the range assumes
                // consecutive qishu numbers; e.g. start 1001 with Plancycle 5 gives "1001 -
                // 1005期".
                int end_cycle_num = Convert.ToInt32(start_cycle) + Plancycle - 1;
                plan[1] = start_cycle + " - " + end_cycle_num + "期";
                // The set for row r stays fixed for every draw this plan checks.
                plan[5] = mb_ball[r];
                string[] mbs = mb_ball[r].Split(',');

                // d counts draws already checked for this plan; r only advances when d ends
                // positive, which holds whenever Plancycle is at least 1.
                int d = 0;
                for (; d < Plancycle; d++)
                {
                    // Running out of rows marks the plan as still waiting and bumps d to the
                    // ordinal of the next, undrawn attempt. Example: start 1001, rows for 1001 and
                    // 1002 checked and missed, d becomes 3, giving "第3期 - 1003期进行中...".
                    if ((r + d) >= show_data.Rows.Count)
                    {
                        plan[4] = "等开中";
                        d = d + 1;
                        plan[2] = d.ToString();
                        int wait_end = Convert.ToInt32(start_cycle) + d - 1;
                        plan[3] = "第" + d + "期 - " + wait_end + "期进行中...";
                        haveplan = true;
                        break;
                    }
                    else
                    {
                        //开始排出1-2 012 规律
                        if (mbs.Contains(((Convert.ToInt32(show_data.Rows[r + d][ball])) % 3).ToString()))
                        {
                            // A hit takes the ball at this position modulo 3, e.g. 7 gives 1, and
                            // succeeds when that digit is in the set; d is bumped so it counts the
                            // hitting draw and r later skips past it.
                            plan[4] = "中";
                            d = d + 1;
                            plan[2] = d.ToString();
                            // The description shows the attempt number, the deciding draw's qishu
                            // and all ten balls padded to two digits, e.g. "第2期 - 1002期 -
                            // 03,07,...".
                            plan[3] = "第" + (d) + "期 - " + show_data.Rows[r + d - 1]["qishu"].ToString() + "期 - " + show_data.Rows[r + d - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_10"].ToString().PadLeft(2, '0');
                            break;
                        }
                        else
                        {
                            // A miss only overwrites the status and description; the for loop's
                            // own increment moves d on, so after Plancycle misses the plan ends as
                            // 挂 with d equal to Plancycle.
                            plan[4] = "挂";
                            plan[2] = (d + 1).ToString();
                            plan[3] = "第" + (d + 1) + "期 - " + show_data.Rows[r + d]["qishu"].ToString() + "期 - " + show_data.Rows[r + d]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_10"].ToString().PadLeft(2, '0');
                        }
                    }
                }
                //---------------------------
                r = r + d;//跳过已经匹配的期数计算 i 的值
                // Each plan is added in the state its last checked draw left. When rows ran out it
                // holds 等开中, and r is then past the final row, which ends the loop.
                mlist.Add(plan);
            }

            //如果整体方案没有进行中的系列则自动补充 进行中行
            if (haveplan == false)
            {
                // When the last plan finished exactly on the final row, a fresh waiting plan is
                // appended for the qishu after the last one.
                string[] plan = new string[6];
                string startcycle = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int show_cycle = Convert.ToInt32(startcycle) + 1;
                plan[0] = show_cycle.ToString();
                int end_cycle_num = show_cycle + Plancycle - 1;
                plan[1] = show_cycle.ToString() + " - " + end_cycle_num.ToString() + "期";
                plan[2] = "1";
                plan[3] = "第1期 - " + show_cycle.ToString() + "期进行中...";
                plan[4] = "等开中";
                //-----------------------------------
                int seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1][ball]);
                int seedmask = Convert.ToInt32(Seeds[seed - 1]);
                seedmask = seedmask + Convert.ToInt32(plan[0]);
                int[] mb = rh.GetRandomArray(seedmask, DMnum, 0, 2);
                Array.Sort(mb);
                plan[5] = string.Join(",", mb);
                //---------------------------------
                mlist.Add(plan);
            }
            // With a single row the per-row loops are skipped and the result holds only the
            // appended waiting plan.
            return mlist;
        }

        //整合YUS 余数 圈3以内/外 折线规则
        private ArrayList YUS_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Same plan layout and preconditions as LU012_Plan_Data, but the tested value is the
            // ball at this position modulo 4 or modulo 5, chosen by whether Planname names 除4 or
            // 除5.
            ArrayList mlist = new ArrayList();
            //-------------------------------
            string ball = "";
            // Twenty names map onto the ten ball columns; the divisor is not stored here but
            // re-derived from Planname in each later switch.
            switch (Planname)
            {
                case "冠军除4余数": ball = "ball_1"; break;
                case "亚军除4余数": ball = "ball_2"; break;
                case "季军除4余数": ball = "ball_3"; break;
                case "第四名除4余数": ball = "ball_4"; break;
                case "第五名除4余数": ball = "ball_5"; break;
                case "第六名除4余数": ball = "ball_6"; break;
                case "第七名除4余数": ball = "ball_7"; break;
                case "第八名除4余数": ball = "ball_8"; break;
                case "第九名除4余数": ball = "ball_9"; break;
                case "第十名除4余数": ball = "ball_10"; break;
                case "冠军除5余数": ball = "ball_1"; break;
                case "亚军除5余数": ball = "ball_2"; break;
                case "季军除5余数": ball = "ball_3"; break;
                case "第四名除5余数": ball = "ball_4"; break;
                case "第五名除5余数": ball = "ball_5"; break;
                case "第六名除5余数": ball = "ball_6"; break;
                case "第七名除5余数": ball = "ball_7"; break;
                case "第八名除5余数": ball = "ball_8"; break;
                case "第九名除5余数": ball = "ball_9"; break;
                case "第十名除5余数": ball = "ball_10"; break;
            }

            int N = 0;
            string[] mb_ball = new string[show_data.Rows.Count];
            //生成每期的蒙单3码
            RandomHelper rh = new RandomHelper();
            for (int R = 1; R < show_data.Rows.Count; R++)
            {
                // As in LU012_Plan_Data, N trails R by one, so row R's set is seeded by the
                // previous draw's ball and row R's qishu.
                int seed = Convert.ToInt32(show_data.Rows[N][ball]);
                int seedmask = Convert.ToInt32(Seeds[seed - 1]);
                seedmask = seedmask + Convert.ToInt32(show_data.Rows[R]["qishu"]);
                // Bounds 0 to 3 are the remainders of division by 4, and 0 to 4 those of division
                // by 5.
                switch (Planname)
                {
                    case "冠军除4余数": case "亚军除4余数": case "季军除4余数": case "第四名除4余数": case "第五名除4余数":
                    case "第六名除4余数": case "第七名除4余数": case "第八名除4余数": case "第九名除4余数": case "第十名除4余数":
                        int[] mb = rh.GetRandomArray(seedmask, DMnum, 0, 3);
                        Array.Sort(mb);
                        mb_ball[R] = string.Join(",", mb);
                        break;
                    case "冠军除5余数": case "亚军除5余数": case "季军除5余数": case "第四名除5余数": case "第五名除5余数":
                    case "第六名除5余数": case "第七名除5余数": case "第八名除5余数": case "第九名除5余数": case "第十名除5余数":
                        int[] mbb = rh.GetRandomArray(seedmask, DMnum, 0, 4);
                        Array.Sort(mbb);
                        mb_ball[R] = string.Join(",", mbb);
                        break;
                }
                N++;
            }

            //生成整体预算
            int r = 1;
            bool haveplan = false;
            while (r < show_data.Rows.Count)
            {
                DataRow row = show_data.Rows[r];
                string[] plan = new string[6];
                plan[0] = row["qishu"].ToString();

                string start_cycle = plan[0];
                int end_cycle_num = Convert.ToInt32(start_cycle) + Plancycle - 1;
                plan[1] = start_cycle + " - " + end_cycle_num + "期";
                plan[5] = mb_ball[r];
                // The set for row r is split once and reused for every draw this plan checks.
                string[] mbs = mb_ball[r].Split(',');

                int d = 0;
                // Here d is advanced inside each hit or miss branch rather than by a loop header,
                // so after any check plan[2] and plan[3] both refer to row r + d - 1.
                while (d < Plancycle)
                {
                    if ((r + d) >= show_data.Rows.Count)
                    {
                        plan[4] = "等开中";
                        d = d + 1;
                        plan[2] = d.ToString();
                        int wait_end = Convert.ToInt32(start_cycle) + d - 1;
                        plan[3] = "第" + d + "期 - " + wait_end + "期进行中...";
                        haveplan = true;
                        break;
                    }
                    else
                    {
                        // Example: ball 7 gives remainder 3 for a 除4 plan and 2 for a 除5 plan; the
                        // plan hits when that digit is in plan[5].
                        switch (Planname)
                        {
                            case "冠军除4余数": case "亚军除4余数": case "季军除4余数": case "第四名除4余数": case "第五名除4余数":
                            case "第六名除4余数": case "第七名除4余数": case "第八名除4余数": case "第九名除4余数": case "第十名除4余数":
                                //开始排出1-2 012 规律
                                if (mbs.Contains(((Convert.ToInt32(show_data.Rows[r + d][ball])) % 4).ToString()))
                                {
                                    plan[4] = "中";
                                    d = d + 1;
                                    plan[2] = d.ToString();
                                    plan[3] = "第" + (d) + "期 - " + show_data.Rows[r + d - 1]["qishu"].ToString() + "期 - " + show_data.Rows[r + d - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_10"].ToString().PadLeft(2, '0');
                                }
                                else
                                {
                                    // A miss also advances d, so after Plancycle misses d equals
                                    // Plancycle and the while condition ends the plan as 挂.
                                    plan[4] = "挂";
                                    d = d + 1;
                                    plan[2] = d.ToString();
                                    plan[3] = "第" + (d) + "期 - " + show_data.Rows[r + d - 1]["qishu"].ToString() + "期 - " + show_data.Rows[r + d - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_10"].ToString().PadLeft(2, '0');
                                }
                                break;
                            case "冠军除5余数": case "亚军除5余数": case "季军除5余数": case "第四名除5余数": case "第五名除5余数":
                            case "第六名除5余数": case "第七名除5余数": case "第八名除5余数": case "第九名除5余数": case "第十名除5余数":
                                //开始排出1-3 的规律
                                if (mbs.Contains(((Convert.ToInt32(show_data.Rows[r + d][ball])) % 5).ToString()))
                                {
                                    plan[4] = "中";
                                    d = d + 1;
                                    plan[2] = d.ToString();
                                    plan[3] = "第" + (d) + "期 - " + show_data.Rows[r + d - 1]["qishu"].ToString() + "期 - " + show_data.Rows[r + d - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_10"].ToString().PadLeft(2, '0');
                                }
                                else
                                {
                                    plan[4] = "挂";
                                    d = d + 1;
                                    plan[2] = d.ToString();
                                    plan[3] = "第" + (d) + "期 - " + show_data.Rows[r + d - 1]["qishu"].ToString() + "期 - " + show_data.Rows[r + d - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_10"].ToString().PadLeft(2, '0');
                                }
                                break;
                        }
                        // The break inside the switch only leaves the switch, so this check is
                        // what stops the while loop on a hit.
                        if (plan[4] == "中")
                        {
                            break;
                        }
                    }
                }
                //---------------------------
                r = r + d;//跳过已经匹配的期数计算 i 的值
                // r has moved by d, the number of draws this plan examined, as in LU012_Plan_Data.
                mlist.Add(plan);
            }

            //如果整体方案没有进行中的系列则自动补充 进行中行
            if (haveplan == false)
            {
                // Fallback waiting plan, built as in LU012_Plan_Data but drawing its set with the
                // 除4 or 除5 bounds chosen from Planname.
                string[] plan = new string[6];
                string startcycle = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int show_cycle = Convert.ToInt32(startcycle) + 1;
                plan[0] = show_cycle.ToString();
                int end_cycle_num = show_cycle + Plancycle - 1;
                plan[1] = show_cycle.ToString() + " - " + end_cycle_num.ToString() + "期";
                plan[2] = "1";
                plan[3] = "第1期 - " + show_cycle.ToString() + "期进行中...";
                plan[4] = "等开中";
                //-----------------------------------
                int seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1][ball]);
                int seedmask = Convert.ToInt32(Seeds[seed - 1]);
                seedmask = seedmask + Convert.ToInt32(plan[0]);
                switch (Planname)
                {
                    case "冠军除4余数": case "亚军除4余数": case "季军除4余数": case "第四名除4余数": case "第五名除4余数":
                    case "第六名除4余数": case "第七名除4余数": case "第八名除4余数": case "第九名除4余数": case "第十名除4余数":
                        int[] mb = rh.GetRandomArray(seedmask, DMnum, 0, 3);
                        Array.Sort(mb);
                        plan[5] = string.Join(",", mb);
                        break;
                    case "冠军除5余数": case "亚军除5余数": case "季军除5余数": case "第四名除5余数": case "第五名除5余数":
                    case "第六名除5余数": case "第七名除5余数": case "第八名除5余数": case "第九名除5余数": case "第十名除5余数":
                        int[] mbb = rh.GetRandomArray(seedmask, DMnum, 0, 4);
                        Array.Sort(mbb);
                        plan[5] = string.Join(",", mbb);
                        break;
                }
                //---------------------------------
                mlist.Add(plan);

            }
            return mlist;
        }

        //整合振幅 余数 圈3以内/外 折线规则
        private ArrayList ZF_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Same plan layout as LU012_Plan_Data, but the tested value is the absolute change of
            // this position's ball from the previous draw. Planname must be one of the ten 振幅
            // names; any other name leaves seed at 0, and Seeds[seed - 1] then throws
            // IndexOutOfRangeException.
            ArrayList mlist = new ArrayList();
            //-------------------------------
            int N = 0;
            string[] mb_ball = new string[show_data.Rows.Count];
            //生成每期的蒙单3码
            RandomHelper rh = new RandomHelper();
            for (int R = 1; R < show_data.Rows.Count; R++)
            {
                // The column is chosen per row inside this loop instead of once up front; N again
                // trails R by one.
                int seed = 0;
                switch (Planname)
                {
                    case "冠军振幅": seed = Convert.ToInt32(show_data.Rows[N]["ball_1"]); break;
                    case "亚军振幅": seed = Convert.ToInt32(show_data.Rows[N]["ball_2"]); break;
                    case "季军振幅": seed = Convert.ToInt32(show_data.Rows[N]["ball_3"]); break;
                    case "第四名振幅": seed = Convert.ToInt32(show_data.Rows[N]["ball_4"]); break;
                    case "第五名振幅": seed = Convert.ToInt32(show_data.Rows[N]["ball_5"]); break;
                    case "第六名振幅": seed = Convert.ToInt32(show_data.Rows[N]["ball_6"]); break;
                    case "第七名振幅": seed = Convert.ToInt32(show_data.Rows[N]["ball_7"]); break;
                    case "第八名振幅": seed = Convert.ToInt32(show_data.Rows[N]["ball_8"]); break;
                    case "第九名振幅": seed = Convert.ToInt32(show_data.Rows[N]["ball_9"]); break;
                    case "第十名振幅": seed = Convert.ToInt32(show_data.Rows[N]["ball_10"]); break;
                }

                int seedmask = Convert.ToInt32(Seeds[seed - 1]);
                seedmask = seedmask + Convert.ToInt32(show_data.Rows[R]["qishu"]);
                // Bounds 0 and 9 are passed here, wider than in the remainder plans, because the
                // tested value is a difference between two ball values rather than a remainder.
                int[] mb = rh.GetRandomArray(seedmask, DMnum, 0, 9);
                Array.Sort(mb);
                mb_ball[R] = string.Join(",", mb);
                N++;
            }

            //生成整体预算
            int r = 1;
            bool haveplan = false;
            while (r < show_data.Rows.Count)
            {
                DataRow row = show_data.Rows[r];
                string[] plan = new string[6];
                plan[0] = row["qishu"].ToString();

                string start_cycle = plan[0];
                int end_cycle_num = Convert.ToInt32(start_cycle) + Plancycle - 1;
                plan[1] = start_cycle + " - " + end_cycle_num.ToString() + "期";
                string[] mbs = mb_ball[r].Split(',');

                plan[5] = mb_ball[r];//计划包牌

                int d = 0;
                for (; d < Plancycle; d++)
                {
                    // The waiting case matches LU012_Plan_Data: d is bumped to the next undrawn
                    // attempt and haveplan is set.
                    if ((r + d) >= show_data.Rows.Count)
                    {
                        plan[4] = "等开中";
                        d = d + 1;
                        plan[2] = d.ToString();
                        int wait_end = Convert.ToInt32(start_cycle) + d - 1;
                        plan[3] = "第" + d + "期 - " + wait_end + "期进行中...";
                        haveplan = true;
                        break;
                    }
                    else
                    {
                        //中挂提示计算开始
                        bool ok = false;
                        int zf = 0;
                        switch (Planname)
                        {
                            case "冠军振幅":
                                zf = Convert.ToInt32(show_data.Rows[r + d]["ball_1"].ToString()) - Convert.ToInt32(show_data.Rows[r + d - 1]["ball_1"].ToString());
                                zf = Math.Abs(zf);
                                ok = mbs.Contains(zf.ToString());
                                break;
                            case "亚军振幅":
                                zf = Convert.ToInt32(show_data.Rows[r + d]["ball_2"].ToString()) - Convert.ToInt32(show_data.Rows[r + d - 1]["ball_2"].ToString());
                                zf = Math.Abs(zf);
                                ok = mbs.Contains(zf.ToString());
                                break;
                            case "季军振幅":
                                zf = Convert.ToInt32(show_data.Rows[r + d]["ball_3"].ToString()) - Convert.ToInt32(show_data.Rows[r + d - 1]["ball_3"].ToString());
                                zf = Math.Abs(zf);
                                ok = mbs.Contains(zf.ToString());
                                break;
                            case "第四名振幅":
                                zf = Convert.ToInt32(show_data.Rows[r + d]["ball_4"].ToString()) - Convert.ToInt32(show_data.Rows[r + d - 1]["ball_4"].ToString());
                                zf = Math.Abs(zf);
                                ok = mbs.Contains(zf.ToString());
                                break;
                            case "第五名振幅":
                                zf = Convert.ToInt32(show_data.Rows[r + d]["ball_5"].ToString()) - Convert.ToInt32(show_data.Rows[r + d - 1]["ball_5"].ToString());
                                zf = Math.Abs(zf);
                                ok = mbs.Contains(zf.ToString());
                                break;
                            case "第六名振幅":
                                zf = Convert.ToInt32(show_data.Rows[r + d]["ball_6"].ToString()) - Convert.ToInt32(show_data.Rows[r + d - 1]["ball_6"].ToString());
                                zf = Math.Abs(zf);
                                ok = mbs.Contains(zf.ToString());
                                break;
                            case "第七名振幅":
                                zf = Convert.ToInt32(show_data.Rows[r + d]["ball_7"].ToString()) - Convert.ToInt32(show_data.Rows[r + d - 1]["ball_7"].ToString());
                                zf = Math.Abs(zf);
                                ok = mbs.Contains(zf.ToString());
                                break;
                            case "第八名振幅":
                                zf = Convert.ToInt32(show_data.Rows[r + d]["ball_8"].ToString()) - Convert.ToInt32(show_data.Rows[r + d - 1]["ball_8"].ToString());
                                zf = Math.Abs(zf);
                                ok = mbs.Contains(zf.ToString());
                                break;
                            case "第九名振幅":
                                zf = Convert.ToInt32(show_data.Rows[r + d]["ball_9"].ToString()) - Convert.ToInt32(show_data.Rows[r + d - 1]["ball_9"].ToString());
                                zf = Math.Abs(zf);
                                ok = mbs.Contains(zf.ToString());
                                break;
                            case "第十名振幅":
                                zf = Convert.ToInt32(show_data.Rows[r + d]["ball_10"].ToString()) - Convert.ToInt32(show_data.Rows[r + d - 1]["ball_10"].ToString());
                                zf = Math.Abs(zf);
                                ok = mbs.Contains(zf.ToString());
                                break;
                        }
                        // On a miss the for loop's increment moves d on, so plan[2] shows d + 1
                        // for the draw just checked; after Plancycle misses the plan ends as 挂.
                        if (ok == false)
                        {
                            //是否是中的提示
                            plan[4] = "挂";
                            plan[2] = (d + 1).ToString();//计划进行标记
                            plan[3] = "第" + (d + 1) + "期 - " + show_data.Rows[r + d]["qishu"].ToString() + "期 - " + show_data.Rows[r + d]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d]["ball_10"].ToString().PadLeft(2, '0');
                        }
                        else
                        {
                            // On a hit d is bumped before breaking, so it counts the hitting draw
                            // and r skips past it.
                            d = d + 1;
                            plan[4] = "中";
                            plan[2] = d.ToString();
                            plan[3] = "第" + (d) + "期 - " + show_data.Rows[r + d - 1]["qishu"].ToString() + "期 - " + show_data.Rows[r + d - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[r + d - 1]["ball_10"].ToString().PadLeft(2, '0');
                            break;
                        }
                        //中挂提示计算结束
                    }
                }
                //---------------------------
                r = r + d;//跳过已经匹配的期数计算 i 的值
                // Plans are appended in row order; r has advanced past every draw this plan
                // examined.
                mlist.Add(plan);
                //------------------------------
            }

            //如果整体方案没有进行中的系列则自动补充 进行中行
            if (haveplan == false)
            {
                // Fallback waiting plan for the qishu after the last row, seeded from the last
                // row's ball at this position as in the per-row loop.
                string[] plan = new string[6];
                string startcycle = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int show_cycle = Convert.ToInt32(startcycle) + 1;
                plan[0] = show_cycle.ToString();
                int end_cycle_num = show_cycle + Plancycle - 1;
                plan[1] = show_cycle.ToString() + " - " + end_cycle_num.ToString() + "期";
                plan[2] = "1";
                plan[3] = "第1期 - " + show_cycle.ToString() + "期进行中...";
                plan[4] = "等开中";
                int seed = 0;
                switch (Planname)
                {
                    case "冠军振幅": seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]); break;
                    case "亚军振幅": seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]); break;
                    case "季军振幅": seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]); break;
                    case "第四名振幅": seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]); break;
                    case "第五名振幅": seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]); break;
                    case "第六名振幅": seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]); break;
                    case "第七名振幅": seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]); break;
                    case "第八名振幅": seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]); break;
                    case "第九名振幅": seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]); break;
                    case "第十名振幅": seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"]); break;
                }

                // As in the per-row loop, the chosen ball indexes Seeds at seed - 1 and the
                // forecast qishu is added to form the mask.
                int seedmask = Convert.ToInt32(Seeds[seed - 1]);
                seedmask = seedmask + Convert.ToInt32(plan[0]);
                int[] mb = rh.GetRandomArray(seedmask, DMnum, 0, 9);
                Array.Sort(mb);
                plan[5] = string.Join(",", mb);
                //---------------------------------
                mlist.Add(plan);

            }
            // In every method the list ends with exactly one 等开中 plan, since only the last plan
            // can run out of rows and the fallback is added only when none did.
            return mlist;
        }
    }
}
