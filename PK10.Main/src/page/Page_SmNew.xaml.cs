/*
 * Computes and shows, for a window of past draws, how many times each of ten positions held a big
 * (above 5) or small number and an odd or even one. load_data fetches the draw rows on a worker
 * thread, then main_jishu counts them on another, turning the counts into one summary row. Each
 * position's four counts are stored as a comma-joined string. load_data splits those strings into
 * the forty labels of the table, and CreateChart splits the same strings again to build one column
 * series per category. smlist holds the latest summary and is shared between load_data and
 * CreateChart, so CreateChart must run only after smlist holds at least one row.
 */
using PK10.Main.enty;
using PK10.Main.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PK10.Main.page
{
    /// <summary>
    /// Page_SmNew.xaml 的交互逻辑
    /// </summary>
    public partial class Page_SmNew : Page
    {
        /// <summary>
        /// The window settings from the last load. They start at -1 so that the first call to
        /// load_data with real settings always differs from them and triggers a fetch.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;
        private int load_version = 0;
        List<SmNewRow> smlist = new List<SmNewRow>();
        /// <summary>
        /// Chart X values, one per position: 1, 3, 5 … 19, filled in the constructor and read by
        /// index j in CreateChart.
        /// </summary>
        List<int> dt=null;
        /// <summary>
        /// Axis labels for the ten positions, in the same order as the summary fields gj to d10m.
        /// </summary>
        string[] dt_name = new string[] { "冠军", "亚军", "季军", "第4名", "第5名", "第6名", "第7名", "第8名", "第9名", "第10名" };

        public Page_SmNew()
        {
            InitializeComponent();
            // Fills dt with ten odd values from 1 to 19, so position j sits at X = 2j + 1.
            dt = new List<int>();
            dt.Add(1);
            dt.Add(3);
            dt.Add(5);
            dt.Add(7);
            dt.Add(9);
            dt.Add(11);
            dt.Add(13);
            dt.Add(15);
            dt.Add(17);
            dt.Add(19);
        }
        /// <summary>
        /// Only reloads when either setting differs from the cached pair. The new pair is stored
        /// before the first await, so a repeat call with the same values while a load is still
        /// running is ignored. Because the method is async void, exceptions from the fetch or parse
        /// are not returned to the caller.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in)
        {
            if ((Yanchi_qs != Yanchi_qs_in) || (Tongji_qs != Tongji_qs_in))
            {
                this.smlist.Clear();
                this.Yanchi_qs = Yanchi_qs_in;
                this.Tongji_qs = Tongji_qs_in;
                int version = ++this.load_version;

                // The database read runs on the thread pool. The await resumes on the page's
                // dispatcher context, so the label updates below run on the UI thread.
                var slowTask = Task<List< Pk10_Enty >>.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(1, 10, Yanchi_qs_in, Tongji_qs_in));
                await slowTask;
                var data_list = slowTask.Result;


                // Counting also runs off the UI thread. main_jishu is static and touches no page
                // state, so this is possible.
                var slowTask2 = Task<List<SmNewRow>>.Factory.StartNew(() => main_jishu(data_list));
                await slowTask2;
                if (version != this.load_version) return;
                smlist = slowTask2.Result;
                // main_jishu always returns exactly one row, so this guard only matters if smlist
                // was replaced by an empty list.
                if (smlist.Count > 0)
                {
                    // Each field holds "big,small,odd,even". For example, "12,8,9,11" puts 12
                    // under 大, 8 under 小, 9 under 单 and 11 under 双 in the 冠军 row.
                    string[] temp = smlist.First().gj.Split(',');
                    n11.Content = temp[0];
                    n12.Content = temp[1];
                    n13.Content = temp[2];
                    n14.Content = temp[3];
                   
                    temp = smlist.First().yj.Split(',');
                    n21.Content = temp[0];
                    n22.Content = temp[1];
                    n23.Content = temp[2];
                    n24.Content = temp[3];

                    temp = smlist.First().jj.Split(',');
                    n31.Content = temp[0];
                    n32.Content = temp[1];
                    n33.Content = temp[2];
                    n34.Content = temp[3];

                    temp = smlist.First().d4m.Split(',');
                    n41.Content = temp[0];
                    n42.Content = temp[1];
                    n43.Content = temp[2];
                    n44.Content = temp[3];

                    temp = smlist.First().d5m.Split(',');
                    n51.Content = temp[0];
                    n52.Content = temp[1];
                    n53.Content = temp[2];
                    n54.Content = temp[3];

                    temp = smlist.First().d6m.Split(',');
                    n61.Content = temp[0];
                    n62.Content = temp[1];
                    n63.Content = temp[2];
                    n64.Content = temp[3];

                    temp = smlist.First().d7m.Split(',');
                    n71.Content = temp[0];
                    n72.Content = temp[1];
                    n73.Content = temp[2];
                    n74.Content = temp[3];

                    temp = smlist.First().d8m.Split(',');
                    n81.Content = temp[0];
                    n82.Content = temp[1];
                    n83.Content = temp[2];
                    n84.Content = temp[3];

                    temp = smlist.First().d9m.Split(',');
                    n91.Content = temp[0];
                    n92.Content = temp[1];
                    n93.Content = temp[2];
                    n94.Content = temp[3];

                    temp = smlist.First().d10m.Split(',');
                    n101.Content = temp[0];
                    n102.Content = temp[1];
                    n103.Content = temp[2];
                    n104.Content = temp[3];

                    // Runs only after smlist is filled, because CreateChart reads smlist.First()
                    // and would throw on an empty list.
                    CreateChart();
                }
                
            }
        }
        /// <summary>
        /// Replaces any previous chart in gridchart with a new one. It builds four series (大, 小, 单,
        /// 双) of ten points each, so every position shows four side-by-side columns.
        /// </summary>
        public void CreateChart()
        {
            gridchart.Children.Clear();
            Visifire.Charts.Chart mChart = new Visifire.Charts.Chart();
            // The XAML sets no size on gridchart, so these copy WPF's default NaN, which leaves
            // the chart sized by layout.
            mChart.Width = gridchart.Width;
            mChart.Height = gridchart.Height;
            mChart.Margin = new Thickness(0);
            mChart.BorderThickness = new Thickness(0);
            mChart.Rendered += new EventHandler(chart_Rendered);//事件
            mChart.AnimationEnabled = true;//动画效果
            mChart.ToolBarEnabled = false;//不显示工具条
            mChart.ScrollingEnabled = true;
            mChart.View3D = true;//是否3D
            Visifire.Charts.Title mTitle = new Visifire.Charts.Title();//标题
            mTitle.Text = "双面统计";
            mChart.Titles.Add(mTitle);
            Visifire.Charts.Axis y = new Visifire.Charts.Axis();
            // i selects both the series name and which of the four comma-separated counts each
            // point reads, so the switch order must match the "big,small,odd,even" string order.
            for (int i = 0; i < 4; i++)
            {
                Visifire.Charts.DataSeries column1 = new Visifire.Charts.DataSeries();//用于柱 状图显示
                column1.RenderAs = Visifire.Charts.RenderAs.Column;
                column1.XValueType = Visifire.Charts.ChartValueTypes.Auto;
                Visifire.Charts.DataPoint dataPoint1 = null;
                string name = "";
                switch (i)
                {
                    case 0:
                        name = "大";
                        break;
                    case 1:
                        name = "小";
                        break;
                    case 2:
                        name = "单";
                        break;
                    case 3:
                        name = "双";
                        break;
                }
                column1.ShowInLegend = true;
                column1.LabelEnabled = true;
                column1.LabelFontSize = 11;
                column1.LabelFontColor= new SolidColorBrush(Color.FromArgb(255, 0, 100, 0));
                column1.Name = name;
                //加入点
                for (int j = 0; j < 10; j++)
                {
                   
                    dataPoint1 = new Visifire.Charts.DataPoint();
                    // Point j gets X = dt[j]. For example, j = 3 gives X = 7 and the label 第4名.
                    dataPoint1.XValue = dt[j];
                    int value = 0;
                    // Each branch maps position j to its summary field. Only one branch matches
                    // per j, and int.Parse throws if a field is not numeric.
                    if(j == 0)
                    {
                        string[] temp = smlist.First().gj.Split(',');
                        value = int.Parse(temp[i]);
                    }
                    if (j == 1)
                    {
                        string[] temp = smlist.First().yj.Split(',');
                        value = int.Parse(temp[i]);
                    }
                    if (j == 2)
                    {
                        string[] temp = smlist.First().jj.Split(',');
                        value = int.Parse(temp[i]);
                    }
                    if (j == 3)
                    {
                        string[] temp = smlist.First().d4m.Split(',');
                        value = int.Parse(temp[i]);
                    }
                    if (j == 4)
                    {
                        string[] temp = smlist.First().d5m.Split(',');
                        value = int.Parse(temp[i]);
                    }
                    if (j == 5)
                    {
                        string[] temp = smlist.First().d6m.Split(',');
                        value = int.Parse(temp[i]);
                    }
                    if (j == 6)
                    {
                        string[] temp = smlist.First().d7m.Split(',');
                        value = int.Parse(temp[i]);
                    }
                    if (j == 7)
                    {
                        string[] temp = smlist.First().d8m.Split(',');
                        value = int.Parse(temp[i]);
                    }
                    if (j == 8)
                    {
                        string[] temp = smlist.First().d9m.Split(',');
                        value = int.Parse(temp[i]);
                    }
                    if (j == 9)
                    {
                        string[] temp = smlist.First().d10m.Split(',');
                        value = int.Parse(temp[i]);
                    }
                    dataPoint1.AxisXLabel = dt_name[j];
                    dataPoint1.YValue = value;

                    column1.DataPoints.Add(dataPoint1);
                }

                mChart.Series.Add(column1);
            }
            gridchart.Children.Add(mChart);
        }

        /// <summary>
        /// Attached to every chart built by CreateChart; it receives the chart as sender.
        /// </summary>
        void chart_Rendered(object sender, EventArgs e)
        {
            Visifire.Charts.Chart control = sender as Visifire.Charts.Chart;

        }

        /// <summary>
        /// Counts per position across all draws in result. dt[j] counts numbers above 5 and ds[j]
        /// counts odd numbers. Small and even are derived as the draw count minus those. These
        /// local arrays are unrelated to the page's dt field.
        /// </summary>
        public static List<SmNewRow> main_jishu(List<Pk10_Enty> result)
        {
            List<SmNewRow> list_rows = new List<SmNewRow>();

            // Sized for ten positions. A draw string with more than ten comma-separated values
            // would index past the end and throw.
            int[] dt = new int[10];
            int[] ds = new int[10];

            for (int i = 0; i < result.Count; i++)
            {
                Pk10_Enty rowView = result[i];


                string[] arr = rowView.Zjhm.Split(',');
                for (int j = 0; j < arr.Length; j++)
                {

                    // 6 through 10 count as big and 5 or less as small. For example, a draw with
                    // position 1 = 6 adds to dt[0], and with position 1 = 5 it does not.
                    if (int.Parse(arr[j]) > 5)
                    {
                        dt[j]++;
                    }
                    if (int.Parse(arr[j]) % 2 != 0)
                    {
                        ds[j]++;
                    }
                }

            }       

            // The draw count is the base for both complements. With 20 draws, dt[0] = 12 and ds[0]
            // = 9, gj becomes "12,8,9,11". An empty result gives "0,0,0,0" for every position.
            int count_all = result.Count;
            SmNewRow row = new SmNewRow();
            row.Qs = "合计";
            row.Kjsj = "";

            row.gj = dt[0] + "," + (count_all - dt[0]) + "," + ds[0] + "," + (count_all - ds[0]);
            row.yj = dt[1] + "," + (count_all - dt[1]) + "," + ds[1] + "," + (count_all - ds[1]);
            row.jj = dt[2] + "," + (count_all - dt[2]) + "," + ds[2] + "," + (count_all - ds[2]);
            row.d4m = dt[3] + "," + (count_all - dt[3]) + "," + ds[3] + "," + (count_all - ds[3]);
            row.d5m = dt[4] + "," + (count_all - dt[4]) + "," + ds[4] + "," + (count_all - ds[4]);
            row.d6m = dt[5] + "," + (count_all - dt[5]) + "," + ds[5] + "," + (count_all - ds[5]);
            row.d7m = dt[6] + "," + (count_all - dt[6]) + "," + ds[6] + "," + (count_all - ds[6]);
            row.d8m = dt[7] + "," + (count_all - dt[7]) + "," + ds[7] + "," + (count_all - ds[7]);
            row.d9m = dt[8] + "," + (count_all - dt[8]) + "," + ds[8] + "," + (count_all - ds[8]);
            row.d10m = dt[9] + "," + (count_all - dt[9]) + "," + ds[9] + "," + (count_all - ds[9]);
            // The list always holds this single summary row, labelled 合计 with an empty Kjsj.
            list_rows.Add(row);


            return list_rows;
        }

   

   
    }

    /// <summary>
    /// One summary row as produced by main_jishu. Qs holds the row label and Kjsj is left empty.
    /// </summary>
    public class SmNewRow
    {
        public string Qs { get; set; }
        public string Kjsj { get; set; }
      
        /// <summary>
        /// Each position property holds four comma-joined counts in the fixed order big, small,
        /// odd, even, which load_data and CreateChart both index by position 0 to 3.
        /// </summary>
        public string gj { get; set; }
        public string yj { get; set; }
        public string jj { get; set; }
        public string d4m { get; set; }
        public string d5m { get; set; }
        public string d6m { get; set; }
        public string d7m { get; set; }
        public string d8m { get; set; }
        public string d9m { get; set; }
        public string d10m { get; set; }
    }

}
