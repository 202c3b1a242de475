/*
 * Builds a statistics grid of past draws and lays a span chart over it. load_data fetches draw
 * history on a background task, then main_jishu walks the draws in order, keeping running gap,
 * count and streak arrays as state shared across the loop, and fills one Zh12 row per draw plus a
 * block of summary rows. It also records each draw's span column in xlist. After the rows are
 * bound, ddfunction1 waits briefly, ddfunction attaches a TexAdorner built from xlist to a column
 * header, and the scroll handler keeps that adorner in step with the grid's vertical offset.
 */
using CefSharp;
using PK10.Main.enty;
using PK10.Main.Util;
using pk10UI;
using pk10UI.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace PK10.Main.page
{
    /// <summary>
    /// Page_zh16.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh16 : Page
    {
        /// <summary>
        /// Rows bound to the grid: one per draw, then a blank row and six summary rows. main_jishu
        /// fills it on the UI thread, and each reload starts it as a fresh list.
        /// </summary>
        private List<Zh12> zh12list = new List<Zh12>();
        /// <summary>
        /// Header element found under the column at headxscolun; cached once found, so later
        /// overlays reuse it.
        /// </summary>
        private TextBlockTJ9 t9;
        /// <summary>
        /// Last values passed to load_data. Starting at -1 lets a first call with other values get
        /// past the early return.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;
        private int Is_showkj = -1;
        private int Is_showkjfb = -1;
        /// <summary>
        /// The adorner currently on the layer; ddfunction removes it and adds a new one each time,
        /// never reusing it.
        /// </summary>
        private TexAdorner tex2;
        /// <summary>
        /// Holds the row count minus the vertical offset, so ddfunction can turn it back into an
        /// offset after a redraw.
        /// </summary>
        private double datagridscrool = 0;      //滚动位置
        /// <summary>
        /// Column index whose header holds the overlay anchor; lowered by one each time load_data
        /// collapses column 1 or 2.
        /// </summary>
        private int headxscolun = 4;
        /// <summary>
        /// One entry per draw whose span is 1 to 9, holding the span minus one, in draw order;
        /// passed to TexAdorner. It is sized to the draw count, so slots left unwritten stay 0 at
        /// the end.
        /// </summary>
        private int[] xlist;

        public Page_zh16()
        {
            InitializeComponent();
            // Gives each row a 1-based header number.
            gridList.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
            gridList.Loaded += new RoutedEventHandler(gridListloaded);
        }

        /// <summary>
        /// Reloads only when some argument differs from the stored one. If only a show flag changed
        /// and rows already exist, it just toggles that column's visibility. Otherwise it fetches
        /// the history off the UI thread and recomputes, then rebinds the grid and redraws the
        /// overlay.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {
            if ((Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && Is_showkj == Is_showkj_in) && Is_showkjfb == Is_showkjfb_in)
                return;

            if (Is_showkj != Is_showkj_in)
            {
                Is_showkj = Is_showkj_in;
                if (Is_showkj == 1)
                {
                    gridList.Columns[1].Visibility = Visibility.Visible;
                }
                else
                {
                    gridList.Columns[1].Visibility = Visibility.Collapsed;
                    headxscolun--;
                }
                // main_jishu never reads the show flags, so existing rows stay valid and the
                // method returns here unless another argument changed in the same call.
                if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && Is_showkjfb == Is_showkjfb_in)
                    return;
            }

            if (Is_showkjfb != Is_showkjfb_in)
            {
                Is_showkjfb = Is_showkjfb_in;
                if (Is_showkjfb == 1)
                {
                    gridList.Columns[2].Visibility = Visibility.Visible;
                }
                else
                {
                    gridList.Columns[2].Visibility = Visibility.Collapsed;
                    headxscolun--;
                }
                if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in)
                {
                    return;
                }
            }


            Yanchi_qs = Yanchi_qs_in;
            Tongji_qs = Tongji_qs_in;
            // Runs the history query on a thread-pool task so the UI thread is not blocked while
            // it waits.
            var slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() =>
            {
                return pk10DB.Getpk10_p_history_ws(9, 10, Yanchi_qs, Tongji_qs);
            });
            await slowTask;
            var result = slowTask.Result;
            // main_jishu writes a fresh zh12list and xlist on the UI thread; the bound list stays
            // untouched until the rebind below.
            zh12list = new List<Zh12>();
            main_jishu(result);
            try
            {
                // Assigning a different list first forces the grid to rebind, since setting
                // ItemsSource to the list instance it already holds raises no change.
                gridList.ItemsSource = new List<Zh12>() { };
                gridList.ItemsSource = zh12list;
                // Starts the overlay refresh without awaiting it.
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
        /// Finds the anchor header on first use, then replaces the TexAdorner on its adorner layer
        /// with one built from the current xlist, and restores the saved scroll position.
        /// </summary>
        public void ddfunction()
        {
            if (t9 == null)
            {
                // If the header is not generated yet, t9 stays null and nothing is drawn until a
                // later call.
                var border1 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun);
                if (border1 != null)
                {
                    t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ9>(border1, "Text_tj");
                }
            }
            if (t9 != null)
            {
                var layer = AdornerLayer.GetAdornerLayer(t9);

                layer.Margin = new Thickness(26, 0, 15, 0);

                // Stretches the layer to the grid's full width so the adorner can cover all
                // columns.
                layer.Width = gridList.ActualWidth;
                if (tex2 != null && layer != null)
                {
                    // Removes the old adorner so only one overlay is ever on the layer.
                    layer.Remove(tex2);
                    tex2 = null;
                }
                if (tex2 == null && layer != null)
                {
                    tex2 = new TexAdorner(t9, xlist, 9);
                    tex2.gridd = gridList;
                    tex2.Andor = layer;
                    layer.Add(tex2);
                    if (tex2 != null && datagridscrool > 0)
                    {
                        // Turns the stored value back into an offset: with 110 rows and an offset
                        // of 40, the handler stored 70, giving 110 − 70 = 40, provided the row
                        // count has not changed since.
                        var rowindex = zh12list.Count - datagridscrool;
                        tex2.setsroll(rowindex);
                    }
                }
            }
        }
        /// <summary>
        /// Walks the draws oldest to newest. For each of four categories (number, span, big count,
        /// odd count) it keeps a running gap, a total, a longest run and a current run per column,
        /// and writes a display row. Afterwards it appends summary rows built from the final state
        /// of those arrays.
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result)
        {
            // Index i-1 stands for number i. kj holds the current gap, kjcc the hit count, kjyl
            // the shown value, kjzd the largest finished gap, kjlx the longest finished run, and
            // kjlxzd the current run.
            int[] kj = new int[10];
            //DG
            int[] kjcc = new int[10];
            int[] kjyl = new int[10];
            int[] kjzd = new int[10];
            int[] kjlx = new int[10];
            int[] kjlxzd = new int[10];
            //KD
            int[] nkj = new int[9];
            int[] nkjcc = new int[9];
            int[] nkjyl = new int[9];
            int[] nkjlx = new int[9];
            int[] nkjlxzd = new int[9];
            int[] nkjzd = new int[9];

            //2DS
            int[] ds = new int[3];
            int[] dscc = new int[3];
            int[] dsyl = new int[3];
            int[] dslx = new int[3];
            int[] dslxzd = new int[3];
            int[] dszd = new int[3];

            //dds
            int[] dds = new int[3];
            int[] ddscc = new int[3];
            int[] ddsyl = new int[3];
            int[] ddslx = new int[3];
            int[] ddslxzd = new int[3];
            int[] ddszd = new int[3];
            xlist = new int[result.Count];
            int xlistindex = 0;
            foreach (var row in result)
            {
                Zh12 r10 = new Zh12();
                r10.Qs = row.Qh;
                r10.Kjsj = ProcessZh.Formatstrout(row.Zjhm);
                TextBlockTValue tjzh1 = new TextBlockTValue();
                TextBlockTValue nknkd = new TextBlockTValue();
                TextBlockTValue dsnkd = new TextBlockTValue();
                TextBlockTValue ddsnkd = new TextBlockTValue();
                
                // Each field is read with int.Parse, so "03" counts as 3.
                string[] bhm = row.Zjhm.Split(',');
                List<string> xj = new List<string>();
                // Example for draw "3,8": column 3 records its finished gap, resets its gap to 0
                // and shows 3. Column 1, if missed for four draws, moves to a gap of 5, which is
                // shown, and its run resets.
                for (int i = 1; i <= 10; i++)
                {
                    var bz = false;
                    foreach (string zhao in bhm)
                    {
                        // A number repeated in one draw passes here once per copy, so its count,
                        // run and marker are all added twice.
                        if (int.Parse(zhao) == i)
                        {
                            var x1 = kj[i - 1];
                            if (x1 > kjzd[i - 1]) kjzd[i - 1] = x1;
                            kjlxzd[i - 1]++;
                            kj[i - 1] = 0;
                            kjyl[i - 1] = i;
                            xj.Add((i - 1) + ",#dc0f0f,White");
                            kjcc[i - 1]++;
                            bz = true;
                        }
                    }
                    if (bz == false)            //如果该位置没找到
                    {
                        kj[i - 1]++;
                        kjyl[i - 1] = kj[i - 1];
                        var x = kjlxzd[i - 1];
                        // The longest run is updated only when a run ends; a run still going
                        // after the last draw is folded in at the 最大连续 row.
                        if (x > kjlx[i - 1]) kjlx[i - 1] = x;
                        kjlxzd[i - 1] = 0;
                    }
                }
                //后包点位赋值
                tjzh1.SetText(String.Join(",", kjyl));
                foreach (var item in xj)
                {
                    // Highlights each hit column, passing its index followed by two colour values.
                    tjzh1.checkedText(item);
                }
                r10.N10Fb=tjzh1;

                //kd 开始执行
                int kdjs = 0;
                string xjkd = "";
                // Span of the first two fields: "7,2" gives 5, which hits index 4. A span of 0
                // matches no column, so that draw writes nothing to xlist.
                kdjs = Math.Abs(int.Parse(bhm[0]) - int.Parse(bhm[1]));
                for (int i = 1; i < 10; i++)
                {
                    //计算前开关的中奖情况
                    if (kdjs == i)
                    {
                        var x1 = nkj[i - 1];
                        if (x1 > nkjzd[i - 1]) nkjzd[i - 1] = x1;
                        xlist[xlistindex] = i - 1;
                        xlistindex++;
                        nkjlxzd[i - 1]++;
                        nkjyl[i - 1] = i;
                        nkj[i - 1] = 0;
                        nkjcc[i - 1]++;
                        xjkd = (i - 1) + ",#dc0f0f,White";
                    }
                    else
                    {
                        nkj[i - 1]++;
                        nkjyl[i - 1] = nkj[i - 1];
                        var x = nkjlxzd[i - 1];
                        if (x > nkjlx[i - 1]) nkjlx[i - 1] = x;
                        nkjlxzd[i - 1] = 0;

                    }
                }
                nknkd.SetText(String.Join(",", nkjyl));
                nknkd.checkedText(xjkd);
                r10.N10KD = nknkd;

                //2ds 开始执行
                int dsjs = 0;
                string xjds = "";
                foreach (string a in bhm)
                {
                    // Counts over every field, so a draw with more than two numbers above 5 hits
                    // no column.
                    if (int.Parse(a) > 5) { dsjs++; }
                }

                for (int i = 0; i < 3; i++)
                {
                    //计算前开关的中奖情况
                    if (dsjs == i)
                    {
                        var x1 = ds[i];
                        if (x1 > dszd[i]) dszd[i] = x1;
                        dscc[i]++;
                        ds[i] = 0;
                        dsyl[i] = i;
                        dslxzd[i]++;
                        // Each count value gets its own highlight colour.
                        if (i == 0) xjds = i + ",#dc0f0f,White";
                        if (i == 1) xjds = i + ",#1bbb0b,White";
                        if (i == 2) xjds = i + ",#1139a4,White";
                    }
                    else
                    {
                        ds[i]++;
                        dsyl[i] = ds[i];
                        // On a miss the current run (dscc) ends: it is folded into dslx and then
                        // reset.
                        var x = dscc[i];
                        if (x > dslx[i]) dslx[i] = x;
                        dscc[i] = 0;

                    }
                }
                dsnkd.SetText(String.Join(",", dsyl));
                dsnkd.checkedText(xjds);
                r10.Q2DS = dsnkd;

                int ddsjs = 0;
                string xjdds = "";
                foreach (string a in bhm)
                {
                    // Counts odd numbers; like the big count, any total above 2 hits no column.
                    if (int.Parse(a) % 2 == 1) { ddsjs++; }
                }

                for (int i = 0; i < 3; i++)
                {
                    //计算前开关的中奖情况
                    if (ddsjs == i)
                    {
                        var x1 = dds[i];
                        if (x1 > ddszd[i]) ddszd[i] = x1;
                        ddscc[i]++;
                        dds[i] = 0;
                        ddsyl[i] = i;
                        ddslxzd[i]++;
                        if (i == 0) xjdds = i + ",#dc0f0f,White";
                        if (i == 1) xjdds = i + ",#1bbb0b,White";
                        if (i == 2) xjdds = i + ",#1139a4,White";
                    }
                    else
                    {
                        dds[i]++;
                        ddsyl[i] = dds[i];
                        var x = ddscc[i];
                        if (x > ddslx[i]) ddslx[i] = x;
                        ddscc[i] = 0;

                    }
                }

                ddsnkd.SetText(String.Join(",", ddsyl));
                ddsnkd.checkedText(xjdds);
                r10.Q2DanS = ddsnkd;

                // zdz starts at 0 and zxz at 10, so any parsed value from 1 to 10 replaces them.
                int hzl = 0, zdz = 0, zxz = 10;
                foreach (string a in bhm)
                {
                    hzl = hzl + int.Parse(a);
                    if (zdz < int.Parse(a)) zdz = int.Parse(a);
                    if (zxz > int.Parse(a)) zxz = int.Parse(a);
                }
                r10.Q2hz = string.Format("{0}", hzl);
                // Last digit of the sum: a sum of 11 gives "1".
                r10.Q2hw = string.Format("{0}", hzl).Substring(string.Format("{0}", hzl).Length - 1, 1);
                r10.Q2zdz = string.Format("{0}", zdz);
                r10.Q2zxz = string.Format("{0}", zxz);
                zh12list.Add(r10);

            }
            // An empty row that separates the per-draw rows from the summary block.
            Zh12 r4 = new Zh12();
            zh12list.Add(r4);
            Zh12 r6 = new Zh12();
            r6.Qs = "出现次数";
            TextBlockTValue fb = new TextBlockTValue();
            // Total draw count, used as the base for the average gaps below.
            int cfcs = result.Count;
            // String.Join copies the counts into text now, so overwriting these arrays with
            // averages further down does not change this row.
            fb.SetText(String.Join(",", kjcc));
            fb.SetTjForegroud();

            TextBlockTValue kd = new TextBlockTValue();
            kd.SetText(String.Join(",", nkjcc));
            kd.SetTjForegroud();

            r6.N10Fb = fb;
            r6.N10KD = kd;

            TextBlockTValue tjds = new TextBlockTValue();
            tjds.SetText(String.Join(",", dslxzd));
            tjds.SetTjForegroud();
            TextBlockTValue tjdds = new TextBlockTValue();
            tjdds.SetText(String.Join(",", ddslxzd));
            tjdds.SetTjForegroud();
            r6.Q2DS = tjds;
            r6.Q2DanS = tjdds;
            zh12list.Add(r6);

            Zh12 r = new Zh12();
            r.Qs = "平均遗漏";
            TextBlockTValue fb1 = new TextBlockTValue();
            for (int i = 0; i < kjcc.Length; i++)
            {
                if (kjcc[i] != 0)
                {
                    // Average gap is misses divided by hits, rounded down and at least 1: 100
                    // draws with 12 hits gives 88 / 12 = 7. A column never hit shows the full draw
                    // count.
                    kjcc[i] = (int)(cfcs - kjcc[i]) / kjcc[i];
                    if (kjcc[i] < 1) kjcc[i] = 1;
                }
                else kjcc[i] = cfcs;
            }
            fb1.SetText(String.Join(",", kjcc));
            fb1.SetTjForegroud();

            TextBlockTValue kd1 = new TextBlockTValue();
            for (int i = 0; i < nkjcc.Length; i++)
            {
                if (nkjcc[i] != 0)
                {
                    nkjcc[i] = (int)(cfcs - nkjcc[i]) / nkjcc[i];
                    if (nkjcc[i] < 1) nkjcc[i] = 1;
                }
                else nkjcc[i] = cfcs;
            }
            kd1.SetText(String.Join(",", nkjcc));
            kd1.SetTjForegroud();
            r.N10Fb = fb1;
            r.N10KD = kd1;

            TextBlockTValue fb12 = new TextBlockTValue();
            for (int i = 0; i < dslxzd.Length; i++)
            {
                if (dslxzd[i] != 0)
                {
                    dslxzd[i] = (int)(cfcs - dslxzd[i]) / dslxzd[i];
                    if (dslxzd[i] < 1) dslxzd[i] = 1;
                }
                else dslxzd[i] = cfcs;
            }
            fb12.SetText(String.Join(",", dslxzd));
            fb12.SetTjForegroud();
            TextBlockTValue fb13 = new TextBlockTValue();
            for (int i = 0; i < ddslxzd.Length; i++)
            {
                if (ddslxzd[i] != 0)
                {
                    ddslxzd[i] = (int)(cfcs - ddslxzd[i]) / ddslxzd[i];
                    if (ddslxzd[i] < 1) ddslxzd[i] = 1;
                }
                else ddslxzd[i] = cfcs;
            }
            fb13.SetText(String.Join(",", ddslxzd));
            fb13.SetTjForegroud();
            r.Q2DS = fb12;
            r.Q2DanS = fb13;
            zh12list.Add(r);

            Zh12 r7 = new Zh12();
            r7.Qs = "最大遗漏";
            for (int i = 0; i < kjzd.Length; i++)
            {

                // Folds in each gap still open after the last draw, which the loop only records
                // when a hit closes it.
                if (kjzd[i] < kj[i]) kjzd[i] = kj[i];
            }
            TextBlockTValue fb2 = new TextBlockTValue();
            fb2.SetText(String.Join(",", kjzd));
            fb2.SetTjForegroud();

            r7.N10Fb = fb2;
            for (int i = 0; i < nkjzd.Length; i++)
            {

                if (nkjzd[i] < nkj[i]) nkjzd[i] = nkj[i];
            }
            TextBlockTValue kd2 = new TextBlockTValue();
            kd2.SetText(String.Join(",", nkjzd));
            kd2.SetTjForegroud();
            r7.N10KD = kd2;

            for (int i = 0; i < dszd.Length; i++)
            {

                if (dszd[i] < ds[i]) dszd[i] = ds[i];
            }
            TextBlockTValue fb22 = new TextBlockTValue();
            fb22.SetText(String.Join(",", dszd));
            fb22.SetTjForegroud();
            r7.Q2DS = fb22;
            for (int i = 0; i < ddszd.Length; i++)
            {

                if (ddszd[i] < dds[i]) ddszd[i] = dds[i];
            }
            TextBlockTValue fb23 = new TextBlockTValue();
            fb23.SetText(String.Join(",", ddszd));
            fb23.SetTjForegroud();
            r7.Q2DanS = fb23;
            zh12list.Add(r7);

            //最大连续

            Zh12 r8 = new Zh12();
            r8.Qs = "最大连续";
            // Longest runs are only updated on a miss, so a run still going at the last draw is
            // folded in here, as for 最大遗漏.
            for (int i = 0; i < kjlx.Length; i++)
            {
                if (kjlx[i] < kjlxzd[i]) kjlx[i] = kjlxzd[i];
            }
            for (int i = 0; i < nkjlx.Length; i++)
            {
                if (nkjlx[i] < nkjlxzd[i]) nkjlx[i] = nkjlxzd[i];
            }
            for (int i = 0; i < dslx.Length; i++)
            {
                if (dslx[i] < dscc[i]) dslx[i] = dscc[i];
            }
            for (int i = 0; i < ddslx.Length; i++)
            {
                if (ddslx[i] < ddscc[i]) ddslx[i] = ddscc[i];
            }
            TextBlockTValue fb3 = new TextBlockTValue();
            // Longest runs per column, including any run still going at the last draw.
            fb3.SetText(String.Join(",", kjlx));
            fb3.SetTjForegroud();
            r8.N10Fb = fb3;

            TextBlockTValue fb4 = new TextBlockTValue();
            fb4.SetText(String.Join(",", nkjlx));
            fb4.SetTjForegroud();
            r8.N10KD = fb4;
            TextBlockTValue fb5 = new TextBlockTValue();
            fb5.SetText(String.Join(",", dslx));
            fb5.SetTjForegroud();
            r8.Q2DS = fb5;
            TextBlockTValue fb6 = new TextBlockTValue();
            fb6.SetText(String.Join(",", ddslx));
            fb6.SetTjForegroud();
            r8.Q2DanS = fb6;
            zh12list.Add(r8);

            Zh12 r3 = new Zh12();
            // Gaps still open after the last draw.
            r3.Qs = "当前遗漏";
            TextBlockTValue fb7 = new TextBlockTValue();
            fb7.SetText(String.Join(",", kj));
            fb7.SetTjForegroud();
            r3.N10Fb = fb7;

            TextBlockTValue fb8 = new TextBlockTValue();
            fb8.SetText(String.Join(",", nkj));
            fb8.SetTjForegroud();
            r3.N10KD = fb8;
            TextBlockTValue fb9 = new TextBlockTValue();
            fb9.SetText(String.Join(",", ds));
            fb9.SetTjForegroud();
            r3.Q2DS = fb9;
            TextBlockTValue fb10 = new TextBlockTValue();
            fb10.SetText(String.Join(",", dds));
            fb10.SetTjForegroud();
            r3.Q2DanS = fb10;
            zh12list.Add(r3);

            Zh12 r5 = new Zh12();
            // Runs still going after the last draw; the ds and dds columns use dscc and ddscc,
            // their current-run counters.
            r5.Qs = "当前连续";
            TextBlockTValue fb15 = new TextBlockTValue();
            fb15.SetText(String.Join(",", kjlxzd));
            fb15.SetTjForegroud();
            r5.N10Fb = fb15;

            TextBlockTValue fb16 = new TextBlockTValue();
            fb16.SetText(String.Join(",", nkjlxzd));
            fb16.SetTjForegroud();
            r5.N10KD = fb16;
            TextBlockTValue fb17 = new TextBlockTValue();
            fb17.SetText(String.Join(",", dscc));
            fb17.SetTjForegroud();
            r5.Q2DS = fb17;
            TextBlockTValue fb18 = new TextBlockTValue();
            fb18.SetText(String.Join(",", ddscc));
            fb18.SetTjForegroud();
            r5.Q2DanS = fb18;
            zh12list.Add(r5);

        }

        /// <summary>
        /// Redraws the overlay and scrolls to the bottom after a rebind.
        /// </summary>
        private async void ddfunction1()
        {
            var yanc = 0;
            // On the first draw it waits 50 ms, giving the grid time to generate its headers
            // before ddfunction looks for the anchor; later calls wait 0 ms.
            if (t9 == null) yanc = 50;
            {
                await Task.Delay(yanc);
            }

            ddfunction();
            // main_jishu always appends summary rows, so a last item exists even when no draws
            // were loaded.
            gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
            this.UpdateLayout();

        }
        private void DataGridSoftware_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            // Summary rows get numbers too, continuing after the last draw.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {

            double offset = e.VerticalOffset;
            // Stored relative to the row count so ddfunction can restore the offset after the
            // adorner is rebuilt.
            datagridscrool = zh12list.Count - offset;
            if (tex2 != null) tex2.setsroll(offset);
        }
    }
}
