/*
 * Turns a table of past draws into a chain of back-to-back number plans and grades each one. Both
 * methods first build a candidate plan for every row from row 1 on. The candidate is seeded by the
 * Seeds entry picked by the previous row's balls, plus the row's own period number. They then walk
 * the rows: a plan starting at a row is checked against up to Plancycle draws, ends early on a
 * hit, and the next plan starts right after it. Each plan becomes a six-string record. If the
 * newest draw closed the last plan, a waiting plan for the next period is appended.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using WPF.DazzleUI2;
using WPF.DazzleUI2.Controls;
using PK10.Properties;
using System.Collections;
using System.Data;
using System.Windows.Media.Animation;
using NetworkCommsDotNet;
using System.Windows.Controls;
using System.Linq;
using DotNet.Utilities;
using Wpf.Controls;

namespace PK10
{
    public partial class MainWindow : DazzleWindow
    {
        //(字段类型：玩法名称,DM,挂期,@(每期方案),预测状态,预测结果)
        /// <summary>
        /// ZUX方案数据
        /// </summary>
        /// <returns>string数组的集合</returns>
        private ArrayList ZUX_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Each entry is a string[6]: [0] start period, [1] period range text, [2] how many
            // draws the plan has run, [3] text of the last draw checked, [4] status (中 hit, 挂
            // miss, 等开中 waiting), [5] the plan's numbers zero-padded. Rows are treated as oldest
            // first: the plan for row i is seeded from row i-1, and the next period is the last
            // row's number plus one.
            ArrayList results = new ArrayList();
            // pk_num trails i by one, so the seed always comes from the draw just before the one
            // the plan starts at.
            int pk_num = 0;
            // Indexed like the rows. Slot 0 is never filled because the first row has no earlier
            // draw to seed from, and the grading loop never reads it.
            string[] dataplan = new string[show_data.Rows.Count];
            RandomHelper rh = new RandomHelper();

            // With fewer than two rows this loop and the grading loop do nothing, and only the
            // trailing waiting plan is produced. An empty table makes that block read Rows[-1] and
            // throw.
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                int seed = 0;
                // The column read picks which Seeds entry to use. Front plans use the last ball of
                // their range (ball_2 for two balls, ball_5 for five). Back plans use the first
                // ball of theirs (ball_9 for two, ball_6 for five). A plan name outside these
                // eight leaves seed at 0.
                switch (Planname)
                {
                    case "前二组选":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_2"]);
                        break;
                    case "前三组选":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_3"]);
                        break;
                    case "前四组选":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_4"]);
                        break;
                    case "前五组选":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_5"]);
                        break;
                    case "后二组选":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_9"]);
                        break;
                    case "后三组选":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_8"]);
                        break;
                    case "后四组选":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_7"]);
                        break;
                    case "后五组选":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_6"]);
                        break;
                }
                // Ball values serve as 1-based indexes, so a ball of 4 reads Seeds[3]. Seeds needs
                // an entry for every ball value that occurs, each parsing as an integer. A seed of
                // 0 throws IndexOutOfRangeException.
                int initseed = Convert.ToInt32(Seeds[seed - 1]);
                // Shifts the seed by the period number of the draw the plan starts at, so the same
                // previous ball gives different seeds in different periods: with Seeds[3] = "50"
                // and period 1000, initseed becomes 1050.
                initseed = initseed + Convert.ToInt32(show_data.Rows[i]["qishu"]);
                // Asks for DMnum numbers between 1 and 10. The trailing block repeats this recipe
                // with the next period number, so the pending plan is built the same way a graded
                // plan is.
                int[] num = rh.GetRandomArray(initseed, DMnum, 1, 10);
                // Sorting only fixes the display order; group plans match numbers regardless of
                // order.
                Array.Sort(num);

                // Stored unpadded, e.g. "3,7,9". The grading loop compares these pieces against
                // the ball values' ToString(), so they must stay in that same text form; the
                // zero-padded copy goes only into state[5].
                dataplan[i] = String.Join(",", num);
                pk_num++;
            }

            // start is the row a plan begins at. isLoading records that the last plan ran out of
            // rows before concluding, which suppresses the extra next-period plan below.
            int start = 1; bool isLoading = false;
            while (start < show_data.Rows.Count)
            {
                #region 填写预测状态信息数据
                // A new array per plan is needed because results keeps references; reusing one
                // array would make every entry show the last plan.
                string[] state = new string[6];
                state[0] = show_data.Rows[start]["qishu"].ToString();//开始期号
                string qishu = state[0];
                // The end period is computed rather than read, so it assumes consecutive period
                // numbers: start 1000 with Plancycle 3 gives "1000 - 1002期".
                int endqishu = Convert.ToInt32(qishu) + Plancycle - 1;
                state[1] = qishu + " - " + endqishu.ToString() + "期";//预测期数
                // Only the candidate made for the plan's starting row is used; candidates for rows
                // the plan spans are passed over when start jumps ahead.
                string[] arry = dataplan[start].Split(',');
                state[5] = arry[0].PadLeft(2, '0');
                for (int dm = 1; dm < arry.Length; dm++)
                {
                    state[5] += "," + arry[dm].PadLeft(2, '0');
                }//DM组号预测数值 
                // need_step counts the draws already checked for this plan, so row start +
                // need_step is the next draw to test.
                int need_step = 0;//控制第几期开始
                // Plancycle must be at least 1: with 0 the body never runs, need_step stays 0,
                // start never moves and the while loop does not end. The iterator writes 挂 after
                // each miss, so a plan that uses all Plancycle draws ends as 挂. Both break paths
                // skip the iterator and keep 中 or 等开中.
                for (; need_step < Plancycle; state[4] = "挂")//状态 提供为中/挂
                {
                    // No recorded draw is left for this step, so the plan is marked waiting.
                    // need_step is bumped before start += need_step, so start passes the row count
                    // and this record is always the last one.
                    if (start + need_step >= show_data.Rows.Count)
                    {
                        //正在进行中的方案
                        state[4] = "等开中";
                        need_step++;
                        state[2] = need_step.ToString();//第几期
                        // The pending draw's period is derived arithmetically: start 1000 with two
                        // draws already checked makes need_step 3, giving period 1002.
                        int No_windata = Convert.ToInt32(qishu) + need_step - 1;
                        state[3] = "第" + need_step + "期 - " + No_windata.ToString() + "期进行中...";
                        isLoading = true;
                        break;//退出，因为开始期号没有更新，开出的出新数据还能继续跑下次的方案
                    }
                    // True only when every ball in the plan's positions is among the plan numbers.
                    // For 前三组选 with plan 2,5,8, a draw beginning 8,2,5 hits, while 8,2,6 misses.
                    // An unknown plan name leaves it false, which counts as a miss.
                    bool ismid = false;
                    switch (Planname)
                    {
                        case "前二组选":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_1"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_2"].ToString()));
                            break;
                        case "前三组选":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_1"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_2"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_3"].ToString()));
                            break;
                        case "前四组选":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_1"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_2"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_3"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_4"].ToString()));
                            break;
                        case "前五组选":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_1"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_2"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_3"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_4"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_5"].ToString()));
                            break;
                        case "后二组选":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_9"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_10"].ToString()));
                            break;
                        case "后三组选":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_8"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_9"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_10"].ToString()));
                            break;
                        case "后四组选":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_7"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_8"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_9"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_10"].ToString()));
                            break;
                        case "后五组选":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_6"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_7"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_8"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_9"].ToString()) && arry.Contains(show_data.Rows[start + need_step]["ball_10"].ToString()));
                            break;
                    }

                    // On a hit the draw is counted and state[3] records its period and all ten
                    // balls padded to two digits. The break then keeps 中 as the status and ends
                    // the plan at this draw, so the next plan starts on the following row.
                    if (ismid) { state[4] = "中"; need_step++; state[2] = need_step.ToString(); state[3] = "第" + need_step + "期 - " + show_data.Rows[start + need_step - 1]["qishu"].ToString() + "期 - " +
                        show_data.Rows[start + need_step - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_2"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_4"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_6"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_8"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_10"].ToString().PadLeft(2, '0'); break; }// << 已经中+加1个中期退出

                    // A miss still counts the draw and records it in state[3], so after the last
                    // allowed draw state[3] shows that final miss.
                    need_step++;
                    state[2] = need_step.ToString();//第几期
                    state[3] = "第" + need_step + "期 - " + show_data.Rows[start + need_step - 1]["qishu"].ToString() + "期 - " +
                        show_data.Rows[start + need_step - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_2"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_4"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_6"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_8"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_10"].ToString().PadLeft(2, '0');//预测过程
                }
                #endregion
                //重置start到该中
                start += need_step;
                // start has already moved past every row this plan checked, e.g. from 1 to 4 after
                // three draws, so plans never overlap.
                results.Add(state);
            }

            // Reached when the last plan ended with a hit or miss on the newest row, so no plan is
            // pending. A new plan starts at the period after the last row and waits for its first
            // draw.
            if (!isLoading)
            {
                #region 填写最新一期的预测状态信息
                string[] state = new string[6];
                // Seeded like the first loop, but from the newest row and the next period number,
                // exactly what that loop would compute for a row holding the coming draw.
                string qishu = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int NewNo = Convert.ToInt32(qishu) + 1;
                state[0] = NewNo.ToString();//开始期号
                int endqishu = NewNo + Plancycle - 1;
                state[1] = NewNo.ToString() + " - " + endqishu.ToString() + "期";//预测期数
                state[2] = "1";//第几期
                state[3] = "第1" + "期 - " + NewNo.ToString() + "期" + "进行中...";
                state[4] = "等开中";
                //获取种子号
                int seed = 0;
                switch (Planname)
                {
                    case "前二组选":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                        break;
                    case "前三组选":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                        break;
                    case "前四组选":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                        break;
                    case "前五组选":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                        break;
                    case "后二组选":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                        break;
                    case "后三组选":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                        break;
                    case "后四组选":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                        break;
                    case "后五组选":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                        break;
                }
                // Same 1-based lookup into Seeds as above, with the same failure when seed is 0.
                int initseed = Convert.ToInt32(Seeds[seed - 1]);
                initseed = initseed + Convert.ToInt32(state[0]);
                int[] num = rh.GetRandomArray(initseed, DMnum, 1, 10);
                Array.Sort(num);
                // Padded directly because this plan is not graded, so no unpadded copy is kept.
                state[5] = num[0].ToString().PadLeft(2, '0');//预测数值
                for (int dm = 1; dm < num.Length; dm++)
                {
                    state[5] += "," + num[dm].ToString().PadLeft(2, '0');
                }
                results.Add(state);
                #endregion
            }
            // Records are in draw order, oldest plan first, with at most one waiting plan, and it
            // is always last.
            return results;
        }
        /// <summary>
        /// DSH方案数据
        /// </summary>
        /// <returns>string数组的集合</returns>
        private ArrayList DSH_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Records have the same six-string layout as in ZUX_Plan_Data. The plan, however, is a
            // list of ordered picks such as "03 07,05 01": numbers inside a pick are
            // space-separated and picks are comma-separated.
            ArrayList results = new ArrayList();
            // Trails i by one as in ZUX_Plan_Data, so seeds come from the previous draw.
            int pk_num = 0;
            string[] dataplan = new string[show_data.Rows.Count];
            RandomHelper rh = new RandomHelper();

            //生成方案
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                int seed = 0;
                // The seed is the product of the plan's balls in the previous draw: balls 3 and 7
                // give 21 and read Seeds[20], so Seeds must cover the largest product that occurs.
                // A plan name outside these four leaves seed 0, and the lookup then throws.
                switch (Planname)
                {
                    case "前二单式":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_1"].ToString()) * Convert.ToInt32(show_data.Rows[pk_num]["ball_2"].ToString());
                        break;
                    case "后二单式":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_9"].ToString()) * Convert.ToInt32(show_data.Rows[pk_num]["ball_10"].ToString());
                        break;
                    case "前三单式":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_1"].ToString()) * Convert.ToInt32(show_data.Rows[pk_num]["ball_2"].ToString()) * Convert.ToInt32(show_data.Rows[pk_num]["ball_3"].ToString());
                        break;
                    case "后三单式":
                        seed = Convert.ToInt32(show_data.Rows[pk_num]["ball_8"].ToString()) * Convert.ToInt32(show_data.Rows[pk_num]["ball_9"].ToString()) * Convert.ToInt32(show_data.Rows[pk_num]["ball_10"].ToString());
                        break;
                }
                int initseed = Convert.ToInt32(Seeds[seed - 1]);
                initseed = initseed + Convert.ToInt32(show_data.Rows[i]["qishu"]);
                // Two-ball plans pick DMnum indexes into 90 ordered pairs; three-ball plans pick
                // into 720 ordered triples. The bounds passed match the last index of each matrix.
                if (Planname == "前二单式" || Planname == "后二单式")
                {
                    //seed
                    int[] num = rh.GetRandomArray(initseed, DMnum, 0, 89);
                    Array.Sort(num);
                    // Rebuilt for every row with identical content: every ordered pair of distinct
                    // numbers 1 to 10, first number outer. Index 0 is "01 02", index 8 is "01 10",
                    // index 9 is "02 01".
                    string[] matrix = new string[90];
                    int j = 0;
                    for (int a = 1; a < 11; a++)
                    {
                        for (int b = 1; b < 11; b++)
                        {
                            // Skipping equal numbers leaves 10 × 9 = 90 entries, which exactly
                            // fills the array.
                            if (a == b) { continue; }
                            // The two-digit padding and single space must match the string built
                            // from the draw in the grading switch; otherwise no pick could ever
                            // hit.
                            matrix[j] = a.ToString().PadLeft(2, '0') + " " + b.ToString().PadLeft(2, '0');
                            j++;
                        }
                    }
                    // Because the indexes were sorted, picks appear in matrix order, so picks
                    // starting with "01" come first.
                    string str = matrix[num[0]];
                    for (int dm = 1; dm < num.Length; dm++)
                    {
                        str += "," + matrix[num[dm]];
                    }
                    dataplan[i] = str.Trim();
                }
                else
                {
                    //seed
                    int[] num = rh.GetRandomArray(initseed, DMnum, 0, 719);
                    Array.Sort(num);
                    //dm
                    string[] matrix = new string[720];
                    int j = 0;
                    for (int a = 1; a < 11; a++)
                    {
                        for (int b = 1; b < 11; b++)
                        {
                            for (int c = 1; c < 11; c++)
                            {
                                // Ordered triples of distinct numbers give 10 × 9 × 8 = 720
                                // entries. Index 0 is "01 02 03", index 1 is "01 02 04", index 8
                                // is "01 03 02".
                                if (a == b || a == c || b == c) { continue; }
                                matrix[j] = a.ToString().PadLeft(2, '0') + " " + b.ToString().PadLeft(2, '0') + " " + c.ToString().PadLeft(2, '0');
                                j++;
                            }
                        }
                    }
                    // Picks are joined in sorted index order, the same way as for pairs.
                    string str = matrix[num[0]];
                    for (int dm = 1; dm < num.Length; dm++)
                    {
                        str += "," + matrix[num[dm]];
                    }
                    dataplan[i] = str.Trim();
                }
                // Advances the seed row together with i.
                pk_num++;
            }

            // Same roles as in ZUX_Plan_Data: start is the plan's first row, and isLoading
            // suppresses the trailing plan.
            int start = 1; bool isLoading = false;
            while (start < show_data.Rows.Count)
            {
                #region 填写预测状态信息数据
                string[] state = new string[6];
                state[0] = show_data.Rows[start]["qishu"].ToString();//开始期号
                string qishu = state[0];
                int endqishu = Convert.ToInt32(qishu) + Plancycle - 1;
                state[1] = qishu + " - " + endqishu.ToString() + "期";//预测期数
                // Unlike ZUX_Plan_Data, the stored text is already padded and is shown as is.
                state[5] = dataplan[start];//预测数值
                // Splitting on commas yields whole picks like "03 07", so Contains below tests a
                // full pick, not single numbers.
                string[] arry = dataplan[start].Split(',');
                int need_step = 0;//控制第几期开始
                // Same loop rules as in ZUX_Plan_Data: Plancycle must be at least 1, the iterator
                // sets 挂 after each miss, and both breaks keep 中 or 等开中.
                for (; need_step < Plancycle; state[4] = "挂")//状态 提供为中/挂
                {
                    // Out of draws: the plan waits, and start will pass the row count so this
                    // record is last.
                    if (start + need_step >= show_data.Rows.Count)
                    {
                        state[4] = "等开中";
                        need_step++;
                        state[2] = need_step.ToString();//第几期
                        int No_windata = Convert.ToInt32(qishu) + need_step - 1;
                        state[3] = "第" + need_step + "期 - " + No_windata.ToString() + "期进行中...";
                        isLoading = true;
                        break;
                    }
                    bool ismid = false;
                    // A hit needs the exact pick in drawn order. With pick "03 07", a draw with
                    // ball_1 3 and ball_2 7 hits, but 7 then 3 does not. Balls are padded the same
                    // way as the matrix entries.
                    switch (Planname)
                    {
                        case "前二单式":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_1"].ToString().PadLeft(2, '0') + " " + show_data.Rows[start + need_step]["ball_2"].ToString().PadLeft(2, '0')));
                            break;
                        case "后二单式":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_9"].ToString().PadLeft(2, '0') + " " + show_data.Rows[start + need_step]["ball_10"].ToString().PadLeft(2, '0')));
                            break;
                        case "前三单式":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_1"].ToString().PadLeft(2, '0') + " " + show_data.Rows[start + need_step]["ball_2"].ToString().PadLeft(2, '0') + " " + show_data.Rows[start + need_step]["ball_3"].ToString().PadLeft(2, '0')));
                            break;
                        case "后三单式":
                            ismid = (arry.Contains(show_data.Rows[start + need_step]["ball_8"].ToString().PadLeft(2, '0') + " " + show_data.Rows[start + need_step]["ball_9"].ToString().PadLeft(2, '0') + " " + show_data.Rows[start + need_step]["ball_10"].ToString().PadLeft(2, '0')));
                            break;
                    }

                    // A hit records the draw and breaks, keeping 中 and ending the plan at this
                    // draw.
                    if (ismid) { state[4] = "中"; need_step++; state[2] = need_step.ToString(); state[3] = "第" + need_step + "期 - " + show_data.Rows[start + need_step - 1]["qishu"].ToString() + "期 - " +
                        show_data.Rows[start + need_step - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_2"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_4"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_6"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_8"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_10"].ToString().PadLeft(2, '0'); break; }// << 已经中+加1个中期退出

                    // A miss counts the draw and records it, as in ZUX_Plan_Data.
                    need_step++;
                    state[2] = need_step.ToString();//第几期
                    state[3] = "第" + need_step + "期 - " + show_data.Rows[start + need_step - 1]["qishu"].ToString() + "期 - " +
                        show_data.Rows[start + need_step - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_2"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_4"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_6"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_8"].ToString().PadLeft(2, '0') + "," +
                        show_data.Rows[start + need_step - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[start + need_step - 1]["ball_10"].ToString().PadLeft(2, '0');
                }
                #endregion
                //重置start到该中
                start += need_step;
                // start has jumped past the rows this plan checked.
                results.Add(state);
            }

            // As in ZUX_Plan_Data, a plan for the next period is appended only when no plan is
            // pending.
            if (!isLoading)
            {
                #region 填写最新一期的预测状态信息
                string[] state = new string[6];
                string qishu = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int NewNo = Convert.ToInt32(qishu) + 1;
                state[0] = NewNo.ToString();//开始期号
                int endqishu = NewNo + Plancycle - 1;
                state[1] = NewNo.ToString() + " - " + endqishu.ToString() + "期";//预测期数
                state[2] = "1";//第几期
                state[3] = "第1" + "期 - " + NewNo.ToString() + "期" + "进行中...";
                state[4] = "等开中";
                //获取种子号
                int seed = 0;
                // Seed from the newest row's ball product, with the same Seeds lookup as the first
                // loop.
                switch (Planname)
                {
                    case "前二单式":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"].ToString()) *
                            Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"].ToString());
                        break;
                    case "后二单式":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"].ToString()) *
                            Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"].ToString());
                        break;
                    case "前三单式":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"].ToString()) *
                            Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"].ToString()) *
                            Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"].ToString());
                        break;
                    case "后三单式":
                        seed = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"].ToString()) *
                            Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"].ToString()) *
                            Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"].ToString());
                        break;
                }
                int initseed = Convert.ToInt32(Seeds[seed - 1]);
                // Adds the next period number, matching the first loop's recipe for a starting
                // draw.
                initseed = initseed + Convert.ToInt32(state[0]);
                // Same matrix lookups as the first loop, applied to the next period.
                if (Planname == "前二单式" || Planname == "后二单式")
                {
                    //seed
                    int[] num = rh.GetRandomArray(initseed, DMnum, 0, 89);
                    Array.Sort(num);
                    string[] matrix = new string[90];
                    int j = 0;
                    for (int a = 1; a < 11; a++)
                    {
                        for (int b = 1; b < 11; b++)
                        {
                            if (a == b) { continue; }
                            matrix[j] = a.ToString().PadLeft(2, '0') + " " + b.ToString().PadLeft(2, '0');
                            j++;
                        }
                    }
                    string str = matrix[num[0]];
                    for (int dm = 1; dm < num.Length; dm++)
                    {
                        str += "," + matrix[num[dm]];
                    }
                    state[5] = str.Trim();//预测数值               
                }
                else
                {
                    // Triple index range as in the first loop.
                    int[] num = rh.GetRandomArray(initseed, DMnum, 0, 719);
                    Array.Sort(num);
                    //dm
                    string[] matrix = new string[720];
                    int j = 0;
                    for (int a = 1; a < 11; a++)
                    {
                        for (int b = 1; b < 11; b++)
                        {
                            for (int c = 1; c < 11; c++)
                            {
                                if (a == b || a == c || b == c) { continue; }
                                matrix[j] = a.ToString().PadLeft(2, '0') + " " + b.ToString().PadLeft(2, '0') + " " + c.ToString().PadLeft(2, '0');
                                j++;
                            }
                        }
                    }
                    string str = matrix[num[0]];
                    for (int dm = 1; dm < num.Length; dm++)
                    {
                        str += "," + matrix[num[dm]];
                    }
                    // Padded picks stored directly, as for graded plans.
                    state[5] = str.Trim();//预测数值
                }
                results.Add(state);
                #endregion
            }
            // Records are oldest first, with at most one waiting plan at the end.
            return results;
        }

      

    }
}
