/*
 * Builds and shows a statistics grid of past draws. load_data compares the display settings with
 * the ones last applied, fetches history on a worker thread and hands it to main_jishu. main_jishu
 * walks the draws in list order and fills zh12list with one Zh12 per draw plus an empty row and
 * six summary rows. It also fills xlist, xlist3 and xlist4 with each draw's hit slot for span,
 * count above 5 and odd count. After binding, ddfunction1 calls ddfunction, which finds three
 * column headers and attaches a TexAdorner fed with those slot arrays to each one, while
 * gridList_ScrollChanged passes the scroll offset to the adorners and remembers it so ddfunction
 * can restore it after a reload.
 */
using pk10UI.Controls;
using PK10.Main.enty;
using PK10.Main.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace PK10.Main.page
{
    /// <summary>
    /// page_zh15.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh15 : Page
    {
        /// <summary>
        /// Header text blocks of the three adorned columns, found once by ddfunction and reused on
        /// later loads.
        /// </summary>
        private TextBlockTJ6 t9;
        private TextBlockTJ6 t3;
        private TextBlockTJ6 t4;
        /// <summary>
        /// Adorners drawn over t9, t3 and t4; ddfunction removes and recreates them on every load.
        /// </summary>
        private TexAdorner tex2, tex3, tex4;
        /// <summary>
        /// Rows bound to gridList: one per draw in the order returned, then an empty row and six
        /// summary rows.
        /// </summary>
        private List<Zh12> zh12list = new List<Zh12>();
        /// <summary>
        /// Last applied settings. Starting at -1 means the first load_data call always differs from
        /// them and loads.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;
        /// <summary>
        /// One entry per draw, indexed like the draw rows: the hit slot for span (xlist), for the
        /// count above 5 (xlist3) and for the odd count (xlist4).
        /// </summary>
        private int[] xlist, xlist3, xlist4;
        private int Is_showkj = -1;
        private int Is_showkjfb = -1;
        /// <summary>
        /// Row count minus the vertical offset at the last scroll; ddfunction uses it to restore
        /// the position after a reload. Zero means there is nothing to restore.
        /// </summary>
        private double datagridscrool = 0;
        /// <summary>
        /// Column index of the first of the three adorned headers; the next two follow it. Lowered
        /// by one each time load_data collapses column 1 or 2, and never raised again here.
        /// </summary>
        private int headxscolun = 4;
        public Page_zh15()
        {
            InitializeComponent();
            // Row headers get numbers as rows are generated.
            gridList.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
            gridList.Loaded += gridListloaded;
        }
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {

            // Nothing happens when all four settings match the last applied ones, so repeating a
            // call does not reload.
            if (Yanchi_qs != Yanchi_qs_in || Tongji_qs != Tongji_qs_in || Is_showkj != Is_showkj_in || Is_showkjfb != Is_showkjfb_in)
            {


                if (Is_showkj != Is_showkj_in)
                {
                    Is_showkj = Is_showkj_in;
                    // Each collapse lowers headxscolun by one; showing the column again leaves it
                    // as it is.
                    if (Is_showkj == 1) gridList.Columns[1].Visibility = Visibility.Visible; else { gridList.Columns[1].Visibility = Visibility.Collapsed; headxscolun--; }
                    // With data already loaded and nothing else changed, a visibility change ends
                    // the call here without a reload.
                    if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && Is_showkjfb == Is_showkjfb_in) return;

                }
                if (Is_showkjfb != Is_showkjfb_in)
                {
                    Is_showkjfb = Is_showkjfb_in;
                    if (Is_showkjfb == 1) gridList.Columns[2].Visibility = Visibility.Visible; else { gridList.Columns[2].Visibility = Visibility.Collapsed; headxscolun--; }
                    // Same early exit for the third column.
                    if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in) { return; }
                }

                // Starts over, so zh12list is rebuilt from the fresh history.
                Yanchi_qs = Yanchi_qs_in;
                Tongji_qs = Tongji_qs_in;
                // History is read on a worker thread with the delay and count settings; the await
                // resumes on the UI thread before the grid is touched.
                var task = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(1, 5, Yanchi_qs, Tongji_qs));
                await task;
                var data = task.Result;
                // main_jishu runs on the UI thread into a fresh list; it writes zh12list and the
                // xlist arrays, read below. The bound list stays untouched.
                zh12list = new List<Zh12>();
                main_jishu(data);
                try
                {
                    // Setting a different list first makes the DataGrid rebind; assigning the same
                    // zh12list instance again would not change the property, and the grid would
                    // keep showing its old rows.
                    gridList.ItemsSource = new List<Zh12>();
                    gridList.ItemsSource = zh12list;
                    // Not awaited; the adorners are rebuilt after this method has returned.
                    ddfunction1();
                }
                catch (Exception) { }
            }
        }
        private void gridListloaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Header text blocks named Text_tj are looked up at headxscolun, headxscolun + 1 and
        /// headxscolun + 2 only until the first one is found. If that header is not generated yet,
        /// nothing is attached and a later call tries again.
        /// </summary>
        public void ddfunction()
        {
            if (t9 == null)
            {
                DataGridColumnHeader header1 =
       DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun);
                DataGridColumnHeader header2 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun + 1);
                DataGridColumnHeader header3 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun + 2);
                if (header1 != null)
                {
                    t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ6>(header1, "Text_tj");
                    t3 = DataGridPlus.FindVisualChildByName<TextBlockTJ6>(header2, "Text_tj");
                    t4 = DataGridPlus.FindVisualChildByName<TextBlockTJ6>(header3, "Text_tj");
                }

            }
            if (t9 != null)
            {
                AdornerLayer l1 = AdornerLayer.GetAdornerLayer(t9);
                AdornerLayer l2 = AdornerLayer.GetAdornerLayer(t3);
                AdornerLayer l3 = AdornerLayer.GetAdornerLayer(t4);
                // All three layers get the same margin and span the grid's current width.
                l1.Margin = new Thickness(26, 0, 15, 0);
                l1.Width = gridList.ActualWidth;
                l2.Margin = new Thickness(26, 0, 15, 0);
                l2.Width = gridList.ActualWidth;
                l3.Margin = new Thickness(26, 0, 15, 0);
                l3.Width = gridList.ActualWidth;
                // Adorners from the previous load are removed so each header carries one adorner,
                // built from the current slot arrays.
                if (tex2 != null && l1 != null)
                {
                    l1.Remove(tex2);
                    tex2 = null;
                    l2.Remove(tex3);
                    tex3 = null;
                    l3.Remove(tex4);
                    tex4 = null;
                }
                if (tex2 == null && l1 != null)
                {
                    // Each adorner receives one slot array, the same constant 6, the grid and its
                    // own layer.
                    tex2 = new TexAdorner(t9, xlist, 6);
                    tex2.gridd = gridList;
                    tex2.Andor = l1;

                    l1.Add(tex2);
                    tex3 = new TexAdorner(t3, xlist3, 6);
                    tex3.gridd = gridList;
                    tex3.Andor = l2;

                    l2.Add(tex3);
                    tex4 = new TexAdorner(t4, xlist4, 6);
                    tex4.gridd = gridList;
                    tex4.Andor = l3;

                    l3.Add(tex4);
                    // Restores the last scroll position. Example: 107 rows scrolled to offset 40
                    // store datagridscrool 67; a reload with 107 rows gives z = 40, and one with
                    // 110 rows gives z = 43, the same distance from the end.
                    if (tex2 != null && datagridscrool > 0)
                    {
                        double z = zh12list.Count - datagridscrool;
                        tex2.setsroll(z);
                        tex3.setsroll(z);
                        tex4.setsroll(z);
                    }
                }

            }

        }

        /// <summary>
        /// Computes four families of statistics in one pass. For each slot it keeps a current gap
        /// (draws since the last hit), the longest gap, a current streak of consecutive hits and
        /// the longest streak. A gap is folded into its maximum when a hit ends it, and a streak
        /// when a miss ends it. Each draw row shows the slot value on a hit and the current gap
        /// otherwise.
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result)
        {

            // Per number 1 to 10: n0 current gap, n1 values shown in this row, count0 hits, maxyl0
            // longest gap, lx0 current streak, max0 longest streak.
            int[] n0 = new int[10];
            int[] n1 = new int[10];
            int[] count0 = new int[10];
            int[] maxyl0 = new int[10];
            int[] lx0 = new int[10];
            int[] max0 = new int[10];

            // Per span slot, index = span − 4: n011 current gap, n12 shown values, n112 hits,
            // maxyl112 longest gap, rds current streak, max112 longest streak. Only indices 0 to 5
            // are written, so the last three entries stay 0.
            int[] n011 = new int[9];
            int[] n12 = new int[9];
            int[] n112 = new int[9];
            int[] maxyl112 = new int[9];
            int[] rds = new int[10];
            int[] max112 = new int[9];

            // Per count of numbers above 5: n00 current gap, n00ds shown values, countdx hits, rc0
            // longest gap, rc01 current streak, maxdx longest streak.
            int[] n00 = new int[10];
            int[] n00ds = new int[10];
            int[] countdx = new int[10];
            int[] rc0 = new int[10];
            int[] rc01 = new int[10];
            int[] maxdx = new int[10];

            // The same for the count of odd numbers: n00ds00 gap, n1ds shown values, countds hits,
            // rc011 longest gap, lxds current streak, maxds longest streak.
            int[] n00ds00 = new int[10];
            int[] n1ds = new int[10];
            int[] countds = new int[10];
            int[] rc011 = new int[10];
            int[] lxds = new int[10];
            int[] maxds = new int[10];
            xlist = new int[result.Count];
            xlist3 = new int[result.Count];
            xlist4 = new int[result.Count];
            int xindex = 0;
            string dahstr;
            string Banzs;
            string Bret;
            for (int index = 0; index < result.Count; index++)
            {
                Zh12 zh12 = new Zh12();
                zh12.Qs = result[index].Qh;
                zh12.Kjsj = ProcessZh.Formatstrout(result[index].Zjhm);
                TextBlockTValue t9 = new TextBlockTValue();
                TextBlockTValue t3 = new TextBlockTValue();
                TextBlockTValue t4 = new TextBlockTValue();
                TextBlockTValue t5 = new TextBlockTValue();
                // Zjhm holds comma-separated drawn numbers; every entry must parse as an int, or
                // int.Parse throws and the load stops.
                string[] ss = result[index].Zjhm.Split(new char[] { ',' });

                List<string> dahlist = new List<string>();
                // Checks numbers 1 to 10 against the draw; a value listed twice is counted twice,
                // and values outside 1 to 10 are ignored here.
                for (int number = 1; number <= 10; number++)
                {
                    int r = 0;
                    foreach (string str in ss)
                    {
                        if (int.Parse(str) == number)
                        {
                            // A hit ends the gap: the gap is folded into the longest gap before
                            // being reset to 0, and the streak grows.
                            var xsd = n0[number - 1];
                            if (xsd > maxyl0[number - 1]) maxyl0[number - 1] = xsd;
                            lx0[number - 1]++;

                            n0[number - 1] = 0;
                            n1[number - 1] = number;
                            // Highlight entry for this number's slot: the slot index (number − 1)
                            // followed by two colour values, passed to checkedText below.
                            dahlist.Add("" + (number - 1) + ",#dc0f0f,White");
                            count0[number - 1]++;
                            r = 1;
                        }
                    }
                    if (r == 0)
                    {
                        // A miss grows the gap and ends the streak, folding it into the longest
                        // streak first. Example: hits in three draws in a row then a miss leave
                        // lx0 at 3, so max0 becomes at least 3.
                        n0[number - 1]++;
                        n1[number - 1] = n0[number - 1];
                        var xsdds = lx0[number - 1];
                        if (xsdds > max0[number - 1]) max0[number - 1] = xsdds;
                        lx0[number - 1] = 0;
                    }
                }

                t9.SetText(string.Join<int>(",", n1));
                foreach (string dah in dahlist)
                {

                    t9.checkedText(dah);

                }
                zh12.N10Fb = t9;

                dahstr = "";
                // Sum, largest and smallest drawn number. Example: 3,8,1,6,5 gives hz 23, maxhz 8,
                // minhz 1 and span cha 7.
                int hz = 0;
                int maxhz = 0;
                int minhz = 10;
                foreach (string str in ss)
                {
                    hz += int.Parse(str);
                    if (maxhz < int.Parse(str)) maxhz = int.Parse(str);
                    if (minhz > int.Parse(str)) minhz = int.Parse(str);
                }
                int cha = maxhz - minhz;

                // Span slots cover spans 4 to 9 at indices 0 to 5, so the example's 7 lands in
                // slot 3. A span outside 4 to 9 hits no slot: every span gap grows, dahstr stays
                // empty and xlist keeps 0 for this draw.
                for (int number = 4; number <= 9; number++)
                {
                    int max;
                    if (cha == number)
                    {
                        var xsd = n011[number - 4];
                        if (xsd > maxyl112[number - 4]) maxyl112[number - 4] = xsd;

                        xlist[xindex] = number - 4;

                        rds[number - 4]++;
                        n12[number - 4] = number;
                        n011[number - 4] = 0;
                        n112[number - 4]++;
                        dahstr = "" + (number - 4) + ",#dc0f0f,White";
                    }
                    else
                    {
                        n011[number - 4]++;
                        n12[number - 4] = n011[number - 4];
                        max = rds[number - 4];
                        if (max > max112[number - 4]) max112[number - 4] = max;
                        rds[number - 4] = 0;
                    }


                }
                t3.SetText(string.Join<int>(",", n12));
                t3.checkedText(dahstr);
                zh12.N10KD = t3;
                //
                int databig = 0;
                // Counts the numbers above 5; the example 3,8,1,6,5 has two (8 and 6).
                foreach (string str in ss)
                {
                    if (int.Parse(str) > 5)
                    {
                        databig++;
                    }
                }
                Banzs = "";
                // Possible counts run from 0 to ss.Length, so there are ss.Length + 1 slots. The
                // arrays hold 10, so a draw may list at most nine numbers. Exactly one slot hits
                // per draw.
                for (int x0 = 0; x0 < ss.Length + 1; x0++)
                {
                    if (databig == x0)
                    {
                        int maxzz = n00[x0];
                        if (maxzz > rc0[x0]) rc0[x0] = maxzz;
                        rc01[x0]++;
                        xlist3[xindex] = x0;

                        n00[x0] = 0;
                        n00ds[x0] = x0;
                        countdx[x0]++;
                        Banzs = "" + x0 + ",#dc0f0f,White";
                    }
                    else
                    {
                        n00[x0]++;
                        n00ds[x0] = n00[x0];
                        int max = rc01[x0];
                        if (max > maxdx[x0]) maxdx[x0] = max;
                        rc01[x0] = 0;
                    }
                }
                t5.SetText(string.Join<int>(",", n00ds));
                t5.checkedText(Banzs);
                zh12.Q2DS = t5;
                //
                int sum = 0;
                // Counts odd numbers; the example has three (3, 1, 5), so slot 3 hits below.
                foreach (string str in ss)
                {
                    if (int.Parse(str) % 2 == 1)
                    {
                        sum++;
                    }
                }
                Bret = "";
                // Same slot logic as the high count, applied to the odd count.
                for (int x0 = 0; x0 < ss.Length + 1; x0++)
                {
                    if (sum == x0)
                    {
                        int maxzz = n00ds00[x0];
                        if (maxzz > rc011[x0]) rc011[x0] = maxzz;
                        lxds[x0]++;
                        xlist4[xindex] = x0;

                        n00ds00[x0] = 0;
                        n1ds[x0] = x0;
                        countds[x0]++;
                        Bret = "" + x0 + ",#dc0f0f,White";
                    }
                    else
                    {
                        n00ds00[x0]++;
                        n1ds[x0] = n00ds00[x0];
                        int max = lxds[x0];
                        if (max > maxds[x0]) maxds[x0] = max;
                        lxds[x0] = 0;
                    }
                }
                t4.SetText(string.Join<int>(",", n1ds));
                t4.checkedText(Bret);
                zh12.Q2DanS = t4;

                zh12.Q2hz = (hz + "");
                // Last digit of the sum: 23 gives "3".
                zh12.Q2hw = (hz + "").Substring((hz + "").Length - 1, 1);
                zh12.Q2zdz = (maxhz + "");
                zh12.Q2zxz = (minhz + "");


                zh12list.Add(zh12);
                xindex++;
            }
            // An empty row separates the draw rows from the summary rows.
            var zh12Empty = new Zh12();
            zh12list.Add(zh12Empty);

            var zh12Stat = new Zh12();
            // Hit counts per slot; this text is built before the loops below overwrite the same
            // arrays with averages.
            zh12Stat.Qs = "出现次数";
            var sbb = new TextBlockTValue();
            var csss = result.Count;
            sbb.SetText(string.Join<int>(",", count0));
            sbb.SetTjForegroud();
            TextBlockTValue s2 = new TextBlockTValue();
            s2.SetText(string.Join<int>(",", n112));
            s2.SetTjForegroud();
            zh12Stat.N10Fb = sbb;
            zh12Stat.N10KD = s2;
            var tj3 = new TextBlockTValue();
            tj3.SetText(string.Join<int>(",", countdx));
            tj3.SetTjForegroud();
            zh12Stat.Q2DS = tj3;
            var tj4 = new TextBlockTValue();
            tj4.SetText(string.Join<int>(",", countds));
            tj4.SetTjForegroud();
            zh12Stat.Q2DanS = tj4;
            zh12list.Add(zh12Stat);


            var zh12Stat2 = new Zh12();
            zh12Stat2.Qs = "平均遗漏";
            var q3 = new TextBlockTValue();
            // Average gap per slot is misses divided by hits in integer division, at least 1.
            // Example: 100 draws with 20 hits give 80 / 20 = 4; 60 hits give 40 / 60 = 0, shown as
            // 1; a slot with no hits shows the draw count.
            for (int scf = 0; scf < count0.Length; scf++)
            {
                if (count0[scf] != 0)
                {
                    count0[scf] = (csss - count0[scf]) / count0[scf];
                    if (count0[scf] < 1) count0[scf] = 1;
                }
                else count0[scf] = csss;

            }
            q3.SetText(string.Join<int>(",", count0));
            q3.SetTjForegroud();
            TextBlockTValue q2 = new TextBlockTValue();
            for (int scf = 0; scf <= 9 - 4; scf++)
            {
                if (n112[scf] != 0)
                {
                    n112[scf] = (csss - n112[scf]) / n112[scf];
                    if (n112[scf] < 1) n112[scf] = 1;
                }
                else n112[scf] = csss;

            }
            q2.SetText(string.Join<int>(",", n112));
            q2.SetTjForegroud();
            zh12Stat2.N10Fb = q3;
            zh12Stat2.N10KD = q2;
            var tb3 = new TextBlockTValue();
            for (int scf = 0; scf <= 5; scf++)
            {
                if (countdx[scf] != 0)
                {
                    countdx[scf] = (csss - countdx[scf]) / countdx[scf];
                    if (countdx[scf] < 1) countdx[scf] = 1;
                }
                else countdx[scf] = csss;

            }
            tb3.SetText(string.Join<int>(",", countdx));
            tb3.SetTjForegroud();
            var lh3 = new TextBlockTValue();
            for (int scf = 0; scf <= 5; scf++)
            {
                if (countds[scf] != 0)
                {
                    countds[scf] = (csss - countds[scf]) / countds[scf];
                    if (countds[scf] < 1) countds[scf] = 1;
                }
                else countds[scf] = csss;

            }
            lh3.SetText(string.Join<int>(",", countds));
            lh3.SetTjForegroud();
            zh12Stat2.Q2DS = tb3;
            zh12Stat2.Q2DanS = lh3;
            zh12list.Add(zh12Stat2);


            var zh12Stat3 = new Zh12();
            zh12Stat3.Qs = "最大遗漏";

            // Longest gaps are recorded only when a hit ends them, so the gap still open at the
            // last draw is folded in here.
            for (int scf = 0; scf < maxyl0.Length; scf++)
            {
                if (maxyl0[scf] < n0[scf]) maxyl0[scf] = n0[scf];
            }

            var sbbb = new TextBlockTValue();
            sbbb.SetText(string.Join<int>(",", maxyl0));
            sbbb.SetTjForegroud();
            zh12Stat3.N10Fb = sbbb;
            for (int scf = 0; scf < maxyl112.Length; scf++)
            {
                if (maxyl112[scf] < n011[scf]) maxyl112[scf] = n011[scf];
            }
            TextBlockTValue sss = new TextBlockTValue();
            sss.SetText(string.Join<int>(",", maxyl112));
            sss.SetTjForegroud();
            zh12Stat3.N10KD = sss;
            for (int scf = 0; scf < rc0.Length; scf++)
            {
                if (rc0[scf] < n00[scf]) rc0[scf] = n00[scf];
            }
            var wwss = new TextBlockTValue();
            wwss.SetText(string.Join<int>(",", rc0));
            wwss.SetTjForegroud();
            zh12Stat3.Q2DS = wwss;
            for (int scf = 0; scf < rc011.Length; scf++)
            {
                if (rc011[scf] < n00ds00[scf]) rc011[scf] = n00ds00[scf];
            }
            var wwss1 = new TextBlockTValue();
            wwss1.SetText(string.Join<int>(",", rc011));
            wwss1.SetTjForegroud();
            zh12Stat3.Q2DanS = wwss1;
            zh12list.Add(zh12Stat3);


            var zh12Stat4 = new Zh12();
            // Longest streaks are recorded only when a miss ends them, so the streak still
            // running at the last draw is folded in here.
            zh12Stat4.Qs = "最大连续";
            for (int scf = 0; scf < max0.Length; scf++) if (max0[scf] < lx0[scf]) max0[scf] = lx0[scf];
            for (int scf = 0; scf < max112.Length; scf++) if (max112[scf] < rds[scf]) max112[scf] = rds[scf];
            for (int scf = 0; scf < maxdx.Length; scf++) if (maxdx[scf] < rc01[scf]) maxdx[scf] = rc01[scf];
            for (int scf = 0; scf < maxds.Length; scf++) if (maxds[scf] < lxds[scf]) maxds[scf] = lxds[scf];
            var l2 = new TextBlockTValue();
            l2.SetText(string.Join<int>(",", max0));
            l2.SetTjForegroud();
            zh12Stat4.N10Fb = l2;
            var l3 = new TextBlockTValue();
            l3.SetText(string.Join<int>(",", max112));
            l3.SetTjForegroud();
            zh12Stat4.N10KD = l3;
            var l4 = new TextBlockTValue();
            l4.SetText(string.Join<int>(",", maxdx));
            l4.SetTjForegroud();
            zh12Stat4.Q2DS = l4;
            var l5 = new TextBlockTValue();
            l5.SetText(string.Join<int>(",", maxds));
            l5.SetTjForegroud();
            zh12Stat4.Q2DanS = l5;
            zh12list.Add(zh12Stat4);


            var zh12C1 = new Zh12();
            // Gap of each slot after the last draw.
            zh12C1.Qs = "当前遗漏";
            var tj = new TextBlockTValue();
            tj.SetText(string.Join<int>(",", n0));
            tj.SetTjForegroud();
            zh12C1.N10Fb = tj;
            TextBlockTValue tj2 = new TextBlockTValue();
            tj2.SetText(string.Join<int>(",", n011));
            tj2.SetTjForegroud();
            zh12C1.N10KD = tj2;
            var tj3c = new TextBlockTValue();
            tj3c.SetText(string.Join<int>(",", n00));
            tj3c.SetTjForegroud();
            zh12C1.Q2DS = tj3c;
            var tj4c = new TextBlockTValue();
            tj4c.SetText(string.Join<int>(",", n00ds00));
            tj4c.SetTjForegroud();
            zh12C1.Q2DanS = tj4c;
            zh12list.Add(zh12C1);


            var zh12C2 = new Zh12();
            // Run of consecutive hits after the last draw; 0 when the last draw missed the slot.
            zh12C2.Qs = "当前连续";
            var tjd = new TextBlockTValue();
            tjd.SetText(string.Join<int>(",", lx0));
            tjd.SetTjForegroud();
            zh12C2.N10Fb = tjd;
            TextBlockTValue tj2d = new TextBlockTValue();
            tj2d.SetText(string.Join<int>(",", rds));
            tj2d.SetTjForegroud();
            zh12C2.N10KD = tj2d;
            var tj3d = new TextBlockTValue();
            tj3d.SetText(string.Join<int>(",", rc01));
            tj3d.SetTjForegroud();
            zh12C2.Q2DS = tj3d;
            var tj4d = new TextBlockTValue();
            tj4d.SetText(string.Join<int>(",", lxds));
            tj4d.SetTjForegroud();
            zh12C2.Q2DanS = tj4d;
            zh12list.Add(zh12C2);
        }



        /// <summary>
        /// Waits 50 ms only before the first attach, giving the grid a turn to generate its headers
        /// before ddfunction looks them up; later calls continue at once. It then scrolls to the
        /// last row, the current-streak row. zh12list always ends with the summary rows, so Items
        /// is never empty here.
        /// </summary>
        private async void ddfunction1()
        {
            int yanc = 0;
            if (t9 == null) yanc = 50;
            await Task.Delay(yanc);
            ddfunction();
            gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
            this.UpdateLayout();
        }
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Numbers start at 1 and also run through the empty and summary rows.
            e.Row.Header = e.Row.GetIndex() + 1;

        }

        /// <summary>
        /// Passes the vertical offset to each adorner and stores rows minus offset for ddfunction;
        /// before the first load the adorners are null and are skipped.
        /// </summary>
        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {

            double listcount = e.VerticalOffset;


            datagridscrool = zh12list.Count - listcount;
            if (tex2 != null) tex2.setsroll(listcount);
            if (tex3 != null) tex3.setsroll(listcount);
            if (tex4 != null) tex4.setsroll(listcount);
        }


    }
}
