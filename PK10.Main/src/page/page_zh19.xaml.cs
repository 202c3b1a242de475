/*
 * Builds a draw-statistics grid: load_data fetches past draws on a worker thread, then main_jishu
 * turns each draw into a Zh12 row and appends seven summary rows. For each number 1 to 10, each
 * span from 4 to 9, each count of numbers above 5 and each count of odd numbers, main_jishu tracks
 * the current gap, the longest gap, the current streak, the longest streak and how often it
 * occurred. main_jishu also fills xlist, xlist3 and xlist4 with the category each draw hit. After
 * binding, ddfunction1 waits for the headers and calls ddfunction, which attaches a TexAdorner
 * over three header text blocks using those arrays. The scroll handler keeps the adorners at the
 * grid's vertical offset.
 */
using PK10.Main.enty;
using PK10.Main.Util;
using pk10UI.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Documents;
using System.Threading.Tasks;
using System.Windows.Media.Animation;

namespace PK10.Main.page
{
    /// <summary>
    /// Page_zh19.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh19 : Page
    {
        /// <summary>
        /// Rows bound to gridList: one per draw in query order, then a blank row and six summary
        /// rows. load_data replaces this list and main_jishu fills a new one.
        /// </summary>
        private List<Zh12> zh12list = new List<Zh12>();
        /// <summary>
        /// Yanchi_qs and Tongji_qs are passed to the history query. Their starting value of -1
        /// makes the first load_data call run, unless every argument is also -1.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;
        /// <summary>
        /// Header text blocks of the three statistic columns, found once in ddfunction and kept
        /// after that. t9 is paired with xlist, t3 with xlist3 and t4 with xlist4.
        /// </summary>
        private TextBlockTJ6 t9, t3, t4;
        /// <summary>
        /// Adorners currently attached to the layers of t9, t3 and t4. ddfunction removes them and
        /// builds new ones on every call.
        /// </summary>
        private TexAdorner tex2, tex3, tex4;
        /// <summary>
        /// A value of 1 shows grid column 1; any other value collapses it. Is_showkjfb does the
        /// same for column 2.
        /// </summary>
        private int Is_showkj = -1;
        private int Is_showkjfb = -1;
        /// <summary>
        /// Per-draw hit index, one entry per row of the query result: the span category (span minus
        /// 4) in xlist, the count of numbers above 5 in xlist3 and the count of odd numbers in
        /// xlist4.
        /// </summary>
        private int[] xlist;
        private int[] xlist3;
        private int[] xlist4;
        /// <summary>
        /// Holds row count minus vertical offset, so ddfunction can turn it back into an offset.
        /// Example: 107 rows at offset 40 stores 67, and 107 - 67 gives 40 again.
        /// </summary>
        private double datagridscrool = 0; //ScrollViewer.VerticalOffset
        /// <summary>
        /// Column index of the first statistic header. It drops by one each time column 1 or 2 is
        /// collapsed, and no shown code raises it again.
        /// </summary>
        private int headxscolun = 4;

        public Page_zh19()
        {
            InitializeComponent();
            // Numbers every row header 1, 2, 3 and so on, the summary rows included.
            gridList.LoadingRow += DataGridSoftware_LoadingRow;
            this.gridList.Loaded += gridListloaded;
        }
        
        /// <summary>
        /// Changing only a visibility flag while rows are already loaded just shows or hides the
        /// column and skips the query. Any other change reloads all data. Work after each await
        /// resumes on the calling thread, so the grid is touched from the UI thread.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {
            // A call that repeats the current settings does nothing.
            if (Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && Is_showkj == Is_showkj_in && Is_showkjfb == Is_showkjfb_in) return;
            if (Is_showkj != Is_showkj_in)
            {
                Is_showkj = Is_showkj_in;
                if (Is_showkj == 1)
                {
                    gridList.Columns[1].Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    gridList.Columns[1].Visibility = System.Windows.Visibility.Collapsed;
                    this.headxscolun--;
                }
                // Rows are already loaded, so hiding or showing the column is enough when nothing
                // else changed.
                if (zh12list.Count > 0 && Is_showkjfb == Is_showkjfb_in && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in) return;
            }
            if (Is_showkjfb != Is_showkjfb_in) {
                Is_showkjfb = Is_showkjfb_in;
                if (Is_showkjfb == 1)
                {
                    gridList.Columns[2].Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    gridList.Columns[2].Visibility = System.Windows.Visibility.Collapsed;
                    this.headxscolun--;
                }
                if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in) return;
            }


            // The query settings are stored before the fetch, so a repeat call made while it is
            // running returns early at the check above.
            Yanchi_qs = Yanchi_qs_in;
            Tongji_qs = Tongji_qs_in;
            // The query runs on a worker thread so the page stays responsive. Its result is used
            // in query order.
            var slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => Util.pk10DB.Getpk10_p_history_ws(6,10, Yanchi_qs, Tongji_qs));
            await slowTask;
            var result = slowTask.Result;
            
            // main_jishu runs on the UI thread into a fresh list; it fills zh12list and the xlist
            // arrays, read below. The bound list stays untouched.
            zh12list = new List<Zh12>();
            main_jishu(result);

            try
            {

                // Giving ItemsSource a different list first makes the DataGrid rebind. Setting the
                // same list reference again would not raise a property change, so the new rows
                // would not show.
                gridList.ItemsSource = new List<Zh12>();
                gridList.ItemsSource = zh12list;
                // Started without being awaited; it places the header adorners once the grid has
                // laid out.
                ddfunction1();
            }
            catch (Exception)
            {
            }
        }
        

        private void gridListloaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Safe to call repeatedly: each call removes the old adorners and adds fresh ones built
        /// from the current xlist arrays. It needs main_jishu to have run first, because the arrays
        /// must match the rows now bound.
        /// </summary>
        public void ddfunction()
        {
            // Headers are looked up only until t9 is found. After that, later changes to
            // headxscolun no longer change which headers get adorned.
            if (t9 == null)
            {
                var columnHeader = DataGridPlus.GetColumnHeaderFromColumnint(gridList, this.headxscolun);
                var columnHeader2 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, this.headxscolun+1);
                var columnHeader3 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, this.headxscolun+2);

                if (columnHeader != null)
                {
                    t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ6>(columnHeader, "Text_tj");
                    t3 = DataGridPlus.FindVisualChildByName<TextBlockTJ6>(columnHeader2, "Text_tj");
                    t4 = DataGridPlus.FindVisualChildByName<TextBlockTJ6>(columnHeader3, "Text_tj");
                    
                }
            }

            if (t9 != null)
            {
                
                AdornerLayer myAdornerLayer = AdornerLayer.GetAdornerLayer(t9);
                AdornerLayer myAdornerLayer5 = AdornerLayer.GetAdornerLayer(this.t3);
                AdornerLayer myAdornerLayer6 = AdornerLayer.GetAdornerLayer(this.t4);

                // Each layer is widened to the grid and inset, so an adorner can draw across the
                // grid and not only over its header.
                myAdornerLayer.Margin = new Thickness(26, 0, 15, 0);
                myAdornerLayer.Width = this.gridList.ActualWidth;
                myAdornerLayer5.Margin = new Thickness(26, 0, 15, 0);
                myAdornerLayer5.Width = this.gridList.ActualWidth;
                myAdornerLayer6.Margin = new Thickness(26, 0, 15, 0);
                myAdornerLayer6.Width = this.gridList.ActualWidth;
                // Drops the adorners from the previous load so markers are not drawn twice.
                if (tex2 != null && myAdornerLayer != null)
                {
                    myAdornerLayer.Remove(tex2);
                    tex2 = null;
                    myAdornerLayer5.Remove(tex3);
                    tex3 = null;
                    myAdornerLayer6.Remove(tex4);
                    tex4 = null;
                }

                if (tex2 == null)
                {


                    if (myAdornerLayer != null)
                    {
                        // Each adorner takes the per-draw hit array for its column, plus the grid
                        // and its own layer.
                        tex2 = new TexAdorner(t9, this.xlist, 6);
                        tex2.gridd = this.gridList;
                        tex2.Andor = myAdornerLayer;
                        myAdornerLayer.Add(tex2);

                        tex3 = new TexAdorner(this.t3, this.xlist3, 6);
                        tex3.gridd = this.gridList;
                        tex3.Andor = myAdornerLayer5;
                        myAdornerLayer5.Add(tex3);


                        tex4 = new TexAdorner(this.t4, this.xlist4, 6);
                        tex4.gridd = this.gridList;
                        tex4.Andor = myAdornerLayer6;
                        myAdornerLayer6.Add(tex4);


                        if (tex2 != null)
                        {
                            // Only a positive stored value restores the position. At zero the new
                            // adorners keep their starting position.
                            if (datagridscrool > 0)
                            {
                                // Turns the stored value back into a vertical offset. Example: 120
                                // rows and a stored 80 give an offset of 40.
                                double ssd = zh12list.Count - datagridscrool;
                                tex2.setsroll(ssd);
                                tex3.setsroll(ssd);
                                tex4.setsroll(ssd);
                            }
                        }
                    }

                }
            }


        }

        //统计
        private void main_jishu(List<Pk10_Enty> result)
        {

            // n10f01 is each number's current gap in draws, n10f02 is the value shown in the row,
            // and n10fcount is the number of draws the number appeared in.
            int[] n10f01 = new int[10];
            int[] n10f02 = new int[10];
            int[] n10fcount = new int[10];

            // Current run of consecutive draws containing each number. kddreaquyu_s keeps the
            // longest run, recorded when the run ends.
            int[] n10f0s1 = new int[10];

            // Longest gap per number, updated when the number appears again. Gaps still open at
            // the end are merged in before the summary row.
            int[] n10f01max = new int[10];
            int[] kddreaquyu_s = new int[10];
            // The span arrays have nine slots, but only indices 0 to 5 (spans 4 to 9) are ever
            // set. The other three always show 0 in the joined text.
            int[] kddreaquyu_d = new int[9];
            int[] n10k01max = new int[9];


            int[] n10k01 = new int[9];
            int[] n10k02 = new int[9];
            int[] n10kyl = new int[9];

            // For the big-count and odd-count arrays, the index is the count itself, from 0 up to
            // the number of entries in the draw.
            int[] n10k0s1 = new int[10];
            int[] dxo1 = new int[10];
            int[] dxDso1 = new int[10];

            int[] dxf01 = new int[10];
            int[] dxf02 = new int[10];

            int[] dxf0s1 = new int[10];

            int[] dxf01max = new int[10];

            int[] qhlf01max = new int[10];
            int[] qhlDsf01max = new int[10];

            int[] dsf01 = new int[10];
            int[] dsf02 = new int[10];

            int[] dsf0s1 = new int[10];

            int[] dsf01max = new int[10];

            // Sized to the query result, so entry i lines up with data row i. The blank and
            // summary rows have no entry.
            this.xlist = new int[result.Count];
            this.xlist3 = new int[result.Count];
            this.xlist4 = new int[result.Count];

            int forindexi = 0;

            foreach (var item in result)
            {
                Zh12 s = new Zh12();
                s.Qs = item.Qh;
                // Zjhm holds the drawn numbers separated by commas. Each entry must parse as an
                // int, or int.Parse throws.
                s.Kjsj = ProcessZh.Formatstrout(item.Zjhm);
                ///*变色数*/
                TextBlockTValue tb1 = new TextBlockTValue();

                ///*跨度*/
                TextBlockTValue tb2 = new TextBlockTValue();
                ///*大小、单双*/
                TextBlockTValue tbD2 = new TextBlockTValue();


                string[] sarray = item.Zjhm.Split(',');
                List<string> newlist = new List<string>();

                // Numbers 1 to 10 go to cells 0 to 9. A drawn number outside 1 to 10 matches no
                // cell and so counts toward no statistic here.
                for (int i = 1; i <= 10; i++)
                {
                    bool runbool = false;
                    foreach (var s2 in sarray)
                    {
                        // On a hit, the finished gap competes for the longest gap, the streak
                        // grows, and the cell shows the number itself with a mark in the form
                        // "cell index, background, foreground".
                        if (int.Parse(s2) == i)
                        {
                            int ikkk = n10f01[i - 1];
                            if (ikkk > n10f01max[i - 1]) n10f01max[i - 1] = ikkk;
                            n10f0s1[i - 1]++;

                            n10f01[i - 1] = 0;
                            n10f02[i - 1] = i;
                            newlist.Add((i - 1).ToString() + ",#dc0f0f,White");
                            n10fcount[i - 1]++;
                            runbool = true;//不遗漏
                            // This continue only moves on to the next drawn entry; it does not
                            // leave the scan. An entry that appears twice in one draw would be
                            // counted twice.
                            continue;
                        }
                    }

                    // On a miss, the cell shows the gap so far. The streak that just ended is
                    // recorded as the longest if it beats the old one, and is then reset.
                    if (runbool == false)
                    {
                        n10f01[i - 1]++;
                        n10f02[i - 1] = n10f01[i - 1];
                        ////记录最大连续，并将当前连续归位。
                        int n10f01max_in = n10f0s1[i - 1];
                        if (n10f01max_in > kddreaquyu_s[i - 1]) kddreaquyu_s[i - 1] = n10f01max_in;
                        n10f0s1[i - 1] = 0;

                    }
                }

                // Sets the ten comma-joined values first, then marks every hit cell.
                tb1.SetText(string.Join(",", n10f02));
                foreach (var check in newlist)
                {
                    tb1.checkedText(check);
                }
                s.N10Fb = tb1;



                string z = "";
                int key = 0;

                // key is the draw's sum. maxmin starts at 10, which is the highest number 1 to 10
                // can reach, so the first entry always replaces it.
                int max = 0, maxmin = 10;
                foreach (var item2 in sarray)
                {
                    key += int.Parse(item2);
                    if (max < int.Parse(item2)) max = int.Parse(item2);
                    if (maxmin > int.Parse(item2)) maxmin = int.Parse(item2);
                }

                // Example: the draw 3,7,1,9 has span 9 - 1 = 8, which is category index 4.
                int kd_i = max - maxmin;
                /*跨度4 - 9*/
                for (int kk4 = 4; kk4 <= 9; kk4++)
                {
                    // Exactly one category can hit per draw. When the span is below 4, every
                    // category counts a miss, z stays empty and the xlist entry keeps its default
                    // 0.
                    if (kd_i == kk4)
                    {
                        var dsf01max_in = n10kyl[kk4 - 4];
                        if (dsf01max_in > n10k01max[kk4 - 4])
                            n10k01max[kk4 - 4] = dsf01max_in;

                        /*变色需要使用*/
                        xlist[forindexi] = kk4 - 4;

                        n10k0s1[kk4 - 4]++;
                        n10k01[kk4 - 4] = kk4;
                        n10kyl[kk4 - 4] = 0;
                        n10k02[kk4 - 4]++;
                        z = (kk4 - 4).ToString() + ",#dc0f0f,White";
                    }
                    else
                    {
                        n10kyl[kk4 - 4]++;
                        n10k01[kk4 - 4] = n10kyl[kk4 - 4];

                        ////记录最大连续，并将当前连续归位。
                        int n10f01max_in = n10k0s1[kk4 - 4];
                        if (n10f01max_in > kddreaquyu_d[kk4 - 4])
                            kddreaquyu_d[kk4 - 4] = n10f01max_in;
                        n10k0s1[kk4 - 4] = 0;

                    }
                }


                // Shows each category's current gap, or the span itself for the category that hit.
                tb2.SetText(string.Join(",", n10k01));
                tb2.checkedText(z);
                s.N10KD = tb2;



                // nd counts drawn numbers greater than 5. For example 3,7,1,9 gives 2.
                int nd = 0;
                foreach (var item2 in sarray)
                {
                    if (int.Parse(item2) > 5)
                    {
                        nd++;
                    }
                }

                /*大小*/
                string z2 = "";
                // kk4 runs from 0 up to and including the entry count, indexing ten-slot arrays,
                // so a draw must hold at most nine entries. The hit index nd is always within that
                // range.
                for (int kk4 = 0; kk4 <= sarray.Count(); kk4++)
                {
                    if (nd == kk4)
                    {
                        var dsf01max_in = dxo1[kk4];
                        if (dsf01max_in > dxDso1[kk4])
                            dxDso1[kk4] = dsf01max_in;

                        dxf0s1[kk4]++;
                        xlist3[forindexi] = kk4;
                        dxo1[kk4] = 0;
                        dxf01[kk4] = kk4;
                        dxf02[kk4]++;
                        z2 = kk4.ToString() + ",#dc0f0f,White";

                    }
                    else
                    {
                        dxo1[kk4]++;
                        dxf01[kk4] = dxo1[kk4];

                        ////记录最大连续，并将当前连续归位。
                        int n10f01max_in = dxf0s1[kk4];
                        if (n10f01max_in > dxf01max[kk4])
                            dxf01max[kk4] = n10f01max_in;
                        dxf0s1[kk4] = 0;

                    }
                }

                tbD2.SetText(string.Join(",", dxf01));
                tbD2.checkedText(z2);
                s.Q2DS = tbD2;
                // A fresh instance is needed here, because Q2DS still refers to the one just
                // filled.
                tbD2 = new TextBlockTValue();



                int dno = 0;
                foreach (var item2 in sarray)
                {
                    // Counts odd numbers. For example 3,7,1,9 gives 4, so category 4 hits.
                    if (int.Parse(item2) % 2 == 1)
                    {
                        dno++;
                    }
                }

                /*单双*/
                string z3 = "";
                // Same bounds as the big-count loop. Here qhlf01max holds the current gap,
                // qhlDsf01max the longest gap, and dsf0s1 and dsf01max the current and longest
                // streak.
                for (int kk4 = 0; kk4 <= sarray.Count() ; kk4++)
                {
                    if (dno == kk4)
                    {
                        var qhlf01max_in = qhlf01max[kk4];
                        if (qhlf01max_in > qhlDsf01max[kk4])
                            qhlDsf01max[kk4] = qhlf01max_in;

                        dsf0s1[kk4]++;
                        xlist4[forindexi] = kk4;
                        qhlf01max[kk4] = 0;
                        dsf01[kk4] = kk4;
                        dsf02[kk4]++;
                        z3 = kk4.ToString() + ",#dc0f0f,White";

                    }
                    else
                    {
                        qhlf01max[kk4]++;
                        dsf01[kk4] = qhlf01max[kk4];

                        ////记录最大连续，并将当前连续归位。
                        int n10f01max_in = dsf0s1[kk4];
                        if (n10f01max_in > dsf01max[kk4])
                            dsf01max[kk4] = n10f01max_in;
                        dsf0s1[kk4] = 0;

                    }
                }

                tbD2.SetText(string.Join(",", dsf01));
                tbD2.checkedText(z3);
                s.Q2DanS = tbD2;
                // Example: a sum of 37 gives Q2hz "37" and Q2hw "7", the last digit.
                s.Q2hz = key.ToString();
                s.Q2hw = key.ToString().Substring(key.ToString().Length - 1, 1);
                
                s.Q2zdz = max.ToString();
                s.Q2zxz = maxmin.ToString();

                zh12list.Add(s);

                forindexi++;
            }

            // A blank row separates the draws from the summary rows.
            Zh12 Z1 = new Zh12();
            zh12list.Add(Z1);


            Zh12 Z2 = new Zh12();
            Z2.Qs = "出现次数";
            TextBlockTValue tbchuxian = new TextBlockTValue();
            // size is the number of draws. It is the base for the average gap and the value used
            // for categories that never hit.
            int size = result.Count;
            tbchuxian.SetText(string.Join(",", n10fcount));
            tbchuxian.SetTjForegroud();
            Z2.N10Fb = tbchuxian;
            TextBlockTValue tbchuxian2 = new TextBlockTValue();
            tbchuxian2.SetText(string.Join(",", n10k02));
            tbchuxian2.SetTjForegroud();
            Z2.N10KD = tbchuxian2;


            TextBlockTValue tbchuxian2_3 = new TextBlockTValue();
            tbchuxian2_3.SetText(string.Join(",", dxf02));
            tbchuxian2_3.SetTjForegroud();
            Z2.Q2DS = tbchuxian2_3;

            TextBlockTValue tbchuxian2_4 = new TextBlockTValue();
            tbchuxian2_4.SetText(string.Join(",", dsf02));
            tbchuxian2_4.SetTjForegroud();
            Z2.Q2DanS = tbchuxian2_4;

            zh12list.Add(Z2);

            Zh12 Z3 = new Zh12();
            Z3.Qs = "平均遗漏";
            TextBlockTValue tbpingyunyiluo = new TextBlockTValue();

            // Average gap is (draws - hits) / hits in integer division, raised to at least 1, or
            // size when there were no hits. Example: 100 draws and 30 hits give 70 / 30 = 2, while
            // 90 hits give 10 / 90 = 0, raised to 1. This overwrites the count arrays, so the
            // occurrence row above must already have taken its text.
            for (int i = 0; i < n10fcount.Length; i++)
            {
                if (n10fcount[i] != 0)
                {
                    n10fcount[i] = (size - n10fcount[i]) / n10fcount[i];
                    if (n10fcount[i] < 1) n10fcount[i] = 1;
                }
                else n10fcount[i] = size;
            }
            tbpingyunyiluo.SetText(string.Join(",", n10fcount));
            tbpingyunyiluo.SetTjForegroud();
            Z3.N10Fb = tbpingyunyiluo;
            TextBlockTValue tbpingyunyiluo2 = new TextBlockTValue();
            for (int i = 0; i <= 9 - 4; i++)
            {
                if (n10k02[i] != 0)
                {
                    n10k02[i] = (size - n10k02[i]) / n10k02[i];
                    if (n10k02[i] < 1) n10k02[i] = 1;
                }
                else n10k02[i] = size;
            }
            tbpingyunyiluo2.SetText(string.Join(",", n10k02));
            tbpingyunyiluo2.SetTjForegroud();
            Z3.N10KD = tbpingyunyiluo2;


            TextBlockTValue tbpingyunyiluo2_3 = new TextBlockTValue();

            for (int i = 0; i <= 5; i++)
            {
                if (dxf02[i] != 0)
                {
                    dxf02[i] = (size - dxf02[i]) / dxf02[i];
                    if (dxf02[i] < 1) dxf02[i] = 1;
                }
                else dxf02[i] = size;
            }
            tbpingyunyiluo2_3.SetText(string.Join(",", dxf02));
            tbpingyunyiluo2_3.SetTjForegroud();
            Z3.Q2DS = tbpingyunyiluo2_3;

            TextBlockTValue tbpingyunyiluo2_4 = new TextBlockTValue();

            for (int i = 0; i <= 5; i++)
            {
                if (dsf02[i] != 0)
                {
                    dsf02[i] = (size - dsf02[i]) / dsf02[i];
                    if (dsf02[i] < 1) dsf02[i] = 1;
                }
                else dsf02[i] = size;
            }
            tbpingyunyiluo2_4.SetText(string.Join(",", dsf02));
            tbpingyunyiluo2_4.SetTjForegroud();
            Z3.Q2DanS = tbpingyunyiluo2_4;

            zh12list.Add(Z3);

            Zh12 Z4 = new Zh12();
            Z4.Qs = "最大遗漏";
            // The longest gap is only recorded when a number reappears, so gaps still open at the
            // last draw are merged in here. Example: a number that never appears in 100 draws ends
            // with 100.
            for (int i = 0; i < n10f01max.Length; i++)
            {
                if (n10f01max[i] < n10f01[i]) n10f01max[i] = n10f01[i];
            }
            TextBlockTValue tbzuidayiluo = new TextBlockTValue();

            tbzuidayiluo.SetText(string.Join(",", n10f01max));
            tbzuidayiluo.SetTjForegroud();
            Z4.N10Fb = tbzuidayiluo;
            for (int i = 0; i < n10k01max.Length; i++)
            {
                if (n10k01max[i] < n10kyl[i]) n10k01max[i] = n10kyl[i];
            }
            TextBlockTValue tbzuidayiluo2 = new TextBlockTValue();
            tbzuidayiluo2.SetText(string.Join(",", n10k01max));
            tbzuidayiluo2.SetTjForegroud();
            Z4.N10KD = tbzuidayiluo2;


            for (int i = 0; i < dxDso1.Length; i++)
            {
                if (dxDso1[i] < dxo1[i]) dxDso1[i] = dxo1[i];
            }
            TextBlockTValue tbzuidayiluo2_3 = new TextBlockTValue();
            tbzuidayiluo2_3.SetText(string.Join(",", dxDso1));
            tbzuidayiluo2_3.SetTjForegroud();
            Z4.Q2DS = tbzuidayiluo2_3;

            for (int i = 0; i < qhlDsf01max.Length; i++)
            {
                if (qhlDsf01max[i] < qhlf01max[i]) qhlDsf01max[i] = qhlf01max[i];
            }
            TextBlockTValue tbzuidayiluo2_4 = new TextBlockTValue();
            tbzuidayiluo2_4.SetText(string.Join(",", qhlDsf01max));
            tbzuidayiluo2_4.SetTjForegroud();
            Z4.Q2DanS = tbzuidayiluo2_4;

            zh12list.Add(Z4);

            Zh12 Z5 = new Zh12();
            Z5.Qs = "最大连续";
            TextBlockTValue tbzuidalianxu = new TextBlockTValue();

            // Longest streaks are recorded only when a miss ends them, so the streaks still
            // running at the last draw are folded in here.
            for (int i = 0; i < kddreaquyu_s.Length; i++)
            {
                if (kddreaquyu_s[i] < n10f0s1[i])
                    kddreaquyu_s[i] = n10f0s1[i];
            }
            for (int i = 0; i < kddreaquyu_d.Length; i++)
            {
                if (kddreaquyu_d[i] < n10k0s1[i])
                    kddreaquyu_d[i] = n10k0s1[i];
            }
            for (int i = 0; i < dxf01max.Length; i++)
            {
                if (dxf01max[i] < dxf0s1[i])
                    dxf01max[i] = dxf0s1[i];
            }
            for (int i = 0; i < dsf01max.Length; i++)
            {
                if (dsf01max[i] < dsf0s1[i])
                    dsf01max[i] = dsf0s1[i];
            }
            tbzuidalianxu.SetText(string.Join(",", kddreaquyu_s));
            tbzuidalianxu.SetTjForegroud();
            Z5.N10Fb = tbzuidalianxu;
            TextBlockTValue tbzuidalianxu2 = new TextBlockTValue();

            tbzuidalianxu2.SetText(string.Join(",", kddreaquyu_d));
            tbzuidalianxu2.SetTjForegroud();
            Z5.N10KD = tbzuidalianxu2;


            TextBlockTValue tbzuidalianxu2_3 = new TextBlockTValue();

            tbzuidalianxu2_3.SetText(string.Join(",", dxf01max));
            tbzuidalianxu2_3.SetTjForegroud();
            Z5.Q2DS = tbzuidalianxu2_3;

            TextBlockTValue tbzuidalianxu2_4 = new TextBlockTValue();

            tbzuidalianxu2_4.SetText(string.Join(",", dsf01max));
            tbzuidalianxu2_4.SetTjForegroud();
            Z5.Q2DanS = tbzuidalianxu2_4;

            zh12list.Add(Z5);

            Zh12 Z6 = new Zh12();
            Z6.Qs = "当前遗漏";
            TextBlockTValue tbdangqianyiluo = new TextBlockTValue();

            // Current gaps after the last draw. A cell is 0 when the last draw hit it.
            tbdangqianyiluo.SetText(string.Join(",", n10f01));
            tbdangqianyiluo.SetTjForegroud();
            Z6.N10Fb = tbdangqianyiluo;
            TextBlockTValue tbdangqianyiluo2 = new TextBlockTValue();

            tbdangqianyiluo2.SetText(string.Join(",", n10kyl));
            tbdangqianyiluo2.SetTjForegroud();
            Z6.N10KD = tbdangqianyiluo2;


            TextBlockTValue tbdangqianyiluo2_3 = new TextBlockTValue();

            tbdangqianyiluo2_3.SetText(string.Join(",", dxo1));
            tbdangqianyiluo2_3.SetTjForegroud();
            Z6.Q2DS = tbdangqianyiluo2_3;

            TextBlockTValue tbdangqianyiluo2_4 = new TextBlockTValue();

            tbdangqianyiluo2_4.SetText(string.Join(",", qhlf01max));
            tbdangqianyiluo2_4.SetTjForegroud();
            Z6.Q2DanS = tbdangqianyiluo2_4;

            zh12list.Add(Z6);

            Zh12 Z7 = new Zh12();
            Z7.Qs = "当前连续";
            TextBlockTValue tbdangqianlianxu = new TextBlockTValue();

            // Current streaks after the last draw. A cell is 0 when the last draw missed it.
            tbdangqianlianxu.SetText(string.Join(",", n10f0s1));
            tbdangqianlianxu.SetTjForegroud();
            Z7.N10Fb = tbdangqianlianxu;
            TextBlockTValue tbdangqianlianxu2 = new TextBlockTValue();

            tbdangqianlianxu2.SetText(string.Join(",", n10k0s1));
            tbdangqianlianxu2.SetTjForegroud();
            Z7.N10KD = tbdangqianlianxu2;


            TextBlockTValue tbdangqianlianxu2_3 = new TextBlockTValue();

            tbdangqianlianxu2_3.SetText(string.Join(",", dxf0s1));
            tbdangqianlianxu2_3.SetTjForegroud();
            Z7.Q2DS = tbdangqianlianxu2_3;

            TextBlockTValue tbdangqianlianxu2_4 = new TextBlockTValue();

            tbdangqianlianxu2_4.SetText(string.Join(",", dsf0s1));
            tbdangqianlianxu2_4.SetTjForegroud();
            Z7.Q2DanS = tbdangqianlianxu2_4;

            zh12list.Add(Z7);
        }

        /// <summary>
        /// Waits 50 ms only while the headers have not been found yet, so the grid can build its
        /// headers after rebinding. Later calls go straight to ddfunction.
        /// </summary>
        private async void ddfunction1()
        {
            int yanc = 0;
            if (t9 == null) yanc = 50;
            await Task.Delay(yanc);
            ddfunction();
            // The list always ends with the seven added rows, so the last item exists even when
            // the query returned no draws.
            gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
            this.UpdateLayout();
        }

        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is 0-based, so the first row shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Every adorner gets the same vertical offset, so markers move together with the rows.
            double scrollpos = e.VerticalOffset;
            // Stored as the distance from the end, which ddfunction turns back into an offset
            // after a reload.
            this.datagridscrool = this.zh12list.Count - scrollpos;
            if (tex2 != null) tex2.setsroll(scrollpos);
            if (tex3 != null) tex3.setsroll(scrollpos);
            if (tex4 != null) tex4.setsroll(scrollpos);
        }
    }
}
