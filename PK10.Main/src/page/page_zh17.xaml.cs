/*
 * Builds and shows a miss-count table for a history of comma-separated draws. load_data compares
 * its four arguments with the last ones applied and toggles the two optional columns. When a
 * reload is needed, it reads the history on a background thread, then runs main_jishu.
 * main_jishu fills zh12list with one row per draw plus seven trailing summary rows, and records in
 * xlist, xlist3 and xlist4 which column each draw hit. After the grid is rebound, ddfunction1 and
 * ddfunction attach TexAdorner overlays to three column headers using those arrays, and
 * gridList_ScrollChanged keeps the overlays in step with the scroll offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PK10.Main.Util;
using pk10UI.Controls;
using PK10.Main.enty;

namespace PK10.Main.page {
    /// <summary>
    /// Page_zh17.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh17 : Page {

        /// <summary>
        /// Rows bound to gridList: one per draw in history order, then a blank row and six summary
        /// rows. A fresh list is built on each reload, and its count drives the scroll
        /// restore in ddfunction.
        /// </summary>
        private List<Zh12> zh12list = new List<Zh12>();
        /// <summary>
        /// These are the last counts applied by load_data. Starting at -1 makes the first call
        /// always differ from them and load.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;

        /// <summary>
        /// A value of 1 shows column 1 (or column 2 for Is_showkjfb); any other value collapses it.
        /// Starting at -1 forces the first call to apply visibility.
        /// </summary>
        private int Is_showkj = -1;
        private int Is_showkjfb = -1;

        /// <summary>
        /// Header text blocks of the three trend columns, found once in ddfunction and reused as
        /// adorner targets.
        /// </summary>
        private TextBlockTJ8 t9;
        private TextBlockTJ4 t3;
        private TextBlockTJ4 t4;

        /// <summary>
        /// Trend-line adorners, rebuilt after each reload and moved by gridList_ScrollChanged.
        /// </summary>
        private TexAdorner tex2;
        private TexAdorner tex3;
        private TexAdorner tex4;

        /// <summary>
        /// One entry per draw holding the column index hit in the spread, high-count and odd-count
        /// groups. main_jishu fills them and ddfunction hands them to the adorners.
        /// </summary>
        int[] xlist;
        int[] xlist3;
        int[] xlist4;

        /// <summary>
        /// Length of zh12list minus the last vertical offset; it stays 0 until the grid is
        /// scrolled.
        /// </summary>
        private double datagridscrool = 0;
        /// <summary>
        /// Column index of the first trend header passed to the header lookup; the next two indexes
        /// are the other trend headers. Each collapse of column 1 or 2 lowers it by one.
        /// </summary>
        private int headxscolun = 4;
        public Page_zh17() {
            InitializeComponent();
            // Numbers each row as it is generated or recycled.
            gridList.LoadingRow += DataGridSoftware_LoadingRow;
            gridList.Loaded += gridListloaded;
        }

        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in) {

            // Same four values as last time, so there is nothing to do.
            if (Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && Is_showkj == Is_showkj_in && Is_showkjfb == Is_showkjfb_in) {

            } else {

                // A change of this flag only toggles visibility. When rows are already loaded and
                // nothing else changed, the method returns here without re-querying.
                if (Is_showkj != Is_showkj_in) {
                    Is_showkj = Is_showkj_in;

                    if (Is_showkj == 1) {
                        gridList.Columns[1].Visibility = Visibility.Visible;
                    } else {
                        gridList.Columns[1].Visibility = Visibility.Collapsed;
                        headxscolun--;
                    }

                    if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && Is_showkjfb == Is_showkjfb_in) return;
                }
                if (Is_showkjfb != Is_showkjfb_in) {
                    Is_showkjfb = Is_showkjfb_in;
                    if (Is_showkjfb == 1) {
                        gridList.Columns[2].Visibility = Visibility.Visible;
                    } else {
                        gridList.Columns[2].Visibility = Visibility.Collapsed;
                        headxscolun--;
                    }
                    if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in) {
                        return;
                    }
                }

                // Full reload: the new counts are stored and the query starts.
                Yanchi_qs = Yanchi_qs_in;
                Tongji_qs = Tongji_qs_in;

                // The history query runs on a pool thread; the await resumes on the UI thread, so
                // the grid is touched only there.
                var slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(8, 10, Yanchi_qs, Tongji_qs));
                await slowTask;
                List<Pk10_Enty> kjlist = slowTask.Result;

                // main_jishu runs on the UI thread into a fresh list; it writes zh12list and the
                // three xlist arrays, which the lines below read. The bound list stays untouched.
                zh12list = new List<Zh12>();
                main_jishu(kjlist);
                try {
                    // Setting a different source first forces a rebind. Reassigning the same List
                    // instance would not change the property value, and List<T> raises no change
                    // notifications, so the grid would show stale rows.
                    gridList.ItemsSource = new List<Zh12>();
                    gridList.ItemsSource = zh12list;
                    ddfunction1();
                } catch (Exception) {
                    
                }

            }
        }

        private void gridListloaded(object sender, RoutedEventArgs e) {
        }

        /// <summary>
        /// Attaches three trend adorners, one per trend header. The header text blocks are looked
        /// up only once; if the headers are not generated yet, h3 is null, t9 stays null, and
        /// nothing is drawn until a later call.
        /// </summary>
        public void ddfunction() {
            if (t9==null) {
                var h3 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun);
                var h4 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun+1);
                var h5 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun+2);

                if (h3 != null) {
                    t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ8>(h3, "Text_tj");
                    t3 = DataGridPlus.FindVisualChildByName<TextBlockTJ4>(h4, "Text_tj");
                    t4 = DataGridPlus.FindVisualChildByName<TextBlockTJ4>(h5, "Text_tj");
                }
            }
            
            
                if (t9 != null) {
                    // Each adorner layer gets the grid's current width and the same fixed side
                    // margins.
                    AdornerLayer andor = AdornerLayer.GetAdornerLayer(t9);
                    AdornerLayer andor3 = AdornerLayer.GetAdornerLayer(t3);
                    AdornerLayer andor4 = AdornerLayer.GetAdornerLayer(t4);
                    andor.Margin = new System.Windows.Thickness(26, 0, 15, 0);
                    andor.Width = gridList.ActualWidth;

                    andor3.Margin = new System.Windows.Thickness(26, 0, 15, 0);
                    andor3.Width = gridList.ActualWidth;

                    andor4.Margin = new System.Windows.Thickness(26, 0, 15, 0);
                    andor4.Width = gridList.ActualWidth;

                    // Old adorners are removed before new ones are added, so repeated reloads
                    // never stack overlays. tex2 stands for all three because they are always set
                    // and cleared together.
                    if (tex2 != null && andor != null) {
                        andor.Remove(tex2);
                        tex2 = null;

                        andor3.Remove(tex3);
                        tex3 = null;

                        andor4.Remove(tex4);
                        tex4 = null;
                    }
                    
                    // Each adorner gets its header, the per-draw hit array and a count: 9 for the
                    // spread header, 4 for the other two.
                    if (tex2 == null && andor != null) {
                        tex2 = new TexAdorner(t9, xlist, 9);
                        tex2.gridd = this.gridList;
                        tex2.Andor = andor;
                        andor.Add(tex2);

                        tex3 = new TexAdorner(t3, xlist3, 4);
                        tex3.gridd = this.gridList;
                        tex3.Andor = andor3;
                        andor3.Add(tex3);

                        tex4 = new TexAdorner(t4, xlist4, 4);
                        tex4.gridd = this.gridList;
                        tex4.Andor = andor4;
                        andor4.Add(tex4);

                        // Restores the position measured from the end of the list. With 110 rows
                        // and a previous offset of 60, datagridscrool is 50, so act is 60 again;
                        // if the list grew to 120 rows, act becomes 70.
                        if (tex2 != null && datagridscrool > 0) {
                            var act = zh12list.Count - datagridscrool;
                            tex2.setsroll(act);
                            tex3.setsroll(act);
                            tex4.setsroll(act);
                        }
                    }
                }
            }

        /// <summary>
        /// Walks the draws in order, keeping per-column counters for four groups: numbers 1 to 10,
        /// spread, high count and odd count. In each group the hit column resets its miss count and
        /// extends its hit streak, while every other column adds a miss and ends its streak. A row
        /// cell shows the miss count, or on a hit the value itself, highlighted. Each Zjhm must be
        /// a comma-separated list of integers, or int.Parse throws.
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result) {  
            // Per number: count10 is the current miss run, lxcount10 the shown values, tjcount10
            // the hits, zdyl10 the longest closed miss run, zdcount10 the current hit streak and
            // zdlx10 the longest streak ended by a miss.
            int[] count10 = new int[10];
            int[] lxcount10 = new int[10];
            int[] tjcount10 = new int[10];

            int[] zdyl10 = new int[10];
            int[] zdcount10 = new int[10];
            int[] zdlx10 = new int[10];

            // Same roles for the spread group. Only indexes 0 to 7 are touched, for spreads 2 to
            // 9.
            int[] count09 = new int[9];
            int[] lxcount09 = new int[9];
            int[] tjcount09 = new int[9];
            int[] zdyl09 = new int[9];

            int[] zdcountlh09 = new int[10];
            int[] zdlxlh09 = new int[9];
            xlist = new int[result.Count];

            // Same roles for the count of values above 5, indexed by that count.
            int[] count3 = new int[10];
            int[] lxcount3 = new int[10];
            int[] tjcount3 = new int[10];

            int[] zdyl3 = new int[10];
            int[] zdcount3 = new int[10];
            int[] zdlx3 = new int[10];
            xlist3 = new int[result.Count];

            // Same roles for the count of odd values.
            int[] countdans = new int[10];
            int[] lxcountdans = new int[10];
            int[] tjcountdans = new int[10];

            int[] zdyldans = new int[10];
            int[] zdcountdans = new int[10];
            int[] zdlxdans = new int[10];
            xlist4 = new int[result.Count];

            // Index of the current draw into the three xlist arrays.
            int kjhsxh = 0;
            #region 向页面添加数据
            foreach (Pk10_Enty enty in result) {
                Zh12 cc10 = new Zh12();
                cc10.Qs = enty.Qh;
                cc10.Kjsj = ProcessZh.Formatstrout(enty.Zjhm);
                TextBlockTValue count10text = new TextBlockTValue();
                TextBlockTValue countkdtext = new TextBlockTValue();
                TextBlockTValue count3text = new TextBlockTValue();
                TextBlockTValue countdana = new TextBlockTValue();


                string[] values = enty.Zjhm.Split(',');
                List<string> opencountnew = new List<string>();
                for (int i = 1; i <= 10; i++) {
                    bool iscunzai = false;
                    // Each value equal to i counts as a hit, so a value repeated within one draw
                    // is processed twice.
                    foreach (string name in values) {
                        if (int.Parse(name) == i) {
                            // A hit closes the miss run, keeping its length if it is the longest,
                            // and the cell shows the number itself.
                            int yl10 = count10[i - 1];
                            if (yl10 > zdyl10[i - 1]) zdyl10[i - 1] = yl10;
                            zdcount10[i - 1]++;
                            count10[i - 1] = 0;
                            lxcount10[i - 1] = i;
                            // Highlight spec: zero-based column, background colour code,
                            // foreground colour.
                            opencountnew.Add((i - 1) + ",#dc0f0f,White");
                            tjcount10[i - 1]++;
                            iscunzai = true;
                        }
                    }
                    // A miss extends the miss run and ends any hit streak, keeping the streak if
                    // it is the longest.
                    if (!iscunzai) {
                        count10[i - 1]++;
                        lxcount10[i - 1] = count10[i - 1];

                        int zd10 = zdcount10[i - 1];
                        if (zd10 > zdlx10[i - 1]) zdlx10[i - 1] = zd10;
                        zdcount10[i - 1] = 0;
                    }

                }

                count10text.SetText(string.Join(",", lxcount10));
                foreach (string avl in opencountnew) {
                    count10text.checkedText(avl);
                }
                cc10.N10Fb = count10text;

                //和值
                string opencounthz = "";
                // Sum, maximum and minimum of the draw; the starting bounds 0 and 10 hold only for
                // values in that range. For example, the draw 3,7,10 gives sum 20, maximum 10,
                // minimum 3 and spread 7.
                int hz = 0;
                int hzmax = 0;
                int hzmin = 10;
                foreach (string avlname in values) {
                    hz += int.Parse(avlname);
                    if (hzmax < int.Parse(avlname)) hzmax = int.Parse(avlname);
                    if (hzmin > int.Parse(avlname)) hzmin = int.Parse(avlname);
                }
                int hzhz = hzmax - hzmin;

                // Spreads 2 to 9 map to columns 0 to 7: spread 7 hits column 5, so xlist records 5
                // and the cell shows 7. A spread outside 2 to 9 hits no column, leaves opencounthz
                // empty and leaves this draw's xlist entry at 0.
                for (int hz1 = 2; hz1 < 10; hz1++) {
                    if (hzhz == hz1) {

                        int hzmaxjs1 = count09[hz1 - 2];
                        if (hzmaxjs1 > zdyl09[hz1 - 2]) zdyl09[hz1 - 2] = hzmaxjs1;
                        xlist[kjhsxh] = hz1 - 2;
                        zdcountlh09[hz1 - 2]++;
                        lxcount09[hz1 - 2] = hz1;
                        count09[hz1 - 2] = 0;
                        tjcount09[hz1 - 2]++;
                        opencounthz = (hz1 - 2) + ",#dc0f0f,White";

                    } else {
                        count09[hz1 - 2]++;
                        lxcount09[hz1 - 2] = count09[hz1 - 2];

                        int zdd = zdcountlh09[hz1 - 2];
                        if (zdd > zdlxlh09[hz1 - 2]) zdlxlh09[hz1 - 2] = zdd;
                        zdcountlh09[hz1 - 2] = 0;
                    }
                }

                countkdtext.SetText(string.Join(",", lxcount09));
                countkdtext.checkedText(opencounthz);
                cc10.N10KD = countkdtext;

                //大小，从六开始  
                int odhm11 = 0;
                foreach (string odhm in values) {
                    // Values of 6 and above count as high.
                    if (int.Parse(odhm) > 5) {
                        odhm11++;
                    }
                }

                string odhmopen = "";
                // Column i is hit when exactly i values are high. For the draw 2,6,9 the count is
                // 2, so column 2 shows 2 highlighted, xlist3 records 2, and every other column
                // adds a miss.
                for (int i = 0; i < values.Length + 1; i++) {
                    if (odhm11 == i) {
                        int yl3 = count3[i];
                        if (yl3 > zdyl3[i]) zdyl3[i] = yl3;//max值

                        zdcount3[i]++;
                        xlist3[kjhsxh] = i;

                        count3[i] = 0;
                        lxcount3[i] = i;
                        tjcount3[i]++;
                        odhmopen = i + ",#dc0f0f,White";

                    } else {
                        count3[i]++;
                        lxcount3[i] = count3[i];

                        int zd10 = zdcount3[i];
                        if (zd10 > zdlx3[i]) zdlx3[i] = zd10;
                        zdcount3[i] = 0;
                    }
                }

                count3text.SetText(string.Join(",", lxcount3));
                count3text.checkedText(odhmopen);
                cc10.Q2DS = count3text;
                //单双从零开始
                int dshm11 = 0;
                foreach (string dshm in values) {
                    // Odd values are counted the same way; for the draw 2,6,9 the count is 1.
                    if (int.Parse(dshm) % 2 == 1) {
                        dshm11++;
                    }
                }

                string dshmopen = "";
                for (int i = 0; i < values.Length + 1; i++) {
                    if (dshm11 == i) {
                        int zdds = countdans[i];
                        if (zdds > zdyldans[i]) zdyldans[i] = zdds;
                        zdcountdans[i]++;
                        xlist4[kjhsxh] = i;
                        countdans[i] = 0;
                        lxcountdans[i] = i;
                        tjcountdans[i]++;
                        dshmopen = i + ",#dc0f0f,White";
                    } else {
                        countdans[i]++;
                        lxcountdans[i] = countdans[i];

                        int zdcntt = zdcountdans[i];
                        if (zdcntt > zdlxdans[i]) zdlxdans[i] = zdcntt;
                        zdcountdans[i] = 0;
                    }
                }

                countdana.SetText(string.Join(",", lxcountdans));
                countdana.checkedText(dshmopen);
                cc10.Q2DanS = countdana;

                cc10.Q2hz = hz + "";//和值
                // Last digit of the sum, taken from its text: a sum of 55 gives "5".
                cc10.Q2hw = (hz + "").Substring((hz + "").Length - 1, 1);//尾数

                cc10.Q2zdz = hzmax + "";//最大值
                cc10.Q2zxz = hzmin + "";//最小值
                zh12list.Add(cc10);
                kjhsxh++;
            }
            #endregion
            // Seven rows follow the draws: a blank row, then appearance counts, average miss,
            // longest miss, longest streak, current miss and current streak.
            Zh12 cc02 = new Zh12();
            zh12list.Add(cc02);//加一个空行

            Zh12 yljc3 = new Zh12();
            yljc3.Qs = "出现次数";
            TextBlockTValue yljc3czcs = new TextBlockTValue();
            // Number of draws, used by the average-miss row.
            int kjqss = result.Count;

            // The text is joined now, before the average-miss loops below overwrite the tjcount
            // arrays in place.
            yljc3czcs.SetText(string.Join(",", tjcount10));
            yljc3czcs.SetTjForegroud();

            TextBlockTValue yljc3hw = new TextBlockTValue();
            yljc3hw.SetText(string.Join(",", tjcount09));
            yljc3hw.SetTjForegroud();

            yljc3.N10Fb = yljc3czcs;
            yljc3.N10KD = yljc3hw;

            TextBlockTValue yljc3hz = new TextBlockTValue();
            yljc3hz.SetText(string.Join(",", tjcount3));
            yljc3hz.SetTjForegroud();
            TextBlockTValue yljc3kd = new TextBlockTValue();
            yljc3kd.SetText(string.Join(",", tjcountdans));
            yljc3kd.SetTjForegroud();

            yljc3.Q2DS = yljc3hz;
            yljc3.Q2DanS = yljc3kd;
            zh12list.Add(yljc3);


            Zh12 pjylcspjyl = new Zh12();
            pjylcspjyl.Qs = "平均遗漏";
            TextBlockTValue pjylcspjyl10 = new TextBlockTValue();
            // Average miss = (draws - hits) / hits with integer division, raised to at least 1; no
            // hits gives the draw count. For 100 draws, 8 hits give 92 / 8 = 11, and 60 hits give
            // 0, which is raised to 1.
            for (int i = 0; i < tjcount10.Length; i++) {
                if (tjcount10[i] != 0) {
                    tjcount10[i] = (kjqss - tjcount10[i]) / tjcount10[i];
                    if (tjcount10[i] < 1) tjcount10[i] = 1;
                } else tjcount10[i] = kjqss;
            }

            pjylcspjyl10.SetText(string.Join(",", tjcount10));
            pjylcspjyl10.SetTjForegroud();

            pjylcspjyl.N10Fb = pjylcspjyl10;

            TextBlockTValue pjylcspjyl10zb = new TextBlockTValue();
            for (int i = 0; i <= 9 - 2; i++) {
                if (tjcount09[i] != 0) {
                    tjcount09[i] = (kjqss - tjcount09[i]) / tjcount09[i];
                    if (tjcount09[i] < 1) tjcount09[i] = 1;
                } else tjcount09[i] = kjqss;
            }
            pjylcspjyl10zb.SetText(string.Join(",", tjcount09));
            pjylcspjyl10zb.SetTjForegroud();


            pjylcspjyl.N10KD = pjylcspjyl10zb;

            TextBlockTValue pjylcspjyl3 = new TextBlockTValue();
            for (int i = 0; i <= 3; i++) {
                if (tjcount3[i] != 0) {
                    tjcount3[i] = (kjqss - tjcount3[i]) / tjcount3[i];
                    if (tjcount3[i] < 1) tjcount3[i] = 1;
                } else tjcount3[i] = kjqss;
            }
            pjylcspjyl3.SetText(string.Join(",", tjcount3));
            pjylcspjyl3.SetTjForegroud();

            pjylcspjyl.Q2DS = pjylcspjyl3;

            TextBlockTValue pjylcspjyljz3 = new TextBlockTValue();
            for (int i = 0; i <= 3; i++) {
                if (tjcountdans[i] != 0) {
                    tjcountdans[i] = (kjqss - tjcountdans[i]) / tjcountdans[i];
                    if (tjcountdans[i] < 1) tjcountdans[i] = 1;
                } else tjcountdans[i] = kjqss;
            }
            pjylcspjyljz3.SetText(string.Join(",", tjcountdans));
            pjylcspjyljz3.SetTjForegroud();

            pjylcspjyl.Q2DanS = pjylcspjyljz3;

            zh12list.Add(pjylcspjyl);





            Zh12 zdydcsfts = new Zh12();
            zdydcsfts.Qs = "最大遗漏";

            // zdyl10 changes only when a hit closes a run, so the still-open run in count10 is
            // folded in here. A number never drawn therefore gets its full miss count.
            for (int i = 0; i < zdyl10.Length; i++) {
                if (zdyl10[i] < count10[i]) zdyl10[i] = count10[i];
            }

            TextBlockTValue zdydcsft1 = new TextBlockTValue();
            zdydcsft1.SetText(string.Join(",", zdyl10));
            zdydcsft1.SetTjForegroud();

            zdydcsfts.N10Fb = zdydcsft1;


            for (int i = 0; i < zdyl09.Length; i++) {
                if (zdyl09[i] < count09[i]) zdyl09[i] = count09[i];
            }


            TextBlockTValue zdydcsft2 = new TextBlockTValue();
            zdydcsft2.SetText(string.Join(",", zdyl09));
            zdydcsft2.SetTjForegroud();

            zdydcsfts.N10KD = zdydcsft2;

            for (int i = 0; i < zdyl3.Length; i++) {
                if (zdyl3[i] < count3[i]) zdyl3[i] = count3[i];
            }


            TextBlockTValue zdydcsft3 = new TextBlockTValue();
            zdydcsft3.SetText(string.Join(",", zdyl3));
            zdydcsft3.SetTjForegroud();

            zdydcsfts.Q2DS = zdydcsft3;

            for (int i = 0; i < zdyldans.Length; i++) {
                if (zdyldans[i] < countdans[i]) zdyldans[i] = countdans[i];
            }

            TextBlockTValue zdydcsft4 = new TextBlockTValue();
            zdydcsft4.SetText(string.Join(",", zdyldans));
            zdydcsft4.SetTjForegroud();

            zdydcsfts.Q2DanS = zdydcsft4;


            zh12list.Add(zdydcsfts);


            Zh12 zdwccs = new Zh12();
            // Longest streaks as recorded when a miss ended them, with the streak still running
            // at the last draw folded in.
            zdwccs.Qs = "最大连续";
            for (int i = 0; i < zdlx10.Length; i++)
            {
                if (zdlx10[i] < zdcount10[i])
                    zdlx10[i] = zdcount10[i];
            }
            for (int i = 0; i < zdlxlh09.Length; i++)
            {
                if (zdlxlh09[i] < zdcountlh09[i])
                    zdlxlh09[i] = zdcountlh09[i];
            }
            for (int i = 0; i < zdlx3.Length; i++)
            {
                if (zdlx3[i] < zdcount3[i])
                    zdlx3[i] = zdcount3[i];
            }
            for (int i = 0; i < zdlxdans.Length; i++)
            {
                if (zdlxdans[i] < zdcountdans[i])
                    zdlxdans[i] = zdcountdans[i];
            }

            TextBlockTValue zdwccs1 = new TextBlockTValue();
            zdwccs1.SetText(string.Join(",", zdlx10));
            zdwccs1.SetTjForegroud();

            zdwccs.N10Fb = zdwccs1;

            TextBlockTValue zdwccs2 = new TextBlockTValue();
            zdwccs2.SetText(string.Join(",", zdlxlh09));
            zdwccs2.SetTjForegroud();

            zdwccs.N10KD = zdwccs2;

            TextBlockTValue zdwccs3 = new TextBlockTValue();
            zdwccs3.SetText(string.Join(",", zdlx3));
            zdwccs3.SetTjForegroud();

            zdwccs.Q2DS = zdwccs3;

            TextBlockTValue zdwccs4 = new TextBlockTValue();
            zdwccs4.SetText(string.Join(",", zdlxdans));
            zdwccs4.SetTjForegroud();

            zdwccs.Q2DanS = zdwccs4;

            zh12list.Add(zdwccs);


            Zh12 dqylcs = new Zh12();
            // Current miss runs are the counters as left after the last draw.
            dqylcs.Qs = "当前遗漏";

            TextBlockTValue dqylcs1 = new TextBlockTValue();
            dqylcs1.SetText(string.Join(",", count10));
            dqylcs1.SetTjForegroud();

            dqylcs.N10Fb = dqylcs1;

            TextBlockTValue dqylcs2 = new TextBlockTValue();
            dqylcs2.SetText(string.Join(",", count09));
            dqylcs2.SetTjForegroud();

            dqylcs.N10KD = dqylcs2;

            TextBlockTValue dqylcs3 = new TextBlockTValue();
            dqylcs3.SetText(string.Join(",", count3));
            dqylcs3.SetTjForegroud();

            dqylcs.Q2DS = dqylcs3;

            TextBlockTValue dqylcs4 = new TextBlockTValue();
            dqylcs4.SetText(string.Join(",", countdans));
            dqylcs4.SetTjForegroud();

            dqylcs.Q2DanS = dqylcs4;

            zh12list.Add(dqylcs);


            Zh12 dqlxcs = new Zh12();
            // Current hit streaks, nonzero only for columns hit by the most recent draws.
            dqlxcs.Qs = "当前连续";

            TextBlockTValue dqlxcs1 = new TextBlockTValue();
            dqlxcs1.SetText(string.Join(",", zdcount10));
            dqlxcs1.SetTjForegroud();

            dqlxcs.N10Fb = dqlxcs1;

            TextBlockTValue dqlxcs2 = new TextBlockTValue();
            dqlxcs2.SetText(string.Join(",", zdcountlh09));
            dqlxcs2.SetTjForegroud();

            dqlxcs.N10KD = dqlxcs2;

            TextBlockTValue dqlxcs3 = new TextBlockTValue();
            dqlxcs3.SetText(string.Join(",", zdcount3));
            dqlxcs3.SetTjForegroud();

            dqlxcs.Q2DS = dqlxcs3;

            TextBlockTValue dqlxcs4 = new TextBlockTValue();
            dqlxcs4.SetText(string.Join(",", zdcountdans));
            dqlxcs4.SetTjForegroud();

            dqlxcs.Q2DanS = dqlxcs4;

            zh12list.Add(dqlxcs);
        }

        /// <summary>
        /// Delays by 50 ms only while t9 is still null, then builds the adorners and scrolls to the
        /// last row. Items is never empty here because the summary rows are always added.
        /// </summary>
        async void ddfunction1() {
            int yanc = 0;
            if (t9 == null) yanc = 50;
            await Task.Delay(yanc);
            ddfunction();
            gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
            this.UpdateLayout();
        }
        // 添加行号
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e) {
            // GetIndex is zero-based, so the first row shows 1. The handler also runs for recycled
            // rows, which keeps the numbers right while scrolling.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e) {
            // The offset is stored as a distance from the list end for ddfunction's restore. All
            // three adorners then move to the new vertical offset.
            double yoff = e.VerticalOffset;
            datagridscrool = zh12list.Count - yoff;
            if (tex2 != null) tex2.setsroll(yoff);
            if (tex3 != null) tex3.setsroll(yoff);
            if (tex4 != null) tex4.setsroll(yoff);
        }
    }
}
