/*
 * Searches for formula seeds for one plan and hands the chosen one back to the plan-creation
 * window. A click on Search copies the control values into a parameter object and starts a
 * coordinator thread. That thread launches one worker thread per requested formula. Each worker
 * keeps drawing random seeds, backtests them through the main window's plan calculation, and stops
 * once one seed beats the chosen rate. Accepted seeds go into a shared list whose copy is pushed
 * to the UI thread, sorted by rate and renumbered, while isStop is the stop signal every worker
 * polls; Add, or a double-click on a row, writes the selected formula into the parent's plan table
 * row and closes the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading;
using DotNet.Utilities;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
namespace PK10
{  
    public partial class GongshiWindow : MyMacClass
    {
        /// <summary>
        /// 实现委托(解决无法访问不同线程Gongshi_arraylist)
        /// </summary>
        private delegate void UpdateGongshiListDelegate(ArrayList arrlist);
        /// <summary>
        /// Matches DependencyObject.SetValue(DependencyProperty, object), so the progress bar's
        /// setter can be marshalled through Dispatcher.Invoke.
        /// </summary>
        private delegate void UpdateProgressBarDelegate(System.Windows.DependencyProperty dp, Object value);
        
        /// <summary>
        /// Supplies the draw history table and the get_Plan_Data backtest.
        /// </summary>
        private MainWindow pMain;
        /// <summary>
        /// Owner of plantable and fanganListView, both rewritten by addbutton_Click.
        /// </summary>
        private planCreateWindow pParent;
        private string planname;
        /// <summary>
        /// Row of pParent.plantable that receives the chosen formula.
        /// </summary>
        private int index;
        /// <summary>
        /// Each entry is a string[9]: sequence, hex seeds, rate, tested terms, misses, longest hit
        /// run, longest miss run, current hit run, current miss run. Workers append to it under its
        /// lock, and updategongshilist reads a copy of it on the UI thread.
        /// </summary>
        private ArrayList Gongshi_arraylist = new ArrayList();
        /// <summary>
        /// Taken from pMain once at construction; workers read it to find the starting term.
        /// </summary>
        private DataTable ssc_datatable;
        /// <summary>
        /// The coordinator thread running runThread; the stop handlers abort it.
        /// </summary>
        private Thread tt;
        /// <summary>
        /// Checked by every worker before each attempt, and reset to false when a search starts.
        /// </summary>
        private bool isStop = false;
        /// <summary>
        /// Raised by each search; workers of an earlier search stop and add no rows.
        /// </summary>
        private volatile int searchGen;

        public GongshiWindow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Needs a MainWindow whose pk10_datatable is already loaded, since the history is captured
        /// here. The code-count spinner gets the plan's default and maximum, and it is locked when
        /// PK10Helper reports the count as not adjustable for this plan.
        /// </summary>
        public GongshiWindow(MainWindow main, planCreateWindow parent, string name, int id)
            : this()
        {
            this.pMain = main;
            this.pParent = parent;
            this.planname = name;
            this.index = id;
            this.ssc_datatable = pMain.pk10_datatable;
            this.plannameLabel.Content = planname;

            DMnum_Spin.Value = PK10Helper.Get_Plan_Manum(planname);
            Plancycle_Spin.Value = PK10Helper.Get_Plan_Cycle(planname);

            DMnum_Spin.Maximum = PK10Helper.Get_Plan_maxDMnum(planname);
            if (!PK10Helper.Is_DMnum_Enabled(planname))
                DMnum_Spin.IsEnabled = false;
        }
       
        private void searchbutton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the list and detaching ItemsSource drops the previous search's rows before
            // new workers start adding.
            lock (Gongshi_arraylist) { searchGen++; Gongshi_arraylist.Clear(); }
            Gongshi_listView.ItemsSource = null;

            // The combo item's Content is text such as "20"; for the rate the percent sign is
            // stripped, so "70%" becomes 70.
            int num = Convert.ToInt32((Number_comboBox.SelectedItem as ComboBoxItem).Content);
            int rate = Convert.ToInt32((Rate_comboBox.SelectedItem as ComboBoxItem).Content.ToString().Replace("%", ""));
            int DMnum = Convert.ToInt32(DMnum_Spin.Value);
            int Plancycle = Convert.ToInt32(Plancycle_Spin.Value);
            string Planname = planname;

            searchProgressBar.Value = 0;
            searchProgressBar.Minimum = 0;
            // The maximum equals the number of worker threads runThread starts, so the bar fills
            // as workers are launched.
            searchProgressBar.Maximum = num;
            // Copies the window's own visible state onto the bar and the message.
            searchProgressBar.Visibility = this.Visibility;
            alertTextBlock.Visibility = this.Visibility;

            // Search and Add stay disabled until runThread or a stop handler re-enables them.
            this.searchbutton.IsEnabled = false;
            this.addbutton.IsEnabled = false;

            // The values are read here on the UI thread and handed over in one object, so worker
            // threads never read the controls.
            GongshisearchParam param = new GongshisearchParam();
            param.num = num;
            param.rate = rate;
            param.DMnum = DMnum;
            param.Plancycle = Plancycle;
            param.Planname = Planname;
            param.Gen = searchGen;
            isStop = false;
            // A background thread does not keep the process alive when the application exits.
            tt = new Thread(new ParameterizedThreadStart(runThread));
            tt.IsBackground = true;
            tt.Start(param);
        }

        // 线程主函数
        private void runThread(object param)
        {
            try
            {
                int num = (param as GongshisearchParam).num;            // 计算公式数量  
                // SetValue must run on the UI thread, so it is wrapped in a delegate and sent
                // through the Dispatcher.
                UpdateProgressBarDelegate UpdateProgressBarTodo = new UpdateProgressBarDelegate(searchProgressBar.SetValue);

                // Starts num independent workers sharing one param object; with num 20 the bar
                // steps from 1 to 20 as each worker starts.
                for (int i = 0; i < num; i++)
                {
                    Thread t1 = new Thread(new ParameterizedThreadStart(searchThread));
                    t1.IsBackground = true;
                    t1.Start(param);
                    Dispatcher.Invoke(UpdateProgressBarTodo, System.Windows.Threading.DispatcherPriority.Background, ProgressBar.ValueProperty, Convert.ToDouble(i + 1));
                }
                // Reached as soon as the last worker has been started, while workers may still be
                // adding rows.
                this.addbutton.Dispatcher.Invoke(new Action(() => { this.addbutton.IsEnabled = true; }));
                this.searchbutton.Dispatcher.Invoke(new Action(() => { this.searchbutton.IsEnabled = true; }));
                this.searchProgressBar.Dispatcher.Invoke(new Action(() => { this.searchProgressBar.Visibility = System.Windows.Visibility.Hidden; }));
                this.alertTextBlock.Dispatcher.Invoke(new Action(() => { this.alertTextBlock.Visibility = System.Windows.Visibility.Hidden; }));
            }
            catch (Exception)
            { 
                // Any failure here restores the buttons and hides the progress display, the same
                // as a normal finish.
                this.addbutton.Dispatcher.Invoke(new Action(() => { this.addbutton.IsEnabled = true; }));
                this.searchbutton.Dispatcher.Invoke(new Action(() => { this.searchbutton.IsEnabled = true; }));
                this.searchProgressBar.Dispatcher.Invoke(new Action(() => { this.searchProgressBar.Visibility = System.Windows.Visibility.Hidden; }));
                this.alertTextBlock.Dispatcher.Invoke(new Action(() => { this.alertTextBlock.Visibility = System.Windows.Visibility.Hidden; }));
                tt.Abort();
                isStop = true;
            }
        }

        // 子线程搜索函数
        private void searchThread(object param)
        {
            // Each worker loops until it has accepted one seed (j reaches 1), isStop is set or a new
            // search has started.
            try
            {
                int rate = (param as GongshisearchParam).rate;
                int DMnum =(param as GongshisearchParam).DMnum;
                int Plancycle = (param as GongshisearchParam).Plancycle;
                string Planname = (param as GongshisearchParam).Planname;
                int gen = (param as GongshisearchParam).Gen;
                UpdateGongshiListDelegate UpdateGongshiListTodo = new UpdateGongshiListDelegate(updategongshilist);

                int j = 0;
                // Each worker has its own RandomHelper, and every draw is seeded with the current
                // millisecond plus a random integer.
                RandomHelper rh = new RandomHelper();
                while (j < 1 && !isStop && gen == searchGen)
                {
                    string seeds;
                    int[] n;
                    // For these four plan names, values drawn with bounds 0 and 999 are reduced
                    // modulo 256, so 700 becomes 188. Other plans draw with bounds 0 and 255
                    // directly, and in both cases the count comes from Get_Plan_Seedsnum.
                    if ((Planname == "前三单式") || (Planname == "前三单式杀码") || (Planname == "后三单式") || (Planname == "后三单式杀码"))
                    {
                        n = rh.GetRandomArray(DateTime.Now.Millisecond + rh.GetRandomInt(10, 10000000), PK10Helper.Get_Plan_Seedsnum(Planname), 0, 999);
                        for (int i = 0; i < n.Length; i++)
                            n[i] = n[i] % 256;
                    }
                    else
                    {
                        n = rh.GetRandomArray(DateTime.Now.Millisecond + rh.GetRandomInt(10, 10000000), PK10Helper.Get_Plan_Seedsnum(Planname), 0, 255);
                    }
                    // Joins the values with commas, so {12, 200, 7} gives "12,200,7", the form
                    // placed in CalTable.
                    seeds = n[0].ToString();
                    for (int i = 1; i < PK10Helper.Get_Plan_Seedsnum(Planname); i++)
                    {
                        seeds += ("," + n[i]);
                    }

                    //判断开奖期数
                    string lastterm;
                    // The backtest starts at the term 41 rows before the end of the history; with
                    // 100 rows that is row 59. Shorter tables start at row 0, and an empty table
                    // throws, which ends the worker through the catch.
                    if (ssc_datatable.Rows.Count < 41)
                        lastterm = Convert.ToString(ssc_datatable.Rows[0]["qishu"]);
                    else
                        lastterm = Convert.ToString(ssc_datatable.Rows[ssc_datatable.Rows.Count - 41]["qishu"]);
                    // One-row table holding seeds, code count, cycle and starting term, all as
                    // strings, in the shape get_Plan_Data is called with.
                    DataTable CalTable = new DataTable();
                    CalTable.Columns.Add("Seeds", typeof(string));
                    CalTable.Columns.Add("DMNum", typeof(string));
                    CalTable.Columns.Add("PlanCycle", typeof(string));
                    CalTable.Columns.Add("LastTerm", typeof(string));
                    {
                        CalTable.Rows.Add(seeds, DMnum, Plancycle, lastterm);
                    }

                    IEnumerable<PlanRow> result = pMain.get_Plan_Data(Planname, CalTable, 0, "Search");

                    //查找开奖几率
                    int total = result.Count() - 1;
                    // total leaves one row of result out of the denominator, while wins are
                    // counted over every row.
                    int win = 0;
                    for (int j1 = 0; j1 < result.Count(); j1++)
                    {
                        if (result.ElementAt(j1).Result == "中") win++;
                    }
                    // The rate is win/total rounded to four places, then scaled to percent: 27
                    // wins over 40 gives 0.675, which is shown as 67.50.
                    double tt = (double)win / (double)total;
                    tt = Math.Round(tt, 4) * 100;

                    //查找单中单挂
                    List<int> iCuo = new List<int>();
                    // c counts the current run of 中 rows and z the current run of 挂 rows. A 挂 row
                    // saves c into iCuo and a 中 row saves z into iZhong, so iCuo holds hit runs
                    // and iZhong holds miss runs; any other result saves both without resetting.
                    // Example: 中,中,挂,中 followed by another result gives iCuo [2,1] and iZhong
                    // [0,0,1,0].
                    List<int> iZhong = new List<int>();
                    int c = 0, z = 0;
                    for (int i = 0; i < result.Count(); i++)
                    {
                        if (result.ElementAt(i).Result == "中")
                        {
                            c++;
                            iZhong.Add(z);
                            z = 0;
                        }
                        else if (result.ElementAt(i).Result == "挂")
                        {
                            z++;
                            iCuo.Add(c);
                            c = 0;
                        }
                        else
                        {
                            iZhong.Add(z);
                            iCuo.Add(c);
                        }
                    }
                    // Max and the last-element reads throw on an empty list, for instance when no
                    // row is 挂 or another result, and the catch then ends the search. In the
                    // example above, maxcuo is 2, maxzhong is 1, curcuo is 1 and curzhong is 0.
                    int maxcuo = iCuo.Max();
                    int maxzhong = iZhong.Max();
                    int curcuo = iCuo[iCuo.Count - 1];
                    int curzhong = iZhong[iZhong.Count - 1];

                    //判断符合要求，添加到计算公式列表中
                    if (tt > rate)
                    {
                        // Reached only when tt beats rate strictly, so 70.00 fails at a 70%
                        // setting. Incrementing j ends this worker's loop, and sr[0] is always "1"
                        // because updategongshilist renumbers.
                        j++;
                        string[] sr = new string[9];
                        sr[0] = j.ToString();
                        string[] ss = seeds.Split(',');
                        for (int i = 0; i < ss.Length; i++)
                        {
                            // Seeds are shown as two-digit uppercase hex joined by dashes, so
                            // "12,200,7" becomes "0C-C8-07"; addbutton_Click stores this form.
                            ss[i] = Convert.ToInt32(ss[i]).ToString("X2");
                        }
                        sr[1] = String.Join("-", ss);
                        sr[2] = tt.ToString("F2");
                        sr[3] = total.ToString();
                        sr[4] = (total - win).ToString();
                        // sr[5] and sr[7] take the hit-run values from iCuo, which appear under
                        // the Maxzhong and Curzhong columns; sr[6] and sr[8] take the miss runs.
                        sr[5] = maxcuo.ToString();
                        sr[6] = maxzhong.ToString();
                        sr[7] = curcuo.ToString();
                        sr[8] = curzhong.ToString();

                        ArrayList snapshot;
                        lock (Gongshi_arraylist)
                        {
                            if (gen != searchGen) break;
                            Gongshi_arraylist.Add(sr);
                            snapshot = new ArrayList(Gongshi_arraylist);
                        }
                        // A copy of the whole shared list is passed, so the view is rebuilt from
                        // every seed accepted so far.
                        Dispatcher.Invoke(UpdateGongshiListTodo,
                                     System.Windows.Threading.DispatcherPriority.Background, snapshot);
                    }

                }
            }
            catch (Exception)
            { 
                // Sets isStop, which ends the other workers at their next loop check.
                this.addbutton.Dispatcher.Invoke(new Action(() => { this.addbutton.IsEnabled = true; }));
                this.searchbutton.Dispatcher.Invoke(new Action(() => { this.searchbutton.IsEnabled = true; }));
                this.alertTextBlock.Dispatcher.Invoke(new Action(() => { this.alertTextBlock.Visibility = System.Windows.Visibility.Hidden; }));
                this.searchProgressBar.Dispatcher.Invoke(new Action(() => { this.searchProgressBar.Visibility = System.Windows.Visibility.Hidden; }));
                tt.Abort();
                isStop = true;
            }
        }

        //更新搜索的计算公式列表
        private void updategongshilist(ArrayList arrlist)
        {
            // Runs on the UI thread through the Dispatcher; failures are swallowed and the
            // previous view stays.
            try
            {
                // Orders by parsing the rate string back to a double, highest first.
                var result_ssc = 
                    from sr in arrlist.Cast<string[]>()
                    orderby Convert.ToDouble(sr[2]) descending
                    select new
                    {
                        ID = sr[0],
                        Seeds = sr[1],
                        Rate = sr[2],
                        Plancount = sr[3],
                        Cuocount = sr[4],
                        Maxzhong = sr[5],
                        Maxcuo = sr[6],
                        Curzhong = sr[7],
                        Curcuo = sr[8]
                    };

                // Replaces each worker's sequence number with the sorted position and appends "%"
                // to the rate, so 67.50 shows as 67.50%.
                IEnumerable<GongshiRow> final_result_ssc =
                    result_ssc.Select((p, idx) =>
                    new GongshiRow
                    {
                        ID = (idx + 1).ToString(),
                        Seeds = p.Seeds,
                        Rate = p.Rate + "%",
                        Plancount = p.Plancount,
                        Cuocount = p.Cuocount,
                        Maxzhong = p.Maxzhong,
                        Maxcuo = p.Maxcuo,
                        Curzhong = p.Curzhong,
                        Curcuo = p.Curcuo
                    });
                GridView gv = this.Gongshi_listView.View as GridView;
                if (gv != null)
                {
                    foreach (GridViewColumn c in gv.Columns)
                    {
                        c.Width = c.ActualWidth;   // 首先封死手动调整宽度
                        c.Width = Double.NaN;      // 恢复自适应宽度
                    }
                }
                // The source is a deferred LINQ query over arrlist, so its rows are built when the
                // ListView enumerates it.
                Gongshi_listView.ItemsSource = final_result_ssc;
                // Preselects the best-rated row, so Add works without a click.
                Gongshi_listView.SelectedIndex = 0;
            }
            catch (Exception)
            { 
            }
         
        }

        /// <summary>
        /// Search settings passed as the thread start argument; every worker reads the same
        /// instance.
        /// </summary>
        private class GongshisearchParam
        {
            public int num { get; set; }
            public int rate { get; set; }
            public int DMnum { get; set; }
            public int Plancycle { get; set; }
            public string Planname { get; set; }
            public int Gen { get; set; }
        }

        /// <summary>
        /// Row type for Gongshi_listView. Its property names must match the DisplayMemberBinding
        /// paths in the XAML, and addbutton_Click reads the selection as this type.
        /// </summary>
        public class GongshiRow
        {
            public string ID { get; set; }
            public string Seeds { get; set; }
            public string Rate { get; set; }
            public string Plancount { get; set; }
            public string Cuocount { get; set; }
            public string Maxzhong { get; set; }
            public string Maxcuo { get; set; }
            public string Curzhong { get; set; }
            public string Curcuo { get; set; }
        }

        /// <summary>
        /// Does nothing before the first search. A worker already in the middle of an attempt
        /// finishes it and may still add one row.
        /// </summary>
        private void stopbutton_Click(object sender, RoutedEventArgs e)
        {
            if (tt == null)
                return;
            this.addbutton.Dispatcher.Invoke(new Action(() => { this.addbutton.IsEnabled = true; }));
            this.searchbutton.Dispatcher.Invoke(new Action(() => { this.searchbutton.IsEnabled = true; }));
            this.searchProgressBar.Dispatcher.Invoke(new Action(() => { this.searchProgressBar.Visibility = System.Windows.Visibility.Hidden; }));
            this.alertTextBlock.Dispatcher.Invoke(new Action(() => { this.alertTextBlock.Visibility = System.Windows.Visibility.Hidden; }));
            tt.Abort();
            isStop = true;
        }

        /// <summary>
        /// Closing the window, also through Add, ends the workers at their next check.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            isStop = true;
            base.OnClosed(e);
        }

        /// <summary>
        /// The spinners are read at click time, not as they were when the shown seeds were found.
        /// Seeds are stored in their hex-dash form and the rate keeps its percent sign.
        /// </summary>
        private void addbutton_Click(object sender, RoutedEventArgs e)
        {
            int DMnum = Convert.ToInt32(DMnum_Spin.Value);
            int Plancycle = Convert.ToInt32(Plancycle_Spin.Value);
            string GongshiParameter = "";
            string Rate = "";
            GongshiRow gsr = Gongshi_listView.SelectedItem as GongshiRow;
            // With no selection, nothing changes and the window stays open.
            if (gsr == null) return;
            GongshiParameter = gsr.Seeds;
            Rate = gsr.Rate;

            // 修改计划表
            pParent.plantable.Rows[index]["GongshiParameter"] = GongshiParameter;
            pParent.plantable.Rows[index]["Rate"] = Rate;
            pParent.plantable.Rows[index]["DMnum"] = DMnum;
            pParent.plantable.Rows[index]["Plancycle"] = Plancycle;

            // 刷新父窗口
            GridView myGridView = pParent.fanganListView.View as GridView;
            if (myGridView != null)
            {
                foreach (GridViewColumn c in myGridView.Columns)
                {
                    c.Width = c.ActualWidth;   // 首先封死手动调整宽度
                    c.Width = Double.NaN;      // 恢复自适应宽度
                }
            }
            pParent.ShowPlans();

            Close();
        }

        /// <summary>
        /// Attached to every row by GongshiItemStyle in the XAML; the null event args are never
        /// read by addbutton_Click.
        /// </summary>
        protected void HandleDoubleClick(object sender, MouseButtonEventArgs e)
        {
            addbutton_Click(addbutton, null);
        }
    }
}
