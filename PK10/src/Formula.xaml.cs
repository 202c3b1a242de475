/*
 * Searches random seed formulas for a chosen plan and saves one as a new plan parameter. Search
 * packs the filters into a GongshisearchParam and starts a coordinating thread, which launches one
 * background search thread per requested formula. Each search thread draws seeds, back-tests them
 * through the main window's get_Plan_Data, and appends a qualifying row to the shared
 * Gongshi_arraylist before the UI thread redraws the sorted list. The shared isStop flag ends
 * every search loop after Stop or an error. Add turns the selected row back into decimal seeds,
 * asks GongshiName for a unique name, writes the XML entry and rebuilds the plan's tab.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;
using Wpf.Controls;
using Xceed.Wpf.Toolkit.Primitives;
using DotNet.Utilities;
namespace PK10
{
    /// <summary>
    /// Formula.xaml 的交互逻辑
    /// </summary>
    public partial class Formula : MyMacClass
    {
        /// <summary>
        /// Set only by the MWin constructor; it supplies the draw history, the plan dataset, the
        /// plan folder and the tab control that Add rebuilds.
        /// </summary>
        private MainWindow pMainWin;
        /// <summary>
        /// Draw history whose "qishu" column gives the term each back-test starts from.
        /// </summary>
        private DataTable pk10_datatable;
        private DataSet plan_parameter_dataset;
        /// <summary>
        /// Carries the formula name to and from GongshiName: Add sets a default before opening the
        /// dialog, and the dialog overwrites it with the accepted name, or with an empty string on
        /// cancel.
        /// </summary>
        public string gsName;
        /// <summary>
        /// Shared result rows, each a string[9] built by a search thread and read by
        /// updategongshilist; it is cleared at the start of each search.
        /// </summary>
        private ArrayList Gongshi_arraylist = new ArrayList();
        private string plan_parameter_dir;
        /// <summary>
        /// Read by every search loop; it is reset to false when a search starts and set by Stop or
        /// by any error.
        /// </summary>
        private bool isStop = false;
        private volatile int searchGen;
        /// <summary>
        /// Coordinating thread of the latest search; Stop and any error abort it.
        /// </summary>
        private Thread tt;  
        delegate void UpdateProgressBarDelegate(DependencyProperty dp, Object value);     
        delegate void UpdateGongshiListDelegate(ArrayList arrlist);
        /// <summary>
        /// Bundles the five filter values so they fit through the single object argument of
        /// ParameterizedThreadStart.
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
        public Formula()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies references to the main window's shared data, which both the search and Add depend
        /// on.
        /// </summary>
        public Formula(MainWindow MWin):this()
        {
            pMainWin = MWin;
            pk10_datatable = pMainWin.pk10_datatable;
            plan_parameter_dataset = pMainWin.pk10_plans_dataset;
            plan_parameter_dir = pMainWin.pk10_plan_dir;
        }
        private void searchbutton_Click(object sender, RoutedEventArgs e)
        {
            //计划筛选变化
            lock (Gongshi_arraylist) { searchGen++; Gongshi_arraylist.Clear(); }
            Gongshi_listView.ItemsSource = null;
            int num = Convert.ToInt32((Number_comboBox.SelectedItem as ComboBoxItem).Content);
            // Combo contents are numeric strings from the XAML, such as "70%", so the percent sign
            // is stripped before conversion.
            int rate = Convert.ToInt32((Rate_comboBox.SelectedItem as ComboBoxItem).Content.ToString().Replace("%", ""));
            int DMnum = Convert.ToInt32(DMnum_Spin.Value);
            int Plancycle = Convert.ToInt32(Plancycle_Spin.Value);
            string Planname = (Plan_listBox.SelectedItem as ListBoxItem).Content.ToString();
            searchProgressBar.Value = 0;
            searchProgressBar.Minimum = 0;
            searchProgressBar.Maximum = num;
            // Copying the window's own Visibility, which is Visible while the user can click,
            // shows the bar and the waiting text.
            searchProgressBar.Visibility = this.Visibility;
            alertTextBlock.Visibility = this.Visibility;
            searchbutton.IsEnabled = false;
            addbutton.IsEnabled = false;
            GongshisearchParam param = new GongshisearchParam();
            param.num = num;
            param.rate = rate;
            param.DMnum = DMnum;
            param.Plancycle = Plancycle;
            param.Planname = Planname;
            param.Gen = searchGen;
            searchProgressBar.Value = 0;
            searchProgressBar.Minimum = 0;
            searchProgressBar.Maximum = num;
            // Reset before starting; otherwise a flag left by an earlier Stop or error would end
            // the new search threads at once.
            isStop = false;            
            tt = new Thread(new ParameterizedThreadStart(this.runThread));
            tt.IsBackground = true;
            tt.Start(param);
        }

        /// <summary>
        /// Starts num search threads without waiting for them and advances the bar once per thread
        /// started, so num 5 gives values 1 to 5 in quick succession. The buttons are re-enabled
        /// and the bar hidden once all threads are launched, while those threads keep adding rows.
        /// </summary>
        private void runThread(object param)
        {
            try
            {
            int num = (param as GongshisearchParam).num;
            UpdateProgressBarDelegate update = new UpdateProgressBarDelegate(searchProgressBar.SetValue);
            for (int i = 0; i < num; i++)
            {
                Thread t= new Thread(new ParameterizedThreadStart(searchThread));
                t.IsBackground = true;
                t.Start(param);
                // Dispatcher.Invoke blocks this thread until the UI thread has set the bar value.
                this.Dispatcher.Invoke(update, System.Windows.Threading.DispatcherPriority.Background, new object[] { ProgressBar.ValueProperty, Convert.ToDouble(i + 1) });
            }
            addbutton.Dispatcher.Invoke(new Action(() => { addbutton.IsEnabled = true; }));
            searchbutton.Dispatcher.Invoke(new Action(() => { searchbutton.IsEnabled = true; }));
            searchProgressBar.Dispatcher.Invoke(new Action(() => { searchProgressBar.Visibility = Visibility.Hidden; }));
            alertTextBlock.Dispatcher.Invoke(new Action(() => { alertTextBlock.Visibility = Visibility.Hidden; }));
            }
            catch (Exception ex)
            {   addbutton.Dispatcher.Invoke(new Action(() => { addbutton.IsEnabled = true; }));
                searchbutton.Dispatcher.Invoke(new Action(() => { searchbutton.IsEnabled = true; }));
                searchProgressBar.Dispatcher.Invoke(new Action(() => { searchProgressBar.Visibility = Visibility.Hidden; }));
                alertTextBlock.Dispatcher.Invoke(new Action(() => { alertTextBlock.Visibility = Visibility.Hidden; }));
                isStop = true;
                tt.Abort();}
        }

        /// <summary>
        /// Loops until one seed set beats the rate or isStop is set, so each thread contributes at
        /// most one row; a thread whose draws never pass keeps running until Stop or an error.
        /// </summary>
        private void searchThread(object param)
        {
            try
            {
            int rate = (param as GongshisearchParam).rate;
            int DMnum = (param as GongshisearchParam).DMnum;
            int Plancycle = (param as GongshisearchParam).Plancycle;
            string Planname = (param as GongshisearchParam).Planname;
            int gen = (param as GongshisearchParam).Gen;
            UpdateGongshiListDelegate update = new UpdateGongshiListDelegate(updategongshilist);

            int startgongshi = 0;

            DotNet.Utilities.RandomHelper ps = new DotNet.Utilities.RandomHelper();
            while (startgongshi < 1 && !isStop && gen == searchGen)
            {
                int[] seeds;
                // For these four plans, seeds are drawn from 0-999 and reduced modulo 256, while
                // other plans draw from 0-255 directly. Either way each seed stays in 0-255 and
                // fits two hex digits later: 300 % 256 = 44 shows as "2C".
                if (Planname == "前三单式" || Planname == "前三单式杀码"|| Planname == "后三单式" || Planname == "后三单式杀码")
                {
                    seeds = ps.GetRandomArray((DateTime.Now.Millisecond + ps.GetRandomInt(10, 10000000)), PK10Helper.Get_Plan_Seedsnum(Planname), 0, 999);
                    for (int i = 0; i < seeds.Length; i++)
                        seeds[i] = seeds[i] % 256;
                }
                else
                    seeds = ps.GetRandomArray((DateTime.Now.Millisecond + ps.GetRandomInt(10, 10000000)), PK10Helper.Get_Plan_Seedsnum(Planname), 0, 255);
                // Joins the Get_Plan_Seedsnum seeds into a comma list, such as "44,10,200", the
                // form the Seeds column carries here and that Add writes to XML.
                string strseeds = seeds[0].ToString();
                for (int i = 1; i < PK10Helper.Get_Plan_Seedsnum(Planname); i++)
                {
                    strseeds = strseeds + "," + seeds[i];
                }

                string lastterm;
                // The back-test starts 41 rows from the end of the history, so with 100 rows it is
                // row 59; with fewer than 41 rows it starts at the first row.
                if (pk10_datatable.Rows.Count < 41)
                    lastterm = Convert.ToString(pk10_datatable.Rows[0]["qishu"]);
                else
                    lastterm = Convert.ToString(pk10_datatable.Rows[pk10_datatable.Rows.Count - 41]["qishu"]);
                // A one-row table in the column layout of a saved plan parameter, so get_Plan_Data
                // can evaluate the candidate at row index 0 in "Search" mode.
                DataTable datatable = new DataTable();
                datatable.Columns.Add("Seeds", typeof(string));
                datatable.Columns.Add("DMNum", typeof(string));
                datatable.Columns.Add("PlanCycle", typeof(string));
                datatable.Columns.Add("LastTerm", typeof(string));
                datatable.Rows.Add(strseeds, DMnum, Plancycle, lastterm);
                var planrows = pMainWin.get_Plan_Data(Planname, datatable, 0, "Search");

                // The last returned row is left out of the count, so 41 rows give plancount 40,
                // while cuocount counts the "中" rows in the whole sequence.
                int plancount = planrows.Count()-1;
                int cuocount = 0;
                for (int i = 0; i < planrows.Count(); i++)
                {
                    if (planrows.ElementAt(i).Result == "中") cuocount++;
                }
                // Double division: 30 of 40 gives 0.75, rounded to four places and scaled to 75. A
                // plancount of 0 yields infinity or NaN rather than an exception.
                double gongshirate = (double)cuocount / (double)plancount;
                gongshirate=Math.Round(gongshirate,4)*100;

                // maxlist collects lengths of "中" runs and maxlist2 lengths of "挂" runs. Each
                // length is pushed when the other result breaks the run, and any other result
                // pushes both counts without resetting them. Trace 中,中,挂,X: maxlist is [2,0] and
                // maxlist2 is [0,0,1], giving longest runs 2 and 1 and current runs 0 and 1.
                List<int> maxlist = new List<int>();
                List<int> maxlist2 = new List<int>();
                int maxzhong=0;
                int maxcuo=0;
                for (int i = 0; i < planrows.Count(); i++)
                {
                    if (planrows.ElementAt(i).Result == "中")
                    {
                        maxzhong++;
                        maxlist2.Add(maxcuo);
                        maxcuo = 0;
                    }
                    else if (planrows.ElementAt(i).Result == "挂")
                    {
                        maxcuo++;
                        maxlist.Add(maxzhong);
                        maxzhong = 0;
                    }
                    else
                    {
                        maxlist2.Add(maxcuo);
                        maxlist.Add(maxzhong);
                    }
                }
                // Max and the indexing below throw on an empty list, which happens when no row is
                // returned; the catch then ends the search.
                int maxzhongmax = maxlist.Max();
                int maxcuomax = maxlist2.Max();
                // The current runs are the last values pushed, not counters still open when the
                // loop ends.
                int curzhong = maxlist[maxlist.Count - 1];
                int curcuo = maxlist2[maxlist2.Count - 1];
                // The test is strictly greater, so exactly 70.00 does not pass the 70% setting.
                if (gongshirate > rate)
                {
                    startgongshi++;
                    // Fields are ID, seeds as two-digit hex joined by "-", rate with two decimals,
                    // plancount, plancount minus the "中" count, and then the longest and current
                    // runs. ID is always "1" here; updategongshilist renumbers the rows.
                    string[] planarr = new string[] {startgongshi.ToString(),string.Join("-",strseeds.Split(',').Select(p=>Convert.ToInt32(p).ToString("X2")).ToArray()),
                        gongshirate.ToString("F2"), plancount.ToString(), (plancount - cuocount).ToString(), maxzhongmax.ToString()
                        ,maxcuomax.ToString(),curzhong.ToString(),curcuo.ToString()};
                    ArrayList snapshot;
                    lock (Gongshi_arraylist)
                    {
                        if (gen != searchGen) break;
                        Gongshi_arraylist.Add(planarr);
                        snapshot = new ArrayList(Gongshi_arraylist);
                    }
                    // Hands a copy of the whole shared list to the UI thread and waits while the
                    // view is rebuilt from it.
                    this.Dispatcher.Invoke(update, System.Windows.Threading.DispatcherPriority.Background, new object[] { snapshot });
                }
            }
            }
            catch (Exception ex)
            {   addbutton.Dispatcher.Invoke(new Action(() => { addbutton.IsEnabled = true; }));
                searchbutton.Dispatcher.Invoke(new Action(() => { searchbutton.IsEnabled = true; }));
                alertTextBlock.Dispatcher.Invoke(new Action(() => { alertTextBlock.Visibility = Visibility.Hidden; }));
                searchProgressBar.Dispatcher.Invoke(new Action(() => { searchProgressBar.Visibility = Visibility.Hidden; }));
                // An error in any search thread aborts the coordinator and, through isStop, ends
                // the loops of all other search threads.
                tt.Abort();
                isStop = true;}
        }

        /// <summary>
        /// Runs on the UI thread. It orders rows by numeric rate, highest first, renumbers the IDs
        /// 1..n in that order and appends "%", so rates 82.50 and 91.25 show as ID 1 "91.25%" and
        /// ID 2 "82.50%".
        /// </summary>
        private void updategongshilist(ArrayList arrlist)
        {
            try
            {
                var temp = from string[] sr in arrlist
                           orderby Convert.ToDouble(sr[2]) descending
                           select new { ID = sr[0], Seeds = sr[1], Rate = sr[2], Plancount = sr[3], Cuocount = sr[4], Maxzhong = sr[5], Maxcuo = sr[6], Curzhong = sr[7], Curcuo = sr[8] };
                var temp1 = temp.Select((p, idx) => new GongshiRow() { ID = (idx + 1).ToString(), Seeds = p.Seeds, Rate = p.Rate + "%", Plancount = p.Plancount, Cuocount = p.Cuocount, Maxzhong = p.Maxzhong, Maxcuo = p.Maxcuo, Curzhong = p.Curzhong, Curcuo = p.Curcuo });
                GridView gridView = Gongshi_listView.View as GridView;
                if (gridView != null)
                {
                    foreach (GridViewColumn gridViewColumn in gridView.Columns)
                    {
                        // Setting each width to its current ActualWidth and then to NaN makes the
                        // auto-sized columns measure again for the new content.
                        gridViewColumn.Width = gridViewColumn.ActualWidth;
                        gridViewColumn.Width = double.NaN;
                    }
                }
                Gongshi_listView.ItemsSource = temp1;
                // Preselecting the first, best-rated row lets Add or a double-click work at once;
                // any exception here is swallowed and the list is left as it was.
                Gongshi_listView.SelectedIndex = 0;                
            }
            catch (Exception ex)
            {
            }
        }
        private void stopbutton_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing before the first search. Otherwise search threads leave their loops at
            // their next isStop check, so a back-test already under way still finishes.
            if (tt == null) return;
            addbutton.Dispatcher.Invoke(new Action(() => { addbutton.IsEnabled = true; }));
            searchbutton.Dispatcher.Invoke(new Action(() => { searchbutton.IsEnabled = true; }));
            searchProgressBar.Dispatcher.Invoke(new Action(() => { searchProgressBar.Visibility = Visibility.Hidden; }));
            alertTextBlock.Dispatcher.Invoke(new Action(() => { alertTextBlock.Visibility = Visibility.Hidden; }));
            tt.Abort();
            isStop = true;
        }

        /// <summary>
        /// Closing the window, also through Add, ends the search threads at their next check.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            isStop = true;
            base.OnClosed(e);
        }

        /// <summary>
        /// Saves only when a result row is selected, but the plan name is added to the main
        /// window's selectedplans before that check.
        /// </summary>
        private void addbutton_Click(object sender, RoutedEventArgs e)
        {
            int DMnum = Convert.ToInt32(DMnum_Spin.Value);
            int Plancycle = Convert.ToInt32(Plancycle_Spin.Value);
            string Planname = (Plan_listBox.SelectedItem as ListBoxItem).Content.ToString();
            string planxml_dir = plan_parameter_dir + "\\" + Planname + ".xml";

            pMainWin.selectedplans.Add(Planname);
            string seeds;
            GongshiRow g = Gongshi_listView.SelectedItem as GongshiRow;
            if (g != null)
            {
                seeds = g.Seeds.ToString();
                string[] sr = seeds.Split('-');
                for (int i = 0; i < sr.Length; i++)
                {
                    // Reverses the display encoding, so "2C-0A" becomes "44,10".
                    sr[i] = Convert.ToInt32(sr[i], 16).ToString();
                }
                seeds = string.Join(",", sr);
                // A missing plan file is first created with defaults, so Load here and the
                // dialog's name check both find a file.
                if (!File.Exists(planxml_dir))
                    pMainWin.create_DefaultPlanParameter(planxml_dir, Planname);

                XmlDocument xml = new XmlDocument();
                xml.Load(planxml_dir);
                XmlElement rootel = xml.DocumentElement;
                XmlNodeList rootNode = rootel.GetElementsByTagName("PlanParameter");
                int count = rootNode.Count;
                // The default name is numbered by the existing entries: with three PlanParameter
                // elements it is "公式3".
                gsName = "公式" + (count).ToString();
                GongshiName gn = new GongshiName(this, gsName, planxml_dir);
                // Modal. GongshiName writes the accepted name, or "" on cancel, back into gsName;
                // closing it any other way leaves the default name in place.
                gn.ShowDialog();
                if (gsName == "") return;

                // The new formula becomes the plan's CurPlan and is saved before the tab is
                // rebuilt from it.
                rootel.SetAttribute("CurPlan", gsName);
                XmlElement ele = xml.CreateElement("PlanParameter");
                ele.SetAttribute("Name", gsName);
                ele.SetAttribute("Seeds", seeds);
                ele.SetAttribute("DMNum", DMnum.ToString());
                ele.SetAttribute("PlanCycle", Plancycle.ToString());
                rootel.AppendChild(ele);
                xml.Save(planxml_dir);

                // Any tab headed with this plan name is removed and a fresh one is added, so only
                // one tab per plan remains.
                int tabitemindex = -1;
                bool tabitemexist = false;
                for (int i = 0; i < pMainWin.jiHuaTabControl.Items.Count; i++)
                {
                    if ((pMainWin.jiHuaTabControl.Items[i] as Wpf.Controls.TabItem).Header.ToString() == Planname)
                    {
                        tabitemindex = i;
                        tabitemexist = true;
                        break;
                    }
                }
                if (tabitemexist)
                {
                    pMainWin.jiHuaTabControl.RemoveTabItem(pMainWin.jiHuaTabControl.Items[tabitemindex] as Wpf.Controls.TabItem);
                }
                // Called with the file just saved; the plan's table in plan_parameter_dataset is
                // read only after this call.
                pMainWin.get_PlanParameter(planxml_dir, Planname);

              

                Wpf.Controls.TabItem pTab = new Wpf.Controls.TabItem();
                pTab.Header = Planname;
                pTab.ToolTip = Planname;
                pTab.IsSelected = true;
                pTab.Foreground = new SolidColorBrush(Colors.Black);
                JiHuaTabItem pJiHua = new JiHuaTabItem();
                DataTable t = plan_parameter_dataset.Tables[Planname];
                // rowid picks the row whose Name equals the table's CurPlan property and stays 0
                // when none matches; temp gathers every name for the tab's formula list.
                int rowid = 0;
                string[] temp = new string[t.Rows.Count];
                for (int i = 0; i < t.Rows.Count; i++)
                {
                    temp[i] = Convert.ToString(t.Rows[i]["Name"]);
                    if (Convert.ToString(t.Rows[i]["Name"]) == Convert.ToString(t.ExtendedProperties["CurPlan"]))
                        rowid = i;
                }
                pJiHua.Name = PK10Helper.Get_Plan_EName(Planname);
                pJiHua.Planname = Planname;
                pJiHua.DMnum = Convert.ToInt32(t.Rows[rowid]["DMNum"]);
                pJiHua.maxDMnum = PK10Helper.Get_Plan_maxDMnum(Planname);
                pJiHua.isDMnumEnabled = PK10Helper.Is_DMnum_Enabled(Planname);
                pJiHua.Plancycle = Convert.ToInt32(t.Rows[rowid]["PlanCycle"]);
                pJiHua.isAutoQufa = Convert.ToBoolean(t.ExtendedProperties["AutoQufa"]);
                pJiHua.GongshiArray = temp;
                pJiHua.curGongshi = Convert.ToString(t.ExtendedProperties["CurPlan"]);
                pJiHua.ListViewItemsSource = pMainWin.get_Plan_Data(Planname, t, rowid, "Loaded");
                // Users with level 2 get the tab without its check box.
                if (pMainWin.uinfo.level == 2) pJiHua.isCheckBoxVisible = false;
                // Every setting change made on the new tab is handled by the main window.
                pJiHua.DMnumChanged += new RoutedPropertyChangedEventHandler<object>(pMainWin.Jihua_DMnumChanged);
                pJiHua.PlancycleChanged += new RoutedPropertyChangedEventHandler<Object>(pMainWin.Jihua_PlancycleChanged);
                pJiHua.AutoQufaChecked += new RoutedPropertyChangedEventHandler<Object>(pMainWin.Jihua_AutoQufaChecked);
                pJiHua.AutoQufaUnchecked += new RoutedPropertyChangedEventHandler<Object>(pMainWin.Jihua_AutoQufaUnchecked);
                pJiHua.GongshiSelectionChanged += new RoutedPropertyChangedEventHandler<object>(pMainWin.Jihua_GongshiSelectionChanged);
                pJiHua.ComboBoxItemDoubleClick += new RoutedPropertyChangedEventHandler<object>(pMainWin.Jihua_ComboBoxItemDoubleClick);
                pTab.Content = pJiHua;
                pMainWin.jiHuaTabControl.Items.Add(pTab);
                // Reached only after a successful save; a cancelled name or no selected row leaves
                // the window open.
                this.Close();
            }
        }
        protected void HandleDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking a result row acts as Add for the selected row; addbutton_Click does
            // not use the event args.
            addbutton_Click(addbutton, null);
        }
        private void Plan_listBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Skips the change raised while the window is still loading, since the XAML preselects
            // index 0. After that, picking a plan loads its defaults and limits from PK10Helper
            // into the spinners.
            if (this.IsLoaded)
            {
                ListBox listbox = sender as ListBox;
                string Planname = (listbox.SelectedItem as ListBoxItem).Content.ToString();
                DMnum_Spin.Value = PK10Helper.Get_Plan_Manum(Planname);
                Plancycle_Spin.Value = PK10Helper.Get_Plan_Cycle(Planname);
                DMnum_Spin.IsEnabled = PK10Helper.Is_DMnum_Enabled(Planname);
                DMnum_Spin.Maximum = PK10Helper.Get_Plan_maxDMnum(Planname);
            }
        }
    }
    /// <summary>
    /// Row bound by the GridView columns. Every value is a preformatted string: Rate already
    /// carries "%" and Seeds holds the hex form that Add decodes.
    /// </summary>
    public class GongshiRow
    {
        public string ID { get; set; }
        public string Seeds { get; set; }
        public string Rate { get; set; }
        public string Plancount { get; set; }
        public string Cuocount { get; set; }
        public string Maxzhong{ get; set; }
        public string Maxcuo { get; set; }
        public string Curzhong { get; set; } 
        public string Curcuo { get; set; }
    }

}
