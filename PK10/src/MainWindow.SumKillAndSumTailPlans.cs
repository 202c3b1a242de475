/*
 * Turns a table of past draws, treated as ordered oldest first, into rows of a betting-plan report
 * for one group of positions. HZSM_Plan_Data works on the sum of the group and HWDM_Plan_Data on
 * that sum's last digit, and both run the same three steps. First each draw gets a number set from
 * RandomHelper, fed with a value from the draw before it plus its own draw number. Then plans are
 * laid end to end: each starts at the next unused draw and uses that draw's set for up to
 * Plancycle draws, ending as 中, 挂 or 等开中. Last, unless a plan is still open, one more pending plan
 * is added for the draw after the newest row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Net.Sockets;
using System.Collections;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Windows.Threading;
using System.Web;
using DatabaseClient;
using System.Windows.Controls.Primitives;
using WPF.DazzleUI2.Controls;
using NetworkCommsDotNet;
using DotNet.Utilities;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// Returns one string[6] per plan: [0] start draw, [1] draw range text, [2] how many draws
        /// the plan ran, [3] text of the deciding or latest draw, [4] status, [5] the excluded sums
        /// as space-led two-digit numbers such as " 05 11 17". Planname must be one of the eight
        /// cases below; any other name leaves p1 at 0, so Seeds[p1 - 1] throws. Seeds is indexed by
        /// ball value minus one and must hold integer strings. An empty table throws when the final
        /// block reads Rows[-1]; a one-row table yields only the next-draw plan.
        /// </summary>
        private ArrayList HZSM_Plan_Data(DataTable show_data,string Planname,int DMnum,int Plancycle,string[] Seeds)
        {
            ArrayList array = new ArrayList();
            int id = 0;
            // Seeditem[i] holds the sorted, comma-joined set for the plan that starts at row i;
            // index 0 is never filled, because a set needs a draw before it.
            string[] Seeditem = new string[show_data.Rows.Count];
            // One RandomHelper serves both the per-row sets and the final next-draw plan.
            RandomHelper rd = new RandomHelper();
            // Row i gets its set from row id, which trails i by one, so a draw's set depends only
            // on the previous draw's balls and on the draw's own number, never on the draw's own
            // result.
            for(int i= 1; i< show_data.Rows.Count; i++)
            {
                int p1 = 0;
                // The position read is the group's inner edge: ball_2 for the first two positions,
                // ball_9 for the last two, down to ball_5 and ball_6 for the five-position groups.
                switch (Planname)
                {
                    case "前二和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_2"]);
                        break;
                    case "后二和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_9"]);
                        break;
                    case "前三和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_3"]);
                        break;
                    case "后三和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_8"]);
                        break;
                    case "前四和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_4"]);
                        break;
                    case "后四和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_7"]);
                        break;
                    case "前五和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_5"]);
                        break;
                    case "后五和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_6"]);
                        break;
                }
                // p2 joins the seed picked by that ball value with the draw number; e.g. a
                // previous ball_2 of 4, Seeds[3] = "17" and draw 1000 give p2 = 1017, which goes
                // to GetRandomArray with DMnum and a bound pair.
                int p2 = Convert.ToInt32(Seeds[p1 - 1]);
                p2 += Convert.ToInt32(show_data.Rows[i]["qishu"]);
                
                
                // The bound pair grows with group size: 3 and 19 for two positions, 6 and 27 for
                // three, 10 and 34 for four, 15 and 40 for five, shared by front and back groups
                // of one size. Sorting before joining keeps the stored text in ascending order.
                switch(Planname)
                {
                    case "前二和值杀码":
                        int[] widgs = rd.GetRandomArray(p2, DMnum, 3,19);
                        Array.Sort(widgs);
                        Seeditem[i] = String.Join(",", widgs);

                        break;
                    case "后二和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 3, 19);
                        Array.Sort(widgs);
                        Seeditem[i] = String.Join(",", widgs);
                        break;
                    case "前三和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 6, 27);
                        Array.Sort(widgs);
                        Seeditem[i] = String.Join(",", widgs);
                        break;
                    case "后三和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 6, 27);
                        Array.Sort(widgs);
                        Seeditem[i] = String.Join(",", widgs);
                        break;
                    case "前四和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 10, 34);
                        Array.Sort(widgs);
                        Seeditem[i] = String.Join(",", widgs);
                        break;
                    case "后四和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 10, 34);
                        Array.Sort(widgs);
                        Seeditem[i] = String.Join(",", widgs);
                        break;
                    case "前五和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 15, 40);
                        Array.Sort(widgs);
                        Seeditem[i] = String.Join(",", widgs);
                        break;
                    case "后五和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 15, 40);
                        Array.Sort(widgs);
                        Seeditem[i] = String.Join(",", widgs);
                        break;
                }
                
                id++;
            }
            // i1 is the row where the current plan starts; it jumps by the number of draws each
            // plan used, so plans never overlap. PlanNullZT records whether some plan ran past the
            // newest row.
            int i1 = 1;
            bool PlanNullZT = false;
            while (i1<show_data.Rows.Count)
            {
                string[] Item = new string[6];
                Item[0] = show_data.Rows[i1]["qishu"].ToString();
                string s1 = Item[0];
                // The end number is the start plus Plancycle - 1, e.g. start 1000 with Plancycle 3
                // gives "1000 - 1002期"; it matches the table only when draw numbers run
                // consecutively.
                int e1 = Convert.ToInt32(s1) + Plancycle-1;
                Item[1] = s1 +" - "+ e1.ToString() +"期";
                
                // Split yields unpadded numbers, the same form sum.ToString() produces, so the
                // Contains calls below compare like with like.
                string[] Seeds_item1= Seeditem[i1].Split(',');
                
                // Item[5] starts null and concatenating null acts as an empty string, so the
                // result reads like " 05 11 17" with a leading space.
                for (int t = 0; t < Seeds_item1.Length; t++)
                {
                    Item[5] = Item[5]+ " " + Seeds_item1[t].PadLeft(2,'0');
                }
                // i2 is declared outside the for so that its value afterwards tells how many rows
                // this plan consumed.
                int i2 = 0;
                for (; i2 < Plancycle; i2++)
                {
                    // A row index past the end of the table means the plan is still waiting on a
                    // draw that is not yet in the data.
                    if (i1 + i2 < show_data.Rows.Count)
                    {
                        bool wins = false;
                        // Each case sums the group's balls in row i1 + i2 (front groups from
                        // ball_1 upward, back groups down to ball_10) and asks whether that sum is
                        // one of the plan's numbers.
                        switch (Planname)
                        {
                            case "前二和值杀码":
                                wins = Seeds_item1.Contains((Convert.ToInt32(show_data.Rows[i1 + i2]["ball_1"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_2"])).ToString());
                                break;
                            case "后二和值杀码":
                                wins = Seeds_item1.Contains((Convert.ToInt32(show_data.Rows[i1 + i2]["ball_9"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_10"])).ToString());
                                break;
                            case "前三和值杀码":
                                wins = Seeds_item1.Contains((Convert.ToInt32(show_data.Rows[i1 + i2]["ball_1"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_2"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_3"])).ToString());
                                break;
                            case "后三和值杀码":
                                wins = Seeds_item1.Contains((Convert.ToInt32(show_data.Rows[i1 + i2]["ball_8"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_9"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_10"])).ToString());
                                break;
                            case "前四和值杀码":
                                wins = Seeds_item1.Contains((Convert.ToInt32(show_data.Rows[i1 + i2]["ball_1"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_2"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_3"])+ Convert.ToInt32(show_data.Rows[i1 + i2]["ball_4"])).ToString());
                                break;
                            case "后四和值杀码":
                                wins = Seeds_item1.Contains((Convert.ToInt32(show_data.Rows[i1 + i2]["ball_7"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_8"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_9"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_10"])).ToString());
                                break;
                            case "前五和值杀码":
                                wins = Seeds_item1.Contains((Convert.ToInt32(show_data.Rows[i1 + i2]["ball_1"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_2"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_3"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_4"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_5"])).ToString());
                                break;
                            case "后五和值杀码":
                                wins = Seeds_item1.Contains((Convert.ToInt32(show_data.Rows[i1 + i2]["ball_6"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_7"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_8"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_9"]) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_10"])).ToString());
                                break;
                        }
                        // The set lists sums to exclude, so the plan succeeds when the sum is
                        // absent: balls 3 and 9 give 12, a hit unless "12" is in the set. On a hit
                        // i2 is bumped before the break, so Item[2] is 1-based, the row used
                        // becomes i1 + i2 - 1, and i1 later skips past the deciding row.
                        if (!wins)
                        {
                            Item[4] = "中";
                            i2++;
                            Item[2] = (i2).ToString();
                            Item[3] = "第" + (i2) + "期 - " + show_data.Rows[i1 + i2-1]["qishu"].ToString() + "期 - " + show_data.Rows[i1 + i2-1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2-1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2-1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2-1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2-1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2-1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2-1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2-1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2-1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2-1]["ball_10"].ToString().PadLeft(2, '0');
                            break;
                        }
                        
                    }
                    else
                    {
                        // Reached only after at least one missed draw, since the while condition
                        // guarantees row i1 exists. The expected draw number is the start plus the
                        // bumped i2 minus one, e.g. start 1000 with one miss gives Item[2] "2" and
                        // draw 1001. i1 then passes the end of the table and the while stops.
                        Item[4] = "等开中";
                        PlanNullZT = true;
                        i2++;
                        Item[2] = (i2).ToString();
                        int s2 = Convert.ToInt32(s1) + i2-1;
                        Item[3] = "第" + (i2) + "期 - " + s2.ToString() + "期进行中...";
                        break;
                    }
                    // Miss path: these fields are rewritten on every missed draw, so after
                    // Plancycle misses they describe the last draw of the cycle with status 挂 and
                    // i2 equals Plancycle.
                    Item[2] = (i2+1).ToString();
                    Item[3] = "第" + (i2+1) + "期 - "+ show_data.Rows[i1+i2]["qishu"].ToString() +"期 - "+ show_data.Rows[i1 + i2]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_10"].ToString().PadLeft(2, '0');
                    Item[4] = "挂";
                }
                // Advance by the draws used: a hit on the second draw moves i1 by 2, a full run of
                // misses by Plancycle.
                i1 += i2;
                array.Add(Item);
            }
            // An open plan already covers the next draw, so a new plan is added only when every
            // plan was settled.
            if(!PlanNullZT)
            {
                string[] Item = new string[6];
                // The newest draw is taken from the last row, which relies on the table being
                // sorted oldest first.
                string s1 = show_data.Rows[show_data.Rows.Count-1]["qishu"].ToString();
                int e1 = Convert.ToInt32(s1) + 1;
                Item[0] = e1.ToString();
                int f1 = e1 + Plancycle - 1;
                Item[1] = e1.ToString() + " - " + f1.ToString() + "期";
                
                Item[2] = "1";
                Item[3] = "第1期 - " + e1.ToString() + "期进行中...";
                Item[4] = "等开中";

                // Same seed selection as the first loop, with the newest row as the previous draw
                // and e1 as the draw number, so this plan gets the inputs that loop would use for
                // draw e1 once it is added as the next row.
                int p1 = 0;
                switch (Planname)
                {
                    case "前二和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                        break;
                    case "后二和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                        break;
                    case "前三和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                        break;
                    case "后三和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                        break;
                    case "前四和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                        break;
                    case "后四和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                        break;
                    case "前五和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                        break;
                    case "后五和值杀码":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                        break;
                }
                int p2 = Convert.ToInt32(Seeds[p1 - 1]);
                p2 += Convert.ToInt32(Item[0]);


                switch (Planname)
                {
                    case "前二和值杀码":
                        int[] widgs = rd.GetRandomArray(p2, DMnum, 3, 19);
                        Array.Sort(widgs);
                        Item[5] = String.Join(",", widgs);

                        break;
                    case "后二和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 3, 19);
                        Array.Sort(widgs);
                        Item[5] = String.Join(",", widgs);
                        break;
                    case "前三和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 6, 27);
                        Array.Sort(widgs);
                        Item[5] = String.Join(",", widgs);
                        break;
                    case "后三和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 6, 27);
                        Array.Sort(widgs);
                        Item[5] = String.Join(",", widgs);
                        break;
                    case "前四和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 10, 34);
                        Array.Sort(widgs);
                        Item[5] = String.Join(",", widgs);
                        break;
                    case "后四和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 10, 34);
                        Array.Sort(widgs);
                        Item[5] = String.Join(",", widgs);
                        break;
                    case "前五和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 15, 40);
                        Array.Sort(widgs);
                        Item[5] = String.Join(",", widgs);
                        break;
                    case "后五和值杀码":
                        widgs = rd.GetRandomArray(p2, DMnum, 15, 40);
                        Array.Sort(widgs);
                        Item[5] = String.Join(",", widgs);
                        break;
                }
                // Reformat the joined set into the same space-led two-digit form the settled plans
                // carry in Item[5].
                string[] Seeds_item1 = Item[5].Split(',');
                Item[5] ="";
                for (int t = 0; t < Seeds_item1.Length; t++)
                {
                    Item[5] = Item[5] + " " + Seeds_item1[t].PadLeft(2, '0');
                }
                array.Add(Item);


            }



            return array;
        }
        /// <summary>
        /// Same report layout and flow as HZSM_Plan_Data, but on the last digit of the group sum:
        /// sets are drawn with bounds 0 and 9, and the plan succeeds when the digit is in the set.
        /// Item[5] keeps the plain comma-joined form, e.g. "1,4,7", not the padded form used there.
        /// The same preconditions on Planname, Seeds and table size apply, including the throw on
        /// an empty table.
        /// </summary>
        private ArrayList HWDM_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            ArrayList array = new ArrayList();
            int id = 0;
            string[] Seeditem = new string[show_data.Rows.Count];
            RandomHelper rd = new RandomHelper();
            // As in the sum plans, row i's set comes from row id (i - 1) and row i's own draw
            // number.
            for (int i = 1; i < show_data.Rows.Count; i++)
            {
                int p1 = 0;
                // Same inner-edge positions as the sum plans pick the seed index.
                switch (Planname)
                {
                    case "前二和尾":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_2"]);
                        break;
                    case "后二和尾":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_9"]);
                        break;
                    case "前三和尾":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_3"]);
                        break;
                    case "后三和尾":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_8"]);
                        break;
                    case "前四和尾":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_4"]);
                        break;
                    case "后四和尾":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_7"]);
                        break;
                    case "前五和尾":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_5"]);
                        break;
                    case "后五和尾":
                        p1 = Convert.ToInt32(show_data.Rows[id]["ball_6"]);
                        break;
                }
                int p2 = Convert.ToInt32(Seeds[p1 - 1]);
                p2 += Convert.ToInt32(show_data.Rows[i]["qishu"]);


                // One bound pair serves all eight plan names, since only a last digit is ever
                // matched.
                int[] widgs = rd.GetRandomArray(p2, DMnum, 0, 9);
                Array.Sort(widgs);
                Seeditem[i] = String.Join(",", widgs);


                id++;
            }
            // Plans again run end to end from row 1, and PlanNullZT marks a plan left open past
            // the newest row.
            int i1 = 1;
            bool PlanNullZT = false;
            while (i1 < show_data.Rows.Count)
            {
                string[] Item = new string[6];
                Item[0] = show_data.Rows[i1]["qishu"].ToString();
                string s1 = Item[0];
                int e1 = Convert.ToInt32(s1) + Plancycle - 1;
                Item[1] = s1 + " - " + e1.ToString() + "期";

                // The split copy is used for matching while Item[5] keeps the raw comma-joined
                // text.
                string[] Seeds_item1 = Seeditem[i1].Split(',');
                Item[5] = Seeditem[i1];
                int i2 = 0;
                for (; i2 < Plancycle; i2++)
                {
                    if (i1 + i2 < show_data.Rows.Count)
                    {
                        bool wins = false;
                        int ball_num;
                        int nub_num;
                        // ball_num % 10 keeps the last digit: balls 7 and 8 sum to 15, digit 5, a
                        // hit when "5" is in the set.
                        switch (Planname)
                        {
                            case "前二和尾":
                                ball_num = Convert.ToInt32(show_data.Rows[i1 + i2]["ball_1"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_2"].ToString());
                                nub_num = ball_num % 10;
                                wins = Seeds_item1.Contains((nub_num).ToString());
                                break;
                            case "后二和尾":
                                ball_num = Convert.ToInt32(show_data.Rows[i1 + i2]["ball_9"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_10"].ToString());
                                nub_num = ball_num % 10;
                                wins = Seeds_item1.Contains((nub_num).ToString());
                                break;
                            case "前三和尾":
                                ball_num = Convert.ToInt32(show_data.Rows[i1 + i2]["ball_1"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_2"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_3"].ToString());
                                nub_num = ball_num % 10;
                                wins = Seeds_item1.Contains((nub_num).ToString());
                                break;
                            case "后三和尾":
                                ball_num = Convert.ToInt32(show_data.Rows[i1 + i2]["ball_8"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_9"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_10"].ToString());
                                nub_num = ball_num % 10;
                                wins = Seeds_item1.Contains((nub_num).ToString());
                                break;
                            case "前四和尾":
                                ball_num = Convert.ToInt32(show_data.Rows[i1 + i2]["ball_1"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_2"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_3"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_4"].ToString());
                                nub_num = ball_num % 10;
                                wins = Seeds_item1.Contains((nub_num).ToString());
                                break;
                            case "后四和尾":
                                ball_num = Convert.ToInt32(show_data.Rows[i1 + i2]["ball_7"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_8"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_9"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_10"].ToString());
                                nub_num = ball_num % 10;
                                wins = Seeds_item1.Contains((nub_num).ToString());
                                break;
                            case "前五和尾":
                                ball_num = Convert.ToInt32(show_data.Rows[i1 + i2]["ball_1"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_2"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_3"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_4"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_5"].ToString());
                                nub_num = ball_num % 10;
                                wins = Seeds_item1.Contains((nub_num).ToString());
                                break;
                            case "后五和尾":
                                ball_num = Convert.ToInt32(show_data.Rows[i1 + i2]["ball_6"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_7"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_8"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_9"].ToString()) + Convert.ToInt32(show_data.Rows[i1 + i2]["ball_10"].ToString());
                                nub_num = ball_num % 10;
                                wins = Seeds_item1.Contains((nub_num).ToString());
                                break;
                        }
                        // Unlike the sum plans, membership is the hit here. Bumping i2 before the
                        // break makes Item[2] 1-based and moves i1 past the deciding row.
                        if (wins)
                        {
                            Item[4] = "中";
                            i2++;
                            Item[2] = (i2).ToString();
                            Item[3] = "第" + (i2) + "期 - " + show_data.Rows[i1 + i2 - 1]["qishu"].ToString() + "期 - " + show_data.Rows[i1 + i2 - 1]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2 - 1]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2 - 1]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2 - 1]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2 - 1]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2 - 1]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2 - 1]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2 - 1]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2 - 1]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2-1]["ball_10"].ToString().PadLeft(2, '0');
                            break;
                        }

                    }
                    else
                    {
                        // Pending as in the sum plans: only reachable after a miss, and the bumped
                        // i2 pushes i1 past the last row so the while ends.
                        Item[4] = "等开中";
                        PlanNullZT = true;
                        i2++;
                        Item[2] = (i2).ToString();
                        int s2 = Convert.ToInt32(s1) + i2-1;
                        Item[3] = "第" + (i2) + "期 - " + s2.ToString() + "期进行中...";
                        break;
                    }
                    // Miss path rewrites the fields on each draw; if all Plancycle draws miss, the
                    // last one stays with status 挂.
                    Item[2] = (i2 + 1).ToString();

                    Item[3] = "第" + (i2 + 1) + "期 - " + show_data.Rows[i1 + i2]["qishu"].ToString() + "期 - " + show_data.Rows[i1 + i2]["ball_1"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_2"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_3"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_4"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_5"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_6"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_7"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_8"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_9"].ToString().PadLeft(2, '0') + "," + show_data.Rows[i1 + i2]["ball_10"].ToString().PadLeft(2, '0');
                    Item[4] = "挂";
                }
                // Plans are laid end to end by the number of draws each one used.
                i1 += i2;
                array.Add(Item);
            }
            // A plan for the next draw is added only if no plan was left open.
            if (!PlanNullZT)
            {
                string[] Item = new string[6];
                // The last row is taken as the newest draw, so the table must be sorted oldest
                // first.
                string s1 = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                int e1 = Convert.ToInt32(s1) + 1;
                Item[0] = e1.ToString();
                int f1 = e1 + Plancycle - 1;
                Item[1] = e1.ToString() + " - " + f1.ToString() + "期";

                Item[2] = "1";
                Item[3] = "第1期 - " + e1.ToString() + "期进行中...";
                Item[4] = "等开中";


                // Seed selection mirrors the first loop, using the newest row as the previous draw
                // and e1 as the draw number.
                int p1 = 0;
                switch (Planname)
                {
                    case "前二和尾":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                        break;
                    case "后二和尾":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                        break;
                    case "前三和尾":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                        break;
                    case "后三和尾":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                        break;
                    case "前四和尾":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                        break;
                    case "后四和尾":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                        break;
                    case "前五和尾":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                        break;
                    case "后五和尾":
                        p1 = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                        break;
                }
                int p2 = Convert.ToInt32(Seeds[p1 - 1]);
                p2 += Convert.ToInt32(Item[0]);

                // Left comma-joined, matching Item[5] of the settled plans in this method.
                int[] widgs = rd.GetRandomArray(p2, DMnum, 0, 9);
                Array.Sort(widgs);
                Item[5] = String.Join(",", widgs);

                array.Add(Item);


            }



            return array;
        }
    }
}
