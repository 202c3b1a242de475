/*
 * Finds, for the draws returned by pk10DB.Getpk10_p_history_ws, the streak still running at the
 * end of the list for several kinds of result. These are each position's high/low and odd/even
 * state, the sum of the first two numbers, and five pairs of opposite positions. Every streak
 * longer than one is then shown both as a label and as a column chart. load_data fetches the draws
 * and runs main_jishu on background tasks, then fills labels n01–n24 and calls CreateChart, which
 * reads the shared listcl field. main_jishu is static and touches no page state, so it can run off
 * the UI thread.
 */
using PK10.Main.enty;
using PK10.Main.Util;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Visifire.Charts;
namespace PK10.Main.page
{
    /// <summary>
    /// page_cl.xaml 的交互逻辑
    /// </summary>
    public partial class Page_CL : Page
    {
		public Page_CL()
		{
			this.InitializeComponent();
		}
        /// <summary>
        /// Last parameter pair loaded; -1 marks that nothing has been loaded, so a first call with
        /// any other pair passes the guard in load_data.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;
        private int load_version = 0;
        /// <summary>
        /// Current streak list, longest first; CreateChart charts exactly this list, so it must be
        /// filled before CreateChart runs.
        /// </summary>
        private List<ClongClass> listcl = new List<ClongClass>();
        /// <summary>
        /// Recomputes only when either parameter differs from the last call. The fields are set
        /// before the first await, so a second call with the same pair while loading returns at
        /// once. When called on the UI thread, the code after each await resumes there, which
        /// FindName and the label updates need.
        /// </summary>
        public async void load_data(int Yanchi_qs_in,int Tongji_qs_in)
        {
            if(Yanchi_qs!=Yanchi_qs_in||Tongji_qs!=Tongji_qs_in)
            {
                Yanchi_qs = Yanchi_qs_in;
                Tongji_qs = Tongji_qs_in;
                int version = ++load_version;
                listcl.Clear();
                // Both the query and the counting run on thread-pool tasks, so the page does not
                // block while they work.
                Task<List<Pk10_Enty>> slowTask = Task.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(1, 10, Yanchi_qs_in, Tongji_qs_in));
                await slowTask;
                List<Pk10_Enty> result = slowTask.Result;
                Task<List<ClongClass>> slowTask2 = Task.Factory.StartNew(() => main_jishu(result));
                await slowTask2;
                if (version != load_version) return;
                listcl = slowTask2.Result;
                // Label i+1 (n01, n02, …) shows entry i, e.g. ms 冠军:大 with qs 3 gives 冠军:大3期.
                // main_jishu can return up to 27 entries (11+11+5), but only n01–n24 exist, so
                // FindName returns null for the rest and only the 24 longest are shown.
                for (int i = 0; i < listcl.Count; i++)
                {
                    Label lb = FindName("n" + (i + 1).ToString().PadLeft(2, '0')) as Label;
                    if (lb != null)
                    {
                        lb.Content = listcl[i].ms + listcl[i].qs + "期";
                        lb.Visibility = Visibility.Visible;
                    }
                }
                // Hides the labels after the last entry; the loop reaches n25, which has no
                // element and is skipped by the null check.
                for (int i = listcl.Count; i <= 24; i++)
                {
                    Label lb = FindName("n" + (i + 1).ToString().PadLeft(2, '0')) as Label;
                    if (lb != null)
                    {
                        lb.Visibility = Visibility.Hidden;
                    }
                }
                CreateChart();
            }

        }
        /// <summary>
        /// Builds a fresh Visifire column chart from listcl and puts it in gridchart; clearing the
        /// children first means repeated loads replace the chart rather than stack charts.
        /// </summary>
        public void CreateChart()
        {
            
            gridchart.Children.Clear();

      
            // chart
            Chart chart = new Chart();

            // gridchart sets no Width or Height in the XAML, so these copy NaN, which WPF treats
            // as automatic size.
            chart.Width = gridchart.Width;
            chart.Height = gridchart.Height;
            chart.Margin = new Thickness(0);
            chart.BorderThickness = new Thickness(0);
            chart.AnimationEnabled = true;
            chart.ToolBarEnabled = false;
            chart.ScrollingEnabled = true;
            chart.View3D = true;
            // Title
            Title title = new Title();
            title.Text = "长龙统计";
            chart.Titles.Add(title);

            // X Axis
            Axis xaxis = new Axis();
            chart.AxesX.Add(xaxis);

                DataSeries ds = new DataSeries();
                ds.RenderAs = RenderAs.Column;
                ds.XValueType = ChartValueTypes.Auto;
                ds.ShowInLegend = false;
                ds.LabelEnabled = true;
                ds.LabelFontSize = 11;
                ds.LabelFontColor = new SolidColorBrush(
                (Color)ColorConverter.ConvertFromString("#006400"));
                ds.Name = "";

                // One column per entry in listcl order, so the longest streaks come first on the X
                // axis; an empty list yields a chart with an empty series.
                for (int j = 0; j < listcl.Count; j++)
                {
                    DataPoint dp = new DataPoint();
                    dp.AxisXLabel = listcl[j].ms;
                    dp.YValue = listcl[j].qs;
                    ds.DataPoints.Add(dp);
                }
                chart.Series.Add(ds);

        gridchart.Children.Add(chart);
        }

        /// <summary>
        /// Takes draws whose Zjhm is a comma-separated list of numbers and returns one entry per
        /// streak longer than one. array4/array5 count high/low runs and array6/array7 odd/even
        /// runs for positions 0–9, plus index 10 for the sum of positions 0 and 1. array8/array9
        /// compare position j with position 9-j for j from 0 to 4.
        /// </summary>
        public static List<ClongClass> main_jishu(List<Pk10_Enty> resultin)
        {
            List<ClongClass> listcl_jishu = new List<ClongClass>();
            int[] array4 = new int[11];
            int[] array5 = new int[11];
            int[] array6 = new int[11];
            int[] array7 = new int[11];
            int[] array8 = new int[5];
            int[] array9 = new int[5];

            ClongClass clc;


            // Each pair of counters tracks a run: the matching counter grows and its partner
            // resets to 0. After the last draw, one of each pair holds the length of the streak
            // ending at the last entry of resultin and the other is 0. E.g. values 7, 2, 8, 9 at
            // one position leave array4 at 2 and array5 at 0.
            for (int i = 0; i < resultin.Count; i++)
            {
                Pk10_Enty enty = resultin[i];
                string[] array = enty.Zjhm.Split(',');
                for (int j = 0; j < array.Length; j++)
                {
                    int hm = int.Parse(array[j]);
                    // Values 6 and above count as high; 5 and below, including 5, count as low.
                    if (hm > 5)
                    {
                        array4[j]++;
                        array5[j] = 0;
                    }
                    else
                    {
                        array4[j] = 0;
                        array5[j]++;
                    }

                    if (hm % 2 != 0)
                    {
                        array6[j]++;
                        array7[j] = 0;
                    }
                    else
                    {
                        array6[j] = 0;
                        array7[j]++;
                    }
                }
                // Sum of the first two numbers, tracked at index 10; only above 11 counts as high,
                // so e.g. 4 + 7 = 11 counts as low and as odd.
                int gyh = int.Parse(array[0]) + int.Parse(array[1]);
                if (gyh > 11)
                {
                    array4[10]++;
                    array5[10] = 0;
                }
                else
                {
                    array5[10]++;
                    array4[10] = 0;
                }
                if (gyh % 2 != 0)
                {
                    array6[10]++;
                    array7[10] = 0;
                }
                else
                {
                    array7[10]++;
                    array6[10] = 0;
                }
                // Position j against position 9-j (0 vs 9, 1 vs 8, …); array8 grows when the left
                // value is larger, while a tie or a smaller value goes to array9.
                for (int j = 0; j < 5; j++)
                {
                    int num = int.Parse(array[j]);
                    int num2 = int.Parse(array[9 - j]);
                    if (num > num2)
                    {
                        array8[j]++;
                        array9[j] = 0;
                    }
                    else
                    {
                        array8[j] = 0;
                        array9[j]++;
                    }
                }
            }
            // Reports the high streak if it is longer than one, otherwise checks the low streak.
            // Since one of each pair is 0 after the loop, at most one entry per index is added,
            // and streaks of length 1 are dropped. Index 0–2 picks a named position, 10 the sum,
            // others 第(i+1)名, e.g. i = 5 gives 第6名:大.
            for (int i = 0; i < array4.Length; i++)
            {
                clc = new ClongClass();
                if (array4[i] > 1)
                {
                    string gjyjj = "";
                    if (i == 0)
                    {
                        gjyjj = "冠军:大";
                    }
                    else if (i == 1)
                    {
                        gjyjj = "亚军:大";
                    }
                    else if (i == 2)
                    {
                        gjyjj = "季军:大";
                    }
                    else if (i == 10)
                    {
                        gjyjj = "冠亚和:大";
                    }
                    else
                    {
                        gjyjj = "第" + (i + 1) + "名:大";
                    }

                    clc.ms = gjyjj;
                    clc.qs = array4[i];
                    listcl_jishu.Add(clc);
                }
                else
                {
                    if (array5[i] > 1)
                    {
                        string gjyjj = "";
                        if (i == 0)
                        {
                            gjyjj = "冠军:小";
                        }
                        else if (i == 1)
                        {
                            gjyjj = "亚军:小";
                        }
                        else if (i == 2)
                        {
                            gjyjj = "季军:小";
                        }
                        else if (i == 10)
                        {
                            gjyjj = "冠亚和:小";
                        }
                        else
                        {
                            gjyjj = "第" + (i + 1) + "名:小";
                        }

                        clc.ms = gjyjj;
                        clc.qs = array5[i];
                        listcl_jishu.Add(clc);
                    }

                }
            }
            // Same pattern for odd (单) and even (双) streaks, again including index 10 for the sum.
            for (int i = 0; i < array6.Length; i++)
            {
                clc = new ClongClass();
                if (array6[i] > 1)
                {
                    string gjyjj = "";
                    if (i == 0)
                    {
                        gjyjj = "冠军:单";
                    }
                    else if (i == 1)
                    {
                        gjyjj = "亚军:单";
                    }
                    else if (i == 2)
                    {
                        gjyjj = "季军:单";
                    }
                    else if (i == 10)
                    {
                        gjyjj = "冠亚和:单";
                    }
                    else
                    {
                        gjyjj = "第" + (i + 1) + "名:单";
                    }

                    clc.ms = gjyjj;
                    clc.qs = array6[i];
                    listcl_jishu.Add(clc);
                }
                else
                {
                    if (array7[i] > 1)
                    {
                        string gjyjj = "";
                        if (i == 0)
                        {
                            gjyjj = "冠军:双";
                        }
                        else if (i == 1)
                        {
                            gjyjj = "亚军:双";
                        }
                        else if (i == 2)
                        {
                            gjyjj = "季军:双";
                        }
                        else if (i == 10)
                        {
                            gjyjj = "冠亚和:双";
                        }
                        else
                        {
                            gjyjj = "第" + (i + 1) + "名:双";
                        }

                        clc.ms = gjyjj;
                        clc.qs = array7[i];
                       listcl_jishu.Add(clc);
                    }
                }
            }
            // Same pattern for the five opposite-position comparisons; there is no index 10 here,
            // so the generic label only reaches 第5名.
            for (int i = 0; i < array8.Length; i++)
            {
                clc = new ClongClass();
                if (array8[i] > 1)
                {
                    string gjyjj = "";
                    if (i == 0)
                    {
                        gjyjj = "冠军:龙";
                    }
                    else if (i == 1)
                    {
                        gjyjj = "亚军:龙";
                    }
                    else if (i == 2)
                    {
                        gjyjj = "季军:龙";
                    }
                    else
                    {
                        gjyjj = "第" + (i + 1) + "名:龙";
                    }

                    clc.ms = gjyjj;
                    clc.qs = array8[i];
                    listcl_jishu.Add(clc);
                }
                else
                {

                    if (array9[i] > 1)
                    {
                        string gjyjj = "";
                        if (i == 0)
                        {
                            gjyjj = "冠军:虎";
                        }
                        else if (i == 1)
                        {
                            gjyjj = "亚军:虎";
                        }
                        else if (i == 2)
                        {
                            gjyjj = "季军:虎";
                        }
                        else
                        {
                            gjyjj = "第" + (i + 1) + "名:虎";
                        }

                        clc.ms = gjyjj;
                        clc.qs = array9[i];
                        listcl_jishu.Add(clc);
                    }

                }
            }
            // Longest streak first; List.Sort is not stable, so entries of equal length may come
            // out in any order.
            listcl_jishu.Sort(delegate (ClongClass x, ClongClass y) { return y.qs.CompareTo(x.qs); });
            return listcl_jishu;
        }

    }
    /// <summary>
    /// One reported streak: ms holds the label text such as 冠军:大 and qs the streak length;
    /// load_data and CreateChart read both.
    /// </summary>
    public class ClongClass
    {
        public string ms { get; set; }
        public int qs { get; set; }
    }
}
