/*
 * Draws, for the chosen draw positions, how many past draws missed each number from 1 to 10. The
 * constructor restores settings from the YLTJ_SET ini section, and the first chart waits for the
 * Loaded event. After that, every control change goes through dowork, which copies control state
 * into fields, writes all settings back and redraws. do_drawchart loads the history off the UI
 * thread, computes one miss count per number, and plots the counts either in number order or
 * sorted descending, with Getdat_pw supplying the matching labels. selectN, a comma-terminated tag
 * list such as "N1,N4,", and checkedboxlistbutton together hold the selection, and every click
 * handler must keep them in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using PK10.Main.Util;
using PK10.Main.enty;
using Visifire.Charts;

namespace PK10.Main.page
{
    /// <summary>
    /// Page_ylfx.xaml 页面构造
    /// </summary>
    public partial class Page_ylfx : Page
    {
        public Page_ylfx()
        {
            InitializeComponent();

            // intis needs the named controls created by InitializeComponent, and it fills them
            // before the page has loaded.
            this.intis();
            // Drawing waits for Loaded; nfrxload also sets isLoaded, which enables the change
            // handlers.
            this.Loaded += new RoutedEventHandler(nfrxload);
        }

        /// <summary>
        /// Set by CreateChartColumn and CreateChartPie to the chart they build; FButton_Click
        /// exports whatever this holds.
        /// </summary>
        Chart chart;

        //选中的对象
        List<pk10UI.Controls.CheeckboxButton> checkedboxlistbutton = new List<pk10UI.Controls.CheeckboxButton>();
        /// <summary>
        /// Stays false until Loaded fires; the combo, checkbox and spin handlers test it so that
        /// control changes made by intis neither redraw nor write settings.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// These five fields are the defaults used when the ini file has no saved values. Yanchi_qs
        /// and Tongji_qs are passed to pk10DB.Getpk10_p_history. IsShow_3d is 1 for 3D and 0
        /// otherwise. For the two combo indexes, 0 means number order and column chart.
        /// </summary>
        private int Yanchi_qs = 0;
        private int Tongji_qs = 100;
        private int IsShow_3d = 1;
        private int combx_px = 0;
        private int chat_combox = 0;
        // Counts redraw requests; only the newest do_drawchart call plots its result.
        private int drawVersion = 0;

        //初始化
        string selectN = "N1,";

        private List<int> strListy = new List<int> { 0, 0, 4, 0, 2, 0, 0, 0, 6, 0 };
        /// <summary>
        /// Sample series for CreateChartSpline: LsTime gives one x value per point, and cherry and
        /// pineapple supply the y values at the same index as strings.
        /// </summary>
        private List<DateTime> LsTime = new List<DateTime>
        {
            new DateTime(2012, 1, 1), new DateTime(2012, 2, 1), new DateTime(2012, 3, 1), new DateTime(2012, 4, 1),
            new DateTime(2012, 5, 1), new DateTime(2012, 6, 1), new DateTime(2012, 7, 1), new DateTime(2012, 8, 1),
            new DateTime(2012, 9, 1), new DateTime(2012, 10, 1), new DateTime(2012, 11, 1), new DateTime(2012, 12, 1)
        };
        private List<string> cherry = new List<string> { "33", "75", "60", "98", "67", "88", "39", "45", "13", "22", "45", "80" };
        private List<string> pineapple = new List<string> { "13", "34", "38", "12", "45", "76", "36", "80", "97", "22", "76", "39" };

        /// <summary>
        /// Only Yanchi_qs_S decides whether saved values are used. If it is empty or null, the
        /// field defaults are written out. Otherwise all five numbers go through int.Parse, which
        /// throws if any of them is missing or not an integer.
        /// </summary>
        private void intis()
        {
            //读取参数
            string _Yanchi_qs = IniFiles.instance.IniReadvalue("YLTJ_SET", "Yanchi_qs_S");
            string _Tongji_qs = IniFiles.instance.IniReadvalue("YLTJ_SET", "Tongji_qs_S");
            string _IsShow_3d = IniFiles.instance.IniReadvalue("YLTJ_SET", "IsShow_3d");
            string _combx_px = IniFiles.instance.IniReadvalue("YLTJ_SET", "combx_px");
            string _chat_combox = IniFiles.instance.IniReadvalue("YLTJ_SET", "chat_combox");
            selectN = IniFiles.instance.IniReadvalue("YLTJ_SET", "selectN");
            // An empty saved selection falls back to position 1, so a first run starts with the
            // first position chosen.
            if (selectN == "") selectN = "N1,";
            if (_Yanchi_qs == "" || _Yanchi_qs == null)//参数空
            {
                // Persists the defaults together with the selectN just read or defaulted, so the
                // next start takes the parse branch.
                Writeinits();
            }
            else
            {
                Yanchi_qs = int.Parse(_Yanchi_qs);
                Tongji_qs = int.Parse(_Tongji_qs);
                IsShow_3d = int.Parse(_IsShow_3d);
                combx_px = int.Parse(_combx_px);
                chat_combox = int.Parse(_chat_combox);

            }
            yc_qs.Value = Yanchi_qs;
            tj_qs.Value = Tongji_qs;

            // These assignments raise SelectionChanged and Checked or Unchecked, but isLoaded is
            // still false, so the handlers do nothing.
            combox_px.SelectedIndex = combx_px;
            combox_chat.SelectedIndex = chat_combox;
            Show_3d.IsChecked = (IsShow_3d == 1) ? true : false;

            //初始选择
            String[] nlist = selectN.Split(',');
            // Split leaves an empty last element because every tag ends with a comma, and empty
            // items are skipped. Each tag is looked up by x:Name, which in the XAML equals the Tag
            // of the same button; names that find no button are ignored.
            foreach (String item in nlist)
            {
                if (item != "")
                {
                    pk10UI.Controls.CheeckboxButton button = this.FindName(item) as pk10UI.Controls.CheeckboxButton;
                    if (button != null)
                    {

                        button.Setchekbox_Checked(true);
                        checkedboxlistbutton.Add(button);
                    }
                }
            }
        }
        //写入参数
        public void Writeinits()
        {
            // All six settings are written as strings; this runs on a first run and after every
            // change via dowork.
            IniFiles.instance.IniWritevalue("YLTJ_SET", "Yanchi_qs_S", Yanchi_qs + "");
            IniFiles.instance.IniWritevalue("YLTJ_SET", "Tongji_qs_S", Tongji_qs + "");
            IniFiles.instance.IniWritevalue("YLTJ_SET", "IsShow_3d", IsShow_3d + "");
            IniFiles.instance.IniWritevalue("YLTJ_SET", "combx_px", combx_px + "");
            IniFiles.instance.IniWritevalue("YLTJ_SET", "chat_combox", chat_combox + "");
            IniFiles.instance.IniWritevalue("YLTJ_SET", "selectN", selectN + "");
        }


        private void nfrxload(object sender, RoutedEventArgs e)
        {
            // Setting the flag before the draw means every later control change redraws through
            // dowork.
            isLoaded = true;
            do_drawchart();
        }


        //选中数据

        private void CheeckboxButton_CheckboxButtonItemClick(object sender, RoutedEventArgs e)
        {
            // IsClciked gives the state after the click. True adds the button to both the list and
            // selectN unless it is already listed; false removes it from both.
            var temp = e.Source as pk10UI.Controls.CheeckboxButton;
            if (temp.IsClciked)
            {
                if (check_is_have(temp.Tag.ToString()) == false)
                {
                    temp.Setchekbox_Checked(true);
                    checkedboxlistbutton.Add(temp);

                    // Tags are stored with a trailing comma, so searching for "N1," does not match
                    // inside "N10,", and the Replace below removes only the exact tag.
                    if (selectN.IndexOf(temp.Tag.ToString() + ",") < 0) selectN = selectN + temp.Tag.ToString() + ",";
                }
            }
            else
            {
                temp.Setchekbox_Checked(false);
                checkedboxlistbutton.Remove(temp);

                selectN = selectN.Replace(temp.Tag.ToString() + ",", "");
            }
            dowork();
        }

        private bool check_is_have(string tag) {

            // Matches by Tag text rather than by control instance, with a linear scan of the
            // selected buttons.
            if (checkedboxlistbutton.Count < 1) return false;

            foreach (pk10UI.Controls.CheeckboxButton obj in checkedboxlistbutton)
            {
                if (obj.Tag.ToString() == tag)
                    return true;
            }
            return false;
        }



        private void dowork()
        {
            // Sort, chart and 3D choices are copied from the controls, but the two count fields
            // are not read here, so callers that change them set them first.
            combx_px = combox_px.SelectedIndex;
            chat_combox = combox_chat.SelectedIndex;
            if (Show_3d.IsChecked == true) IsShow_3d = 1;
            else IsShow_3d = 0;
            // Settings are written before the redraw starts, so the ini file already holds the new
            // state while the history is still loading.
            Writeinits();
            do_drawchart();
        }


        /// <summary>
        /// Clicking a button's content makes that position the only selected one.
        /// </summary>
        private void CheeckboxButton_CheckboxButtonItemClickContent(object sender, RoutedEventArgs e)
        {
            var temp = e.Source as pk10UI.Controls.CheeckboxButton;
            // If the clicked button is already the sole selection, nothing changes, so there is no
            // write and no redraw.
            if (
                check_is_have(temp.Tag.ToString()) &&
                checkedboxlistbutton.Count == 1
                )
                return;

            // uncheckedbox resets only the buttons and the list; selectN is rewritten just below
            // to the single tag.
            uncheckedbox();
            temp.Setchekbox_Checked(true);
            checkedboxlistbutton.Add(temp);
            selectN = temp.Tag.ToString() + ",";
            dowork();
        }

        /// <summary>
        /// 复位选中状态
        /// </summary>
        public void uncheckedbox()
        {
            if (checkedboxlistbutton.Count < 1)
                return;
            foreach (pk10UI.Controls.CheeckboxButton item in checkedboxlistbutton)
            {
                item.Setchekbox_Checked(false);
            }
            // selectN is left untouched here, so any caller must rewrite it to match the now empty
            // list.
            checkedboxlistbutton.Clear();
        }
        //开始处理图形
        private async void do_drawchart()
        {
            // The heading and the cleared chart area update at once. With an empty selectN the
            // area stays empty and the range text keeps its previous value.
            int version = ++drawVersion;
            pic_stackp_t1.Text = getseleNText(selectN);
            main_grid.Children.Clear();
            if (selectN.Length > 0)
            {
                // The history query runs on a thread-pool task. After the await the method resumes
                // on the UI thread, which the control updates below require.
                var slowTask = new Task<List<Pk10_Enty>>(() => pk10DB.Getpk10_p_history(Yanchi_qs, Tongji_qs));
                slowTask.Start();
                await slowTask;
                if (version != drawVersion) return;
                List<Pk10_Enty> result = slowTask.Result;
                String qh_text="";
                // The range text takes Qh from the first and last rows in the order returned; with
                // no rows it becomes empty.
                if (result.Count > 0)
                {
                    qh_text = "从 " + result.First().Qh + " 期到 " + result.Last().Qh + " 期";
                }
                pic_stackp_t2.Text = qh_text;
                //取对应列

                List<int> strListx = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
                List<int> intListy = Getdata_counts(selectN, result, strListx);

                //X取反排序
                List<int> intListy_px = new List<int>(intListy);
                // Sort then Reverse gives the counts in descending order, e.g. [5,8,5,2] becomes
                // [8,5,5,2].
                intListy_px.Sort();
                intListy_px.Reverse();
                List<int> intListy_px_x = Getdat_pw(intListy_px, intListy);
                //开始画
                if (combx_px == 0)
                {
                    if (chat_combox == 0)
                    {
                        // Number order: x labels 1 to 10, each with its own miss count.
                        CreateChartColumn("", strListx, intListy, (IsShow_3d == 1) ? true : false);
                    }
                    else
                    {
                        CreateChartPie(strListx, intListy, (IsShow_3d == 1) ? true : false);
                    }
                }
                else
                {
                    if (chat_combox == 0)
                    {
                        // Sorted order: the labels are the numbers from Getdat_pw, paired by index
                        // with the descending counts.
                        CreateChartColumn("", intListy_px_x, intListy_px, (IsShow_3d == 1) ? true : false);
                    }
                    else
                    {
                        CreateChartPie(intListy_px_x, intListy_px, (IsShow_3d == 1) ? true : false);
                    }
                }

            }

        }
        /// <summary>
        /// 得到数值列的排名
        /// </summary>
        /// <param name="indata_pxh"></param>
        /// <param name="indata_pxq"></param>
        /// <returns></returns>
        private List<int> Getdat_pw(List<int> indata_pxh, List<int> indata_pxq)
        {

            // Positions are 1-based in the unsorted list, and since that list runs from number 1
            // to 10, each position is also the number itself. For each sorted value, the first
            // position holding that value and not yet used is taken, so ties keep ascending order.
            // For [5,8,5,2] sorted to [8,5,5,2] the result is [2,1,3,4]; the second 5 skips
            // position 1 because outdata already holds it.
            List<int> outdata = new List<int>();
            foreach (int item in indata_pxh)
            {
                int i = 1;
                foreach (int v in indata_pxq)
                {
                    if (v == item)
                    {
                        if (!outdata.Contains(i))
                        {
                            outdata.Add(i);
                            break;
                        }
                    }
                    i++;
                }
            }

            return outdata;

        }



        /// <summary>
        /// 得到数值列表
        /// </summary>
        /// <param name="selectN_in"></param>
        /// <param name="result"></param>
        /// <param name="xtjint"></param>
        /// <returns></returns>
        private List<int> Getdata_counts(string selectN_in, List<Pk10_Enty> result, List<int> xtjint)
        {
            //count
            List<int> outlist = new List<int>();
            // Removing N turns "N1,N4," into "1,4,", so each entry is a 1-based index into the
            // draw's comma-separated Zjhm.
            selectN_in = selectN_in.Replace("N", "");
            string[] selectN_list = selectN_in.Split(',');
            int count = result.Count;

            foreach (int item in xtjint)
            {
                int xtjcount = 0;
                foreach (Pk10_Enty row in result)
                {
                    string xxxx = row.Zjhm;
                    string[] openlist = xxxx.Split(',');
                    foreach (string n in selectN_list)
                    {
                        if (n.Length > 0)
                        {
                            // Each row's Zjhm needs at least as many integer fields as the highest
                            // selected position, or the indexing or int.Parse throws.
                            if (int.Parse(openlist[int.Parse(n) - 1]) == item)
                            {
                                // Hits are counted per selected position, so one draw can add more
                                // than one hit when several positions are chosen.
                                xtjcount++;
                            }
                        }
                    }
                }
                // Misses equal draws minus hits. With 100 draws, positions 1 and 4, and number 7
                // seen 12 times at position 1 and 9 times at position 4, the entry is 100 - 21 =
                // 79.
                outlist.Add(count - xtjcount);
            }
            return outlist;

        }

        private string getseleNText(string ntext)
        {

            // Turns "N1,N4," into "冠军、第4名 遗漏分析". The first three tags get their own names, any
            // other tag uses its digits after N, and the last separator is dropped before the
            // suffix is added.
            string[] outlist = ntext.Split(',');
            string outtext = "";
            foreach (string item in outlist)
            {
                if (item == "")
                {
                    continue;
                }
                else if (item == "N1")
                {
                    outtext += "冠军、";
                }
                else if (item == "N2")
                {
                    outtext += "亚军、";
                }
                else if (item == "N3")
                {
                    outtext += "季军、";
                }
                else
                {
                    outtext = outtext + "第" + item.Substring(1, item.Length - 1) + "名、";
                }
            }
            // An empty selection yields an empty string.
            if (outtext.Length > 0)
                outtext = outtext.Substring(0, outtext.Length - 1) + " 遗漏分析";
            return outtext;

        }




        /// <summary>
        /// 常规图形
        /// </summary>
        /// <param name="name"></param>
        /// <param name="valuex"></param>
        /// <param name="valuey"></param>
        /// <param name="isshow3d"></param>
        public void CreateChartColumn(string name, List<int> valuex, List<int> valuey, bool isshow3d)
        {

            // Storing the new chart in the field lets the export button save it. Its size is
            // copied from main_grid's fixed Width and Height.
            chart = new Chart();
            chart.Width = main_grid.Width;
            chart.Height = main_grid.Height;
            chart.Margin = new Thickness(0);
            chart.BorderThickness = new Thickness(0); ;
            chart.ToolBarEnabled = false;
            chart.ScrollingEnabled = false;
            chart.View3D = isshow3d;
            chart.AnimationEnabled = true;

            //Axis y
            Axis yaxis = new Axis();
            yaxis.AxisMinimum = 0;
            yaxis.Suffix = "";
            yaxis.Title = "Y-数值遗漏次数";
            yaxis.TitleFontColor = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#006400"));
            chart.AxesY.Add(yaxis);

            //Axis x
            Axis xaxis = new Axis();
            xaxis.Title = "X-数值";
            xaxis.TitleFontColor = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#006400"));
            chart.AxesX.Add(xaxis);

            //Create a DataSeries
            DataSeries dataSeries = new DataSeries();
            // StackedColumn with a single series draws one column per point.
            dataSeries.RenderAs = RenderAs.StackedColumn;
            dataSeries.LabelEnabled = true;
            dataSeries.LabelFontSize = 13;
            dataSeries.LabelFontColor = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#006400"));

            // valuex and valuey are read by the same index and must be equally long. Points appear
            // in list order, so the sorted view shows numbers from most to fewest misses, left to
            // right.
            for (int i = 0; i < valuex.Count; i++)
            {
                DataPoint dataPoint = new DataPoint();
                dataPoint.AxisXLabel = (valuex[i]) + "";
                dataPoint.YValue = valuey[i];
                dataSeries.DataPoints.Add(dataPoint);
            }
            //加入图形
            chart.Series.Add(dataSeries);


            Grid grid1 = new Grid();
            grid1.Children.Add(chart);

            // The chart is wrapped in its own Grid and added to main_grid, which do_drawchart
            // cleared before the await.
            this.main_grid.Children.Add(grid1);
        }




        /// <summary>
        /// 饼状图形
        /// </summary>
        /// <param name="valuex"></param>
        /// <param name="valuey"></param>
        /// <param name="isshow3d"></param>
        public void CreateChartPie(List<int> valuex, List<int> valuey, bool isshow3d)
        {

            // Same chart setup as CreateChartColumn, also replacing the field used by export; a
            // pie has no axes, so none are added.
            chart = new Chart();
            chart.Width = main_grid.Width;
            chart.Height = main_grid.Height;
            chart.Margin = new Thickness(0);
            chart.BorderThickness = new Thickness(0); ;
            chart.ToolBarEnabled = false;
            chart.ScrollingEnabled = false;
            chart.View3D = isshow3d;
            chart.AnimationEnabled = true;



            //Create a DataSeries
            DataSeries dataSeries = new DataSeries();
            dataSeries.RenderAs = RenderAs.Pie;
            for (int i = 0; i < valuex.Count; i++)
            {
                DataPoint dataPoint = new DataPoint();
                dataPoint.AxisXLabel = (valuex[i]) + "";
                dataPoint.LegendText = "##" + valuex[i];
                dataPoint.YValue = valuey[i];
                // Every slice gets the click handler, so each one can be pulled out and pushed
                // back on its own.
                dataPoint.MouseLeftButtonDown += new MouseButtonEventHandler(dataPoint_MouseLeftButtonDown);
                dataSeries.DataPoints.Add(dataPoint);
            }
            //加入图形
            chart.Series.Add(dataSeries);


            Grid grid1 = new Grid();
            grid1.Children.Add(chart);

            this.main_grid.Children.Add(grid1);
        }

        //点击突出
        void dataPoint_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // sender is the DataPoint the handler was attached to in CreateChartPie; each click
            // toggles its Exploded state.
            DataPoint dataPoint = (DataPoint)sender;
            dataPoint.Exploded = !dataPoint.Exploded;
        }

        /// <summary>
        /// 创建图形
        /// </summary>
        /// <param name="name"></param>
        /// <param name="lsTime"></param>
        /// <param name="cherry"></param>
        /// <param name="pineapple"></param>
        public void CreateChartSpline(string name, List<DateTime> lsTime, List<string> cherry, List<string> pineapple)
        {

            // Uses a local chart, so the field read by FButton_Click keeps its value. It also adds
            // to main_grid without clearing it first.
            Chart chart = new Chart();
            chart.Width = 580;
            chart.Height = 380;
            chart.Margin = new Thickness(100, 5, 10, 5);
            chart.ToolBarEnabled = false;
            chart.ScrollingEnabled = false;
            chart.View3D = true;

            //Title
            Title title = new Title();
            title.Text = name;
            title.Padding = new Thickness(0, 10, 5, 0);
            chart.Titles.Add(title);

            //Axis x
            Axis xaxis = new Axis();
            // One x-axis step per month, each labelled with its month number.
            xaxis.IntervalType = IntervalTypes.Months;
            xaxis.Interval = 1;
            xaxis.ValueFormatString = "MM月";

            chart.AxesX.Add(xaxis);

            //Axis y
            Axis yaxis = new Axis();
            yaxis.AxisMinimum = 0;
            yaxis.Suffix = "斤";
            chart.AxesY.Add(yaxis);

            //Create a DataSeries
            DataSeries dataSeries1 = new DataSeries();
            dataSeries1.LegendText = "樱桃";
            dataSeries1.RenderAs = RenderAs.Spline;
            dataSeries1.XValueType = ChartValueTypes.DateTime;

            // cherry and pineapple need at least lsTime.Count entries, each readable by
            // double.Parse.
            for (int i = 0; i < lsTime.Count; i++)
            {
                DataPoint dataPoint = new DataPoint();
                dataPoint.XValue = lsTime[i];
                dataPoint.YValue = double.Parse(cherry[i]);
                dataPoint.MarkerSize = 8;
                dataSeries1.DataPoints.Add(dataPoint);
            }
            chart.Series.Add(dataSeries1);

            DataSeries dataSeries2 = new DataSeries();
            dataSeries2.LegendText = "菠萝";
            dataSeries2.RenderAs = RenderAs.Spline;
            dataSeries2.XValueType = ChartValueTypes.DateTime;
            for (int i = 0; i < lsTime.Count; i++)
            {
                DataPoint dataPoint = new DataPoint();
                dataPoint.XValue = lsTime[i];
                dataPoint.YValue = double.Parse(pineapple[i]);
                dataPoint.MarkerSize = 8;
                dataSeries2.DataPoints.Add(dataPoint);
            }
            chart.Series.Add(dataSeries2);

            Grid grid1 = new Grid();
            grid1.Children.Add(chart);

            this.main_grid.Children.Add(grid1);
        }

        /// <summary>
        /// 下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // intis sets combox_px before combox_chat. Without the isLoaded check, dowork would
            // run while combox_chat still had no selection and store its index of -1 in
            // chat_combox and the ini file.
            if (isLoaded) dowork();
        }
        private void combox_px_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (isLoaded) dowork();
        }
        /// <summary>
        /// Both checkbox states go through dowork, which reads IsChecked itself.
        /// </summary>
        private void Show_3d_Checked(object sender, RoutedEventArgs e)
        {
            if (isLoaded) dowork();
        }

        private void Show_3d_Unchecked(object sender, RoutedEventArgs e)
        {
            if (isLoaded) dowork();
        }

        private void tj_qs_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter takes both boxes' current values, so a typed number is applied without
            // spinning; this handler does not test isLoaded.
            if (e.Key == Key.Return)
            {
                Yanchi_qs = yc_qs.Value.HasValue ? (int)yc_qs.Value : Yanchi_qs;
                Tongji_qs = tj_qs.Value.HasValue ? (int)tj_qs.Value : Tongji_qs;
                dowork();
                // Marking the key handled stops Enter from being passed on to other handlers.
                e.Handled = true;
            }
        }

        private void tj_qs_Spinned(object sender, Xceed.Wpf.Toolkit.SpinEventArgs e)
        {
            var direc = e.Direction;
            if (isLoaded)
            {
                // The count field is set one step from the control's current Value in the spin
                // direction, matching the Increment of 1 in the XAML; the delay box's Value is
                // used as it is.
                if (direc == Xceed.Wpf.Toolkit.SpinDirection.Decrease)
                {
                    Yanchi_qs = (int)yc_qs.Value;
                    Tongji_qs = (int)tj_qs.Value - 1;
                    dowork();
                }
                else
                {
                    Yanchi_qs = (int)yc_qs.Value;
                    Tongji_qs = (int)tj_qs.Value + 1;
                    dowork();

                }
            }
        }

        private void yc_qs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                Yanchi_qs = yc_qs.Value.HasValue ? (int)yc_qs.Value : Yanchi_qs;
                Tongji_qs = tj_qs.Value.HasValue ? (int)tj_qs.Value : Tongji_qs;
                dowork();
                e.Handled = true;
            }

        }

        /// <summary>
        /// Mirrors tj_qs_Spinned with the roles swapped: the delay count moves by one and the count
        /// box is read as it is.
        /// </summary>
        private void yc_qs_Spinned(object sender, Xceed.Wpf.Toolkit.SpinEventArgs e)
        {
            var direc = e.Direction;
            if (isLoaded)
            {
                if (direc == Xceed.Wpf.Toolkit.SpinDirection.Decrease)
                {
                    Yanchi_qs = (int)yc_qs.Value - 1;
                    Tongji_qs = (int)tj_qs.Value;
                    dowork();
                }
                else
                {
                    Yanchi_qs = (int)yc_qs.Value + 1;
                    Tongji_qs = (int)tj_qs.Value;
                    dowork();

                }
            }
        }

        private void FButton_Click(object sender, RoutedEventArgs e)
        {
            // Savefile_jpeg yields an empty string when no path is given, and then nothing is
            // exported; otherwise the chart in the field, the last column or pie chart built, is
            // written to that path.
            String path = FileHelp.Savefile_jpeg();
            if (path != "")
            {
                FileHelp.ExportToPng(new Uri(path), chart);
            }

        }
    }
}
