/*
 * Charts how often each number from 1 to 10 turned up in the draw positions the user has ticked,
 * over a window of past draws fetched from pk10DB, as a Visifire column or pie chart placed in
 * main_grid. intis restores the saved settings from INI section LZTJ_SET into the fields and
 * controls during construction, and the Loaded handler then draws the first chart. After that,
 * every control event updates the fields and calls dowork, which copies the combo box and check
 * box states into fields, saves all settings through Writeinits and redraws through do_drawchart.
 * The selected positions are held twice, as the comma-terminated string selectN (for example
 * "N1,N4,") that is saved and parsed, and as checkedboxlistbutton, the buttons shown as checked;
 * the click handlers keep both in step. The chart field always holds the last chart built, and the
 * export button saves that chart.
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
using pk10UI;
using pk10UI.Controls;

using Visifire.Charts;
using Xceed.Wpf.Toolkit;
using PK10.Main.enty;

namespace PK10.Main.page
{
    /// <summary>
    /// 冷热分析图表页面 (异步加载数据，防止界面卡顿)
    /// </summary> 
    public partial class Page_nrfx : Page
    {
        /// <summary>
        /// The most recent chart built by CreateChartColumn or CreateChartPie; it is replaced on
        /// every redraw and read by FButton_Click for export.
        /// </summary>
        private Chart chart;
        /// <summary>
        /// Buttons currently shown as checked; check_is_have searches it by Tag, and its tags are
        /// meant to match the tags in selectN.
        /// </summary>
        private List<CheeckboxButton> checkedboxlistbutton = new List<CheeckboxButton>();
        /// <summary>
        /// Set only in nfrxload; the selection and 3D handlers ignore events until then, so control
        /// values assigned in intis during construction neither save settings nor redraw.
        /// </summary>
        private bool isLoaded = false;
        private int drawVersion = 0;

        /// <summary>
        /// Defaults used when no settings are saved: Yanchi_qs and Tongji_qs are passed as the two
        /// arguments of pk10DB.Getpk10_p_history, IsShow_3d is 1 for 3D and 0 for flat, and
        /// combx_px and chat_combox are the selected indices of the sort and chart-type combo
        /// boxes.
        /// </summary>
        private int Yanchi_qs = 0;
        private int Tongji_qs = 100;
        private int IsShow_3d = 1;
        private int combx_px = 0;
        private int chat_combox = 0;
        /// <summary>
        /// Every tag is followed by a comma, so Split(',') leaves a trailing empty piece that all
        /// readers skip, and IndexOf or Replace on "N1," never matches inside "N10,".
        /// </summary>
        private string selectN = "N1,"; //默认冠军冷热

        private List<int> strListy = new List<int>() { 0, 0, 4, 0, 2, 0, 0, 0, 6, 0 };

        //曲线图数据集合
        private List<DateTime> LsTime = new List<DateTime> { new DateTime(2012,1,1), new DateTime(2012,2,1), new DateTime(2012,3,1), 
                                                          new DateTime(2012,4,1), new DateTime(2012,5,1), new DateTime(2012,6,1), 
                                                          new DateTime(2012,7,1), new DateTime(2012,8,1), new DateTime(2012,9,1), 
                                                          new DateTime(2012,10,1), new DateTime(2012,11,1), new DateTime(2012,12,1) };

        private List<string> cherry = new List<string> { "33", "75", "60", "98", "67", "88", "39", "45", "13", "22", "45", "80" };
        private List<string> pineapple = new List<string> { "13", "34", "38", "12", "45", "76", "36", "80", "97", "22", "76", "39" };

        public Page_nrfx()
        {
            // InitializeComponent must run first because intis writes to the named controls;
            // drawing waits for the Loaded event.
            InitializeComponent();
            intis();
            this.Loaded += nfrxload;
        }

        /// <summary>
        /// Reads every setting as a string. If Yanchi_qs_S is missing or empty, the field defaults
        /// are written out as a fresh set instead of being parsed; otherwise the other four keys
        /// are parsed on the assumption that they were saved together with it.
        /// </summary>
        private void intis()
        {
            //初始化参数值
            string Yanchi_qs_S = IniFiles.instance.IniReadvalue("LZTJ_SET", "Yanchi_qs_S");
            string Tongji_qs_S = IniFiles.instance.IniReadvalue("LZTJ_SET", "Tongji_qs_S");
            string IsShow_3d_S = IniFiles.instance.IniReadvalue("LZTJ_SET", "IsShow_3d");
            string combx_px_S = IniFiles.instance.IniReadvalue("LZTJ_SET", "combx_px");
            string chat_combox_S = IniFiles.instance.IniReadvalue("LZTJ_SET", "chat_combox");
            selectN = IniFiles.instance.IniReadvalue("LZTJ_SET", "selectN");
            // An empty saved selection, left behind when every position was unticked, is restored
            // as the first position on the next start.
            if (selectN == "") selectN = "N1,";

            if (Yanchi_qs_S == null || Yanchi_qs_S == "")
            {
                Writeinits();
            }
            else
            {
                Yanchi_qs = int.Parse(Yanchi_qs_S);
                Tongji_qs = int.Parse(Tongji_qs_S);
                IsShow_3d = int.Parse(IsShow_3d_S);
                combx_px = int.Parse(combx_px_S);
                chat_combox = int.Parse(chat_combox_S);
            }

            // Assigning these values raises the controls' change events, but isLoaded is still
            // false at this point, so nothing is saved or redrawn.
            yc_qs.Value = Yanchi_qs;
            tj_qs.Value = Tongji_qs;
            combox_px.SelectedIndex = combx_px;
            combox_chat.SelectedIndex = chat_combox;
            Show_3d.IsChecked = (IsShow_3d == 1) ? true : false;

            string[] selelist = selectN.Split(',');

            foreach (string name in selelist)
            {
                if (name != "")
                {
                    // The Tags N1 to N10 equal the x:Name values, so FindName turns a saved tag
                    // into its button; unknown names return null and are skipped.
                    CheeckboxButton button = this.FindName(name) as CheeckboxButton;
                    if (button != null)
                    {
                        button.Setchekbox_Checked(true);
                        checkedboxlistbutton.Add(button);
                    }
                }
            }

        }

        /// <summary>
        /// 写入初始化参数
        /// </summary>
        public void Writeinits()
        {
            // Always writes all six keys, so a later intis finds a complete set; called after
            // every change through dowork and on first run by intis.
            IniFiles.instance.IniWritevalue("LZTJ_SET", "Yanchi_qs_S", Yanchi_qs + "");
            IniFiles.instance.IniWritevalue("LZTJ_SET", "Tongji_qs_S", Tongji_qs + "");
            IniFiles.instance.IniWritevalue("LZTJ_SET", "IsShow_3d", IsShow_3d + "");
            IniFiles.instance.IniWritevalue("LZTJ_SET", "combx_px", combx_px + "");
            IniFiles.instance.IniWritevalue("LZTJ_SET", "chat_combox", chat_combox + "");
            IniFiles.instance.IniWritevalue("LZTJ_SET", "selectN", selectN + "");
        }

        //复选框的事件
        private void CheeckboxButton_CheckboxButtonItemClick(object sender, RoutedEventArgs e)
        {
            // When IsClciked is true, the tag is added to both the list and selectN unless it is
            // already there, so repeated clicks never duplicate it; otherwise it is removed from
            // both.
            CheeckboxButton temp = (CheeckboxButton)e.Source;
            if (temp.IsClciked)
            {
                if (check_is_have(temp.Tag.ToString()) == false)
                {
                    temp.Setchekbox_Checked(true);
                    checkedboxlistbutton.Add(temp);

                    // Checked separately from the list so that the string never receives the same
                    // tag twice.
                    if (selectN.IndexOf(temp.Tag.ToString() + ",") < 0)
                        selectN = selectN + temp.Tag.ToString() + ",";

                }
            }
            else
            {
                temp.Setchekbox_Checked(false);
                checkedboxlistbutton.Remove(temp);

                // Removing the last selected position leaves selectN empty, and do_drawchart then
                // clears the chart area without drawing a new chart.
                selectN = selectN.Replace(temp.Tag.ToString() + ",", "");

            }

            dowork();//重新加载，保存参数
        }

        private bool check_is_have(string tag)
        {
            // A linear search by Tag text; the Count test is only an early exit.
            if (checkedboxlistbutton.Count < 1) return false;

            foreach (CheeckboxButton temp in checkedboxlistbutton)
            {
                if (temp.Tag.ToString() == tag)
                    return true;
            }

            return false;

        }

        private void dowork()
        {
            // Fields are refreshed from the controls before Writeinits, so the saved values match
            // what do_drawchart draws. Yanchi_qs and Tongji_qs are not read here, so callers must
            // set them first.
            combx_px = combox_px.SelectedIndex;
            chat_combox = combox_chat.SelectedIndex;
            IsShow_3d = (Show_3d.IsChecked == true) ? 1 : 0;

            Writeinits();//写入初始参数

            do_drawchart();
        }

        //复选框的事件
        private void CheeckboxButton_CheckboxButtonItemClickContent(object sender, RoutedEventArgs e)
        {
            // A click on the content selects only this position: the others are unchecked and
            // selectN is replaced by this single tag. If it is already the only selection, the
            // handler returns without saving or redrawing.
            CheeckboxButton temp = (CheeckboxButton)e.Source;
            if (check_is_have(temp.Tag.ToString()) == true && checkedboxlistbutton.Count == 1) return;

            uncheckedbox();
            temp.Setchekbox_Checked(true);
            checkedboxlistbutton.Add(temp);

            selectN = temp.Tag.ToString() + ",";

            dowork();//重新加载，保存参数
        }


        //移除已经选择的
        public void uncheckedbox()
        {
            // Unchecks every listed button and empties the list; callers are left to update
            // selectN themselves.
            if (checkedboxlistbutton.Count < 1) return;

            foreach (CheeckboxButton temp in checkedboxlistbutton)
            {
                temp.Setchekbox_Checked(false);
            }

            checkedboxlistbutton.Clear();

        }

        // 异步加载数据并绘图
        private async void do_drawchart()
        {
            // The heading is set and the old chart cleared before the query starts. The query runs
            // on a thread-pool task, and the code after await resumes on the UI thread, so
            // controls can be touched again.
            pic_stackp_t1.Text = getseleNText(selectN);
            main_grid.Children.Clear();
            int version = ++drawVersion;

            if (selectN.Length > 0)
            {
                // 1. 开启后台任务查询数据 (不卡界面)
                var slowTask = Task.Factory.StartNew(() => pk10DB.Getpk10_p_history(Yanchi_qs, Tongji_qs));
                await slowTask; // 等待数据返回
                if (version != drawVersion) return;
                // The task has already completed by the time Result is read, so reading it does
                // not block.
                var result = slowTask.Result;

                string qh_text = "";
                // The range label uses the Qh of the first and last records in the order returned;
                // an empty result leaves the label blank and gives all-zero counts.
                if (result.Count > 0)
                {
                    qh_text = "从 " + result.First().Qh + " 期到 " + result.Last().Qh + " 期";
                }
                pic_stackp_t2.Text = qh_text;

                // This list is the fixed X axis, 1 to 10, and Getdata_counts returns its counts in
                // the same order.
                List<int> strListx = new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
                //获取原生的
                List<int> intListy = Getdata_counts(selectN, result, strListx);
                //获取排序的结果
                List<int> intListy_px = new List<int>(intListy);
                // Sorting ascending and then reversing gives the counts in descending order; the
                // original list is left untouched so the draw-order view can still use it.
                intListy_px.Sort();
                intListy_px.Reverse();

                //获取排序的X轴变化
                List<int> intListy_px_x = Getdat_pw(intListy_px, intListy);

                //绘图
                if (combx_px == 0)
                {
                    if (chat_combox == 0)
                    {
                        CreateChartColumn("", strListx, intListy, IsShow_3d == 1 ? true : false);
                    }
                    else
                    {
                        CreateChartPie(strListx, intListy, IsShow_3d == 1 ? true : false);
                    }

                }
                else
                {
                    if (chat_combox == 0)
                    {
                        CreateChartColumn("", intListy_px_x, intListy_px, IsShow_3d == 1 ? true : false);
                    }
                    else
                    {
                        CreateChartPie(intListy_px_x, intListy_px, IsShow_3d == 1 ? true : false);
                    }
                }
            }
        }

        /// <summary>
        /// 获取排序后的Y轴和X轴对应关系
        /// </summary>
        private List<int> Getdat_pw(List<int> indata_pxh, List<int> indata_pxq)
        {
            List<int> data_pxx = new List<int>();
            foreach (int key_h in indata_pxh)
            {
                int x = 1;
                foreach (int key in indata_pxq)
                {
                    if (key == key_h)
                    {
                        if (data_pxx.Contains(x) == false)
                        {
                            data_pxx.Add(x);
                            break;
                        }
                    }
                    // Increments on every step, including a match already taken, so x always stays
                    // the 1-based index of key.
                    x += 1;
                }
            }

            return data_pxx;


        }




        /// <summary>
        /// For each candidate number, walks every draw and every selected position and adds one
        /// whenever the number at that position equals it. Each selected position is counted on its
        /// own, and the result lines up index by index with xtjint.
        /// </summary>
        private List<int> Getdata_counts(string selectN_in, List<Pk10_Enty> result, List<int> xtjint)
        {

            List<int> ytjint = new List<int>();
            // "N1,N10," becomes "1,10,", and each piece minus one is a zero-based index into the
            // comma-separated Zjhm. Zjhm must therefore hold at least as many integers as the
            // highest selected position.
            selectN_in = selectN_in.Replace("N", "");

            string[] aTest = selectN_in.Split(',');

            foreach (int key in xtjint)
            {
                int count = 0;

                foreach (Pk10_Enty temp in result)
                {

                    string zjhm = temp.Zjhm;

                    string[] arZjhm = zjhm.Split(',');

                    foreach (string name in aTest)
                    {
                        if (name.Length > 0)
                        {
                            if (int.Parse(arZjhm[int.Parse(name) - 1]) == key)
                            {
                                count++;
                            }
                        }
                    }

                }

                ytjint.Add(count);

            }

            return ytjint;

        }

        /// <summary>
        /// Builds the heading text, for example "N1,N4," becomes "冠军、第4名 冷热分析". An empty input
        /// returns "".
        /// </summary>
        private string getseleNText(string ntext)
        {
            string[] aN = ntext.Split(',');
            string qiutext = "";
            foreach (string sN in aN)
            {
                if (sN == "")
                {
                    continue;
                }
                if (sN == "N1")
                {
                    qiutext = qiutext + "冠军、";
                }
                else if (sN == "N2")
                {
                    qiutext = qiutext + "亚军、";
                }
                else if (sN == "N3")
                {
                    qiutext = qiutext + "季军、";
                }
                else
                {
                    // Any other tag uses the digits after N, so "N10" becomes "第10名".
                    qiutext = qiutext + "第" + sN.Substring(1, sN.Length - 1) + "名、";
                }
            }

            if (qiutext.Length > 0)
                qiutext = qiutext.Substring(0, qiutext.Length - 1) + " 冷热分析";

            return qiutext;
        }

        /// <summary>
        /// 柱状图
        /// </summary>
        public void CreateChartColumn(string name, List<int> valuex, List<int> valuey, Boolean isshow3d)
        {
            // main_grid sets no explicit Width or Height, so these are NaN and the chart takes its
            // size from the grid cell.
            chart = new Chart();
            chart.Width = main_grid.Width;
            chart.Height = main_grid.Height;
            chart.Margin = new Thickness(0);
            chart.BorderThickness = new Thickness(0);
            chart.ToolBarEnabled = false;
            chart.ScrollingEnabled = false;
            chart.View3D = isshow3d;
            chart.AnimationEnabled = true;

            //Y轴
            Axis axisYOne = new Axis();
            axisYOne.AxisMinimum = 0;
            axisYOne.Suffix = "";
            axisYOne.Title = "Y-数值出现次数";
            axisYOne.TitleFontColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#006400"));
            chart.AxesY.Add(axisYOne);

            //X轴
            Axis axisXXY = new Axis();
            axisXXY.Title = "X-数值";
            axisXXY.TitleFontColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#006400"));
            chart.AxesX.Add(axisXXY);

            //线1
            DataSeries CherrySeries = new DataSeries();
            CherrySeries.RenderAs = RenderAs.Column;
            CherrySeries.LabelEnabled = true;
            CherrySeries.LabelFontSize = 10;
            CherrySeries.LabelFontColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#666666"));

            //数据集合



            for (int i = 0; i < valuex.Count; i++)
            {
                DataPoint dataPoint = new DataPoint();
                // Only AxisXLabel is set, with no XValue, so points appear in list order. This is
                // how the sorted view shows its numbers in order of count, for example 2, 1, 3, 4,
                // while valuey[i] gives the height for valuex[i].
                dataPoint.AxisXLabel = valuex[i] + "";
                dataPoint.YValue = valuey[i];
                CherrySeries.DataPoints.Add(dataPoint);
            }

            //显示图形
            chart.Series.Add(CherrySeries);

            Grid chartGrid = new Grid();
            chartGrid.Children.Add(chart);

            main_grid.Children.Add(chartGrid);

        }

        /// <summary>
        /// 饼图
        /// </summary>
        public void CreateChartPie(List<int> valuex, List<int> valuey, Boolean isshow3d)
        {
            // Uses the same chart setup as the column chart, but with a single pie series and no
            // axes.
            chart = new Chart();
            chart.Width = main_grid.Width;
            chart.Height = main_grid.Height;
            chart.Margin = new Thickness(0);
            chart.BorderThickness = new Thickness(0);
            chart.ToolBarEnabled = false;
            chart.ScrollingEnabled = false;
            chart.View3D = isshow3d;
            chart.AnimationEnabled = true;

            DataSeries CherrySeries = new DataSeries();
            CherrySeries.RenderAs = RenderAs.Pie;


            for (int i = 0; i < valuex.Count; i++)
            {
                DataPoint dataPoint = new DataPoint();
                dataPoint.AxisXLabel = valuex[i] + "";
                // Each slice is labelled by its number both on the chart and in the legend, and
                // each point gets its own click handler for exploding it.
                dataPoint.LegendText = "##" + valuex[i];
                dataPoint.YValue = valuey[i];
                dataPoint.MouseLeftButtonDown += dataPoint_MouseLeftButtonDown;
                CherrySeries.DataPoints.Add(dataPoint);
            }

            CherrySeries.MovingMarkerEnabled = true;
            //显示图形
            chart.Series.Add(CherrySeries);

            Grid chartGrid = new Grid();
            chartGrid.Children.Add(chart);

            main_grid.Children.Add(chartGrid);

        }

        private void dataPoint_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The handler is attached to each point, so the sender is the clicked slice; each
            // click toggles it between pulled out and back in place.
            DataPoint dp = (DataPoint)sender;
            dp.Exploded = !dp.Exploded;
        }

        /// <summary>
        /// 折线图
        /// </summary>
        /// <param name="name"></param>
        public void CreateChartSpline(String name, List<DateTime> lsTime, List<String> cherry, List<String> pineapple)
        {
            Chart chart = new Chart();
            chart.Width = 580;
            chart.Height = 380;
            chart.Margin = new Thickness(100, 5, 10, 5);
            chart.ToolBarEnabled = false;
            chart.ScrollingEnabled = false;
            chart.View3D = true;

            Title title = new Title();
            title.Text = name;
            title.Padding = new Thickness(0, 10, 5, 0);
            chart.Titles.Add(title);

            //X轴
            Axis axisX = new Axis();
            axisX.IntervalType = Visifire.Charts.IntervalTypes.Months;
            axisX.Interval = 1;
            axisX.ValueFormatString = "MM月";
            chart.AxesX.Add(axisX);

            //Y轴
            Axis axisY = new Axis();
            axisY.AxisMinimum = 0;
            axisY.Suffix = "斤";
            chart.AxesY.Add(axisY);

            //线1
            DataSeries CherrySeries = new DataSeries();
            CherrySeries.LegendText = "樱桃";
            CherrySeries.RenderAs = RenderAs.Spline;
            CherrySeries.XValueType = ChartValueTypes.Date;

            //数据集合
            for (int i = 0; i < lsTime.Count; i++)
            {
                DataPoint dataPoint = new DataPoint();
                dataPoint.XValue = lsTime[i];
                dataPoint.YValue = double.Parse(cherry[i]);
                dataPoint.MarkerSize = 8;
                CherrySeries.DataPoints.Add(dataPoint);
            }

            //线2
            DataSeries LineSeries = new DataSeries();
            LineSeries.LegendText = "菠萝";
            LineSeries.RenderAs = RenderAs.Spline;
            LineSeries.XValueType = ChartValueTypes.Date;

            //数据集合
            for (int i = 0; i < lsTime.Count; i++)
            {
                DataPoint dataPoint = new DataPoint();
                dataPoint.XValue = lsTime[i];
                dataPoint.YValue = double.Parse(pineapple[i]);
                dataPoint.MarkerSize = 8;
                LineSeries.DataPoints.Add(dataPoint);
            }

            //显示图形
            chart.Series.Add(CherrySeries);
            chart.Series.Add(LineSeries);

            Grid chartGrid = new Grid();
            chartGrid.Children.Add(chart);
            main_grid.Children.Add(chartGrid);
        }

        private void nfrxload(object sender, RoutedEventArgs e)
        {
            // isLoaded is set before drawing so that later control events take effect. This first
            // draw calls do_drawchart directly, so it does not save the settings again.
            isLoaded = true;
            do_drawchart();
        }

       
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // dowork reads the new SelectedIndex itself, so the handler only needs to forward the
            // event.
            if (isLoaded)
                dowork();

        }
        private void combox_px_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (isLoaded)
                dowork();
        }

        private void Show_3d_Checked(object sender, RoutedEventArgs e)
        {
            if (isLoaded)
                dowork();

        }

        private void Show_3d_Unchecked(object sender, RoutedEventArgs e)
        {
            if (isLoaded)
                dowork();
        }

        private void tj_qs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter commits both spinner values, with the fractional part cut off by the cast;
                // Handled stops the key from being processed any further.
                Yanchi_qs = (int)(yc_qs.Value ?? Yanchi_qs);
                Tongji_qs = (int)(tj_qs.Value ?? Tongji_qs);
                dowork();
                e.Handled = true;
            }
        }

        private void tj_qs_Spinned(object sender, SpinEventArgs e)
        {
            // The new count is taken as the control's current Value plus or minus one, depending
            // on the spin direction; for example, 100 spun up gives Tongji_qs 101.
            SpinDirection nowkey = e.Direction;
            if (isLoaded)
            {
                if (nowkey == SpinDirection.Decrease)
                {
                    //减
                    Yanchi_qs = (int)(double)yc_qs.Value;
                    Tongji_qs = (int)(double)tj_qs.Value - 1;
                    dowork();

                }
                else
                {
                    //加
                    Yanchi_qs = (int)(double)yc_qs.Value;
                    Tongji_qs = (int)(double)tj_qs.Value + 1;
                    dowork();

                }
            }
        }

        private void yc_qs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                Yanchi_qs = (int)(yc_qs.Value ?? Yanchi_qs);
                Tongji_qs = (int)(tj_qs.Value ?? Tongji_qs);
                dowork();
                e.Handled = true;
            }
        }

        private void yc_qs_Spinned(object sender, SpinEventArgs e)
        {
            // Works like tj_qs_Spinned, but applies the step to Yanchi_qs and keeps Tongji_qs as
            // shown.
            SpinDirection nowkey = e.Direction;
            if (isLoaded)
            {
                if (nowkey == SpinDirection.Decrease)
                {
                    //减
                    Yanchi_qs = (int)(double)yc_qs.Value - 1;
                    Tongji_qs = (int)(double)tj_qs.Value;
                    dowork();

                }
                else
                {
                    //加
                    Yanchi_qs = (int)(double)yc_qs.Value + 1;
                    Tongji_qs = (int)(double)tj_qs.Value;
                    dowork();

                }
            }
        }     

        private void FButton_Click(object sender, RoutedEventArgs e)
        {
            // An empty path means nothing is exported; otherwise the chart now on display, which
            // is the last one built, is written to that file.
            string filename = FileHelp.Savefile_jpeg();

            if (filename != "")
            {
                FileHelp.ExportToPng(new Uri(filename), chart);
            }
        }
    }
}
