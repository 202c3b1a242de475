/*
 * Builds and shows the trend table. load_data fetches past draws on a worker task. main_jishu
 * turns each draw into a Zh12 row of misses for the ten numbers, the spread, the count of high
 * numbers and the count of odd numbers, then appends summary rows. The list is then bound to
 * gridList, and ddfunction1 has ddfunction lay TexAdorner overlays over three header text blocks,
 * fed with the per-draw arrays main_jishu filled. The scroll handler keeps the overlays in step
 * and remembers the position so a reload can restore it.
 */
using PK10.Main.enty;
using PK10.Main.Util;
using pk10UI.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Interop;

namespace PK10.Main.page
{
    /// <summary>
    /// Page_zh14.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh14
    {
        /// <summary>
        /// Header text blocks named Text_tj under the columns at headxscolun, headxscolun + 1 and
        /// headxscolun + 2; ddfunction finds them once and then reuses them as overlay targets.
        /// </summary>
        TextBlockTJ7 t9;
        TextBlockTJ5 t3, t4;
        /// <summary>
        /// Rows bound to gridList: one per draw in result order, then seven summary rows; replaced
        /// by a new list on every reload.
        /// </summary>
        List<Zh12> zh12list = new List<Zh12>();
        /// <summary>
        /// Overlays for t9, t3 and t4; ddfunction removes and recreates all three on every reload.
        /// </summary>
        TexAdorner tex2, tex3, tex4;
        /// <summary>
        /// Last parameters passed to load_data; -1 never equals a value a caller passes in, so the
        /// first call always loads.
        /// </summary>
        int Yanchi_qs = -1;
        int Tongji_qs = -1;
        int Is_showkj = -1;
        int Is_showkjfb = -1;
        /// <summary>
        /// 滚动条所在行数
        /// </summary>
        double datagridscrool = 0;
        /// <summary>
        /// LoadingRow numbers every row; Loaded is attached to an empty handler.
        /// </summary>
        public Page_zh14()
        {
            InitializeComponent();
            this.gridList.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
            this.gridList.Loaded += gridListloaded;
        }
        /// <summary>
        /// Per-draw overlay values, indexed by draw position: xlist holds the spread slot (spread
        /// minus 3), xlist3 the count of high numbers, xlist4 the count of odd numbers.
        /// </summary>
        int[] xlist, xlist3, xlist4;
        /// <summary>
        /// Index of the first overlay header column; each collapse of column 1 or 2 shifts it one
        /// to the left.
        /// </summary>
        int headxscolun = 4;
        /// <summary>
        /// Does nothing unless one of the four parameters changed. A changed visibility flag on an
        /// already filled grid only toggles its column and returns if nothing else changed;
        /// otherwise the draws are fetched off the UI thread, counted and the result is rebound.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {
            if (Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && Is_showkj == Is_showkj_in && Is_showkjfb == Is_showkjfb_in)
            {
                return;
            }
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
                    headxscolun -= 1;
                }
                // Once rows exist, a visibility change alone needs no recount, so the method
                // returns right after toggling the column when no other parameter changed, here
                // and in the block below.
                if(zh12list.Count>0 && Is_showkjfb == Is_showkjfb_in && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in) {
                    return;
                }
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
                    headxscolun -= 1;
                }
                if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in)
                {
                    return;
                }
            }

            Yanchi_qs = Yanchi_qs_in;
            Tongji_qs = Tongji_qs_in;
            // The query runs on a worker thread; after the await the method continues on the UI
            // thread.
            Task<List<Pk10_Enty>> slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() =>
                 pk10DB.Getpk10_p_history_ws(1, 4, Yanchi_qs, Tongji_qs)
                );
            await slowTask;
            List<Pk10_Enty> result = slowTask.Result;

            // main_jishu only appends, so it fills a new zh12list, and the three x arrays, on the
            // UI thread; the list still bound to the grid is left untouched.
            zh12list = new List<Zh12>();
            main_jishu(result);

            try
            {
                // Assigning a different list first makes the grid re-read zh12list, since
                // assigning the same instance again would not register as a change.
                gridList.ItemsSource = new List<Zh12>();
                gridList.ItemsSource = zh12list;
                // Overlays are built only after the rows are bound, because they need the header
                // elements and the new x arrays.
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
        /// Header lookup runs only while t9 is null, so later changes to headxscolun do not
        /// retarget the text blocks already found. Each run removes the old overlays before adding
        /// new ones, so a layer never holds two overlays for one header.
        /// </summary>
        public void ddfunction()
        {
            if (t9 == null)
            {
                DataGridColumnHeader finded = DataGridPlus.GetColumnHeaderFromColumnint(gridList, this.headxscolun);
                DataGridColumnHeader finded3 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, this.headxscolun + 1);
                DataGridColumnHeader finded4 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, this.headxscolun + 2);

                if (finded != null)
                {
                    t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ7>(finded, "Text_tj");
                    t3 = DataGridPlus.FindVisualChildByName<TextBlockTJ5>(finded3, "Text_tj");
                    t4 = DataGridPlus.FindVisualChildByName<TextBlockTJ5>(finded4, "Text_tj");
                }
            }
            if (t9 != null)
            {
                AdornerLayer layer = AdornerLayer.GetAdornerLayer(t9);
                AdornerLayer layer3 = AdornerLayer.GetAdornerLayer(t3);
                AdornerLayer layer4 = AdornerLayer.GetAdornerLayer(t4);
                // All three layers get the same margins and the grid's current width.
                layer.Margin = new Thickness(26, 0, 15, 0);
                layer.Width = gridList.ActualWidth;
                layer3.Margin = new Thickness(26, 0, 15, 0);
                layer3.Width = gridList.ActualWidth;
                layer4.Margin = new Thickness(26, 0, 15, 0);
                layer4.Width = gridList.ActualWidth;

                // Only tex2 is tested, because the three overlays are always created and removed
                // together.
                if (this.tex2 != null && layer != null)
                {
                    layer.Remove(tex2);
                    tex2 = null;
                    layer3.Remove(tex3);
                    tex3 = null;
                    layer4.Remove(tex4);
                    tex4 = null;
                }
                if (tex2 == null && layer != null)
                {
                    tex2 = new TexAdorner(t9, xlist, 7);
                    tex2.gridd = gridList;
                    tex2.Andor = layer;
                    layer.Add(tex2);

                    tex3 = new TexAdorner(t3, xlist3, 5);
                    tex3.gridd = gridList;
                    tex3.Andor = layer3;
                    layer3.Add(tex3);
                    tex4 = new TexAdorner(t4, xlist4, 5);
                    tex4.gridd = gridList;
                    tex4.Andor = layer4;
                    layer4.Add(tex4);

                    // Restores the earlier position measured from the bottom: with 105 rows at
                    // offset 40, datagridscrool was 65; if the reload yields 110 rows, the
                    // overlays get 45, the same distance from the end. Skipped while no scroll has
                    // been recorded.
                    if (tex2 != null && datagridscrool > 0)
                    {
                        double datagridindex = zh12list.Count - datagridscrool;
                        tex2.setsroll(datagridindex);
                        tex3.setsroll(datagridindex);
                        tex4.setsroll(datagridindex);
                    }
                }
            }
        }
        /// <summary>
        /// Walks the draws in order, keeping per-category counters for current miss, maximum miss,
        /// current run, maximum run and occurrences. Each draw row gets display text with hits
        /// highlighted, and the final counters build the summary rows. A hit resets the miss to 0
        /// and extends the run; a miss extends the miss and closes the run.
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result)
        {
            /// 号码遗漏1-10
            int[] nm_n1 = new int[10];
            // Display values: the number itself when drawn, otherwise its current miss.
            int[] nm_ys1 = new int[10];
            /// 号码出现次数
            int[] nm_ls1 = new int[10];
            /// 最大遗漏
            int[] nm_mys1 = new int[10];
            /// 当前连出
            int[] nm_mls1 = new int[10];
            /// 最大连出
            int[] xj_sl1 = new int[10];


            // Spread counters, one slot per spread 3 to 9 (slot = spread - 3): dxys_n1 current
            // miss, dxys_ys1 maximum miss, dxys_ls current run, dxys_mls1 maximum run, dxys_ls1
            // occurrences, dxys_sl1 display.
            int[] dxys_n1 = new int[9];
            int[] dxys_ys1 = new int[9];
            int[] dxys_ls1 = new int[9];
            int[] dxys_mls1 = new int[9];
            int[] dxys_sl1 = new int[9];
            int[] dxys_ls = new int[10];

            // 大号个数遗漏、连出
            int[] ssys_n = new int[10];
            // Indexed by count of high numbers: ssys_n current miss, ssys_mys maximum miss,
            // ssys_ls current run, ssys_mls maximum run, ssys_sl occurrences, ssys_ys display.
            int[] ssys_ys = new int[10];
            int[] ssys_ls = new int[10];
            int[] ssys_mls = new int[10];
            int[] ssys_sl = new int[10];
            int[] ssys_mys = new int[10];

            // 奇数个数遗漏、连出
            int[] lhys_n = new int[10];
            // Same layout for the count of odd numbers, except lhys_sl is the current run and
            // lhys_ls the occurrences, the reverse of the ssys names.
            int[] lhys_ys = new int[10];
            int[] lhys_ls = new int[10];
            int[] lhys_mls = new int[10];
            int[] lhys_sl = new int[10];
            int[] lhys_mys = new int[10];

            xlist = new int[result.Count];
            xlist3 = new int[result.Count];

            xlist4 = new int[result.Count];

            // Position of the current draw, used to index the three x arrays.
            int jjeose1 = 0;
             
            foreach (Pk10_Enty item in result)
            {
                Zh12 zh = new Zh12();
                zh.Qs = item.Qh;
                zh.Kjsj = ProcessZh.Formatstrout(item.Zjhm);

                TextBlockTValue N10Fb = new TextBlockTValue();
                TextBlockTValue N10KD = new TextBlockTValue();
                TextBlockTValue Q2DS = new TextBlockTValue();
                TextBlockTValue Q2DanS = new TextBlockTValue();

                // Draw numbers arrive as one comma-separated string; each piece is parsed with
                // int.Parse wherever it is used.
                string[] zjdz1 = item.Zjhm.Split(',');

                List<string> checkedTextList = new List<string>();

                int clicdd;
                int qsgjddz;

                int zdddsl;
                int zxddsl;
                string checktext;

                int zdz;

                int dxddsl;

                string checktext1;

                int ssddsl;
                string checktext2;

                int ddsl1;

                // For each number 1 to 10, the inner scan sets ishead if that number appears in
                // the draw.
                for (int jiji1 = 1; jiji1 <= 10; jiji1++)
                {
                    bool ishead = false;
                    foreach (string iiii1 in zjdz1)
                    {
                        if (int.Parse(iiii1) == jiji1)
                        {
                            clicdd = nm_n1[jiji1 - 1];
                            // Maximum miss rises only when a miss streak ends in a hit; a streak
                            // still open after the last draw is folded in later for the
                            // maximum-miss row.
                            if (clicdd > nm_mys1[jiji1 - 1]) nm_mys1[jiji1 - 1] = clicdd;
                            nm_mls1[jiji1 - 1]++;
                            nm_n1[jiji1 - 1] = 0;
                            nm_ys1[jiji1 - 1] = jiji1;

                            // Highlight entries are zero-based cell index, background colour and
                            // text colour, comma-separated.
                            checkedTextList.Add(string.Concat(jiji1 - 1, ",", "#dc0f0f", ",", "White"));

                            nm_ls1[jiji1 - 1]++;
                            ishead = true;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    if (!ishead)
                    {
                        nm_n1[jiji1 - 1]++;
                        nm_ys1[jiji1 - 1] = nm_n1[jiji1 - 1];
                        // A miss ends the current run, so its length is compared with the maximum
                        // before being reset.
                        qsgjddz = nm_mls1[jiji1 - 1];
                        if (qsgjddz > xj_sl1[jiji1 - 1]) xj_sl1[jiji1 - 1] = qsgjddz;
                        nm_mls1[jiji1 - 1] = 0;
                    }

                }
                N10Fb.SetText(String.Join<int>(",", nm_ys1));
                foreach (string checkedd in checkedTextList)
                {
                    N10Fb.checkedText(checkedd);
                }

                zh.N10Fb = N10Fb;


                // zxddsl starts at 10, the highest number, so the first parsed value at or below
                // it lowers it.
                checktext = "";
                zdddsl = 0;
                zdz = 0;
                zxddsl = 10;
                foreach (string iiii1 in zjdz1)
                {
                    zdddsl += int.Parse(iiii1);
                    if (zdz < int.Parse(iiii1)) zdz = int.Parse(iiii1);
                    if (zxddsl > int.Parse(iiii1)) zxddsl = int.Parse(iiii1);
                }
                // Example: a draw with largest value 10 and smallest 1 has spread 9, so slot 6 is
                // hit and xlist gets 6.
                int d1 = zdz - zxddsl;

                // A spread below 3 matches no slot: every slot counts a miss, checktext stays
                // empty and the x entry keeps its default 0.
                for (int i1 = 3; i1 <= 9; i1++)
                {
                    if (d1 == i1)
                    {
                        qsgjddz = dxys_n1[i1 - 3];
                        if (qsgjddz > dxys_ys1[i1 - 3]) dxys_ys1[i1 - 3] = qsgjddz;
                        xlist[jjeose1] = i1 - 3;
                        dxys_ls[i1 - 3]++;
                        dxys_sl1[i1 - 3] = i1;

                        dxys_n1[i1 - 3] = 0;
                        dxys_ls1[i1 - 3]++;
                        checktext = string.Concat((i1 - 3).ToString(), ",", "#dc0f0f", ",", "White");
                    }
                    else
                    {
                        dxys_n1[i1 - 3]++;
                        dxys_sl1[i1 - 3] = dxys_n1[i1 - 3];
                        clicdd = dxys_ls[i1 - 3];
                        if (clicdd > dxys_mls1[i1 - 3]) dxys_mls1[i1 - 3] = clicdd;
                        dxys_ls[i1 - 3] = 0;
                    }
                }

                N10KD.SetText(String.Join<int>(",", dxys_sl1));
                N10KD.checkedText(checktext);
                zh.N10KD = N10KD;

                dxddsl = 0;
                foreach (string iiii2 in zjdz1)
                {
                    // Values above 5 count as high.
                    if (int.Parse(iiii2) > 5)
                    {
                        dxddsl += 1;
                    }
                }

                checktext1 = "";

                // Tries every count from 0 up to the number of drawn values; exactly one matches
                // dxddsl.
                for (int i2 = 0; i2 < zjdz1.Length + 1; i2++)
                {
                    if (dxddsl == i2)
                    {
                        clicdd = ssys_n[i2];
                        if (clicdd > ssys_mys[i2]) ssys_mys[i2] = clicdd;
                        ssys_ls[i2]++;
                        xlist3[jjeose1] = i2;
                        ssys_n[i2] = 0;
                        ssys_ys[i2] = i2;
                        ssys_sl[i2]++;
                        checktext1 = string.Concat(i2.ToString(), ",", "#dc0f0f", ",", "White");
                    }
                    else
                    {
                        ssys_n[i2]++;
                        ssys_ys[i2] = ssys_n[i2];
                        ddsl1 = ssys_ls[i2];
                        if (ddsl1 > ssys_mls[i2]) ssys_mls[i2] = ddsl1;
                        ssys_ls[i2] = 0;
                    }
                }

                Q2DS.SetText(String.Join<int>(",", ssys_ys));

                Q2DS.checkedText(checktext1);

                zh.Q2DS = Q2DS;

                ssddsl = 0;
                foreach (string iiii1 in zjdz1)
                {
                    // Odd values leave remainder 1.
                    if (int.Parse(iiii1) % 2 == 1)
                    {
                        ssddsl += 1;
                    }
                }

                checktext2 = "";

                for (int i1 = 0; i1 < zjdz1.Length + 1; i1++)
                {
                    if (ssddsl == i1)
                    {
                        clicdd = lhys_n[i1];
                        if (clicdd > lhys_mys[i1]) lhys_mys[i1] = clicdd;
                        lhys_sl[i1]++;
                        xlist4[jjeose1] = i1;
                        lhys_n[i1] = 0;
                        lhys_ys[i1] = i1;
                        lhys_ls[i1]++;
                        checktext2 = string.Concat(i1.ToString(), ",", "#dc0f0f", ",", "White");
                    }
                    else
                    {
                        lhys_n[i1]++;
                        lhys_ys[i1] = lhys_n[i1];
                        ddsl1 = lhys_sl[i1];
                        if (ddsl1 > lhys_mls[i1]) lhys_mls[i1] = ddsl1;

                        lhys_sl[i1] = 0;
                    }
                }

                Q2DanS.SetText(String.Join<int>(",", lhys_ys));
                Q2DanS.checkedText(checktext2);
                zh.Q2DanS = Q2DanS;

                // Sum, its last digit, the largest and the smallest value; a sum of 55 gives Q2hw
                // "5".
                zh.Q2hz = String.Concat(zdddsl);
                zh.Q2hw = String.Concat(zdddsl).Substring(String.Concat(zdddsl).Length - 1, 1);
                zh.Q2zdz = String.Concat(zdz);
                zh.Q2zxz = String.Concat(zxddsl);

                zh12list.Add(zh);

                jjeose1++;
            }// 当前行数据结束


            // 统计分析
            Zh12 tj1 = new Zh12();
            // An empty row separates the draw rows from the summary rows.
            zh12list.Add(tj1);

            Zh12 tj3 = new Zh12();
            tj3.Qs = "出现次数";
            TextBlockTValue N10Fb1 = new TextBlockTValue();
            // Draw count used by the average-miss row; with no draws it is 0, so unseen categories
            // show 0 there.
            double resultcount = result.Count;
            N10Fb1.SetText(String.Join<int>(",", nm_ls1));
            N10Fb1.SetTjForegroud();

            TextBlockTValue N10KD1 = new TextBlockTValue();
            N10KD1.SetText(String.Join<int>(",", dxys_ls1));
            N10KD1.SetTjForegroud();

            tj3.N10Fb = N10Fb1;
            tj3.N10KD = N10KD1;
            TextBlockTValue Q2DS1 = new TextBlockTValue();
            Q2DS1.SetText(String.Join<int>(",", ssys_sl));
            Q2DS1.SetTjForegroud();

            TextBlockTValue Q2DanS1 = new TextBlockTValue();
            Q2DanS1.SetText(String.Join<int>(",", lhys_ls));
            Q2DanS1.SetTjForegroud();
            tj3.Q2DS = Q2DS1;
            tj3.Q2DanS = Q2DanS1;

            zh12list.Add(tj3);

            Zh12 tj4 = new Zh12();
            tj4.Qs = "平均遗漏";

            TextBlockTValue N10Fb2 = new TextBlockTValue();
            // Average miss overwrites the occurrence arrays in place, which is why the occurrence
            // row's text was built first. The cast applies to the difference, so the division is
            // integer: 100 draws with 8 hits give (100 - 8) / 8 = 11. Results below 1 become 1,
            // and a category never hit shows the draw count.
            for (int i = 0; i < nm_ls1.Length; i++)
            {
                if (nm_ls1[i] != 0)
                {
                    nm_ls1[i] = (int)((resultcount) - nm_ls1[i]) / nm_ls1[i];
                    if (nm_ls1[i] < 1) nm_ls1[i] = 1;
                }
                else nm_ls1[i] = (int)resultcount;
            }

            N10Fb2.SetText(String.Join<int>(",", nm_ls1));
            N10Fb2.SetTjForegroud();
            tj4.N10Fb = N10Fb2;

            TextBlockTValue N10KD2 = new TextBlockTValue();
            for (int i = 0; i < dxys_ls1.Length; i++)
            {
                if (dxys_ls1[i] != 0)
                {
                    dxys_ls1[i] = (int)((resultcount) - dxys_ls1[i]) / dxys_ls1[i];
                    if (dxys_ls1[i] < 1) dxys_ls1[i] = 1;
                }
                else dxys_ls1[i] = (int)resultcount;
            }
            N10KD2.SetText(String.Join<int>(",", dxys_ls1));
            N10KD2.SetTjForegroud();
            tj4.N10KD = N10KD2;
            TextBlockTValue Q2DS2 = new TextBlockTValue();
            for (int i = 0; i < ssys_sl.Length; i++)
            {
                if (ssys_sl[i] != 0)
                {
                    ssys_sl[i] = (int)((resultcount) - ssys_sl[i]) / ssys_sl[i];
                    if (ssys_sl[i] < 1) ssys_sl[i] = 1;
                }
                else ssys_sl[i] = (int)resultcount;
            }
            Q2DS2.SetText(String.Join<int>(",", ssys_sl));
            Q2DS2.SetTjForegroud();
            tj4.Q2DS = Q2DS2;

            TextBlockTValue Q2DanS2 = new TextBlockTValue();
            for (int i = 0; i < lhys_ls.Length; i++)
            {
                if (lhys_ls[i] != 0)
                {
                    lhys_ls[i] = (int)((resultcount) - lhys_ls[i]) / lhys_ls[i];
                    if (lhys_ls[i] < 1) lhys_ls[i] = 1;
                }
                else lhys_ls[i] = (int)resultcount;
            }
            Q2DanS2.SetText(String.Join<int>(",", lhys_ls));
            Q2DanS2.SetTjForegroud();
            tj4.Q2DanS = Q2DanS2;

            zh12list.Add(tj4);

            Zh12 tj5 = new Zh12();
            tj5.Qs = "最大遗漏";

            // Folds in the miss streak still open at the end: a number missing for the final 30
            // draws with an earlier maximum of 12 shows 30.
            for (int i = 0; i < nm_mys1.Length; i++)
            {
                if (nm_mys1[i] < nm_n1[i]) nm_mys1[i] = nm_n1[i];
            }
            TextBlockTValue N10Fb3 = new TextBlockTValue();
            N10Fb3.SetText(String.Join<int>(",", nm_mys1));
            N10Fb3.SetTjForegroud();
            tj5.N10Fb = N10Fb3;

            for (int i = 0; i < dxys_ys1.Length; i++)
            {
                if (dxys_ys1[i] < dxys_n1[i]) dxys_ys1[i] = dxys_n1[i];
            }
            TextBlockTValue N10KD3 = new TextBlockTValue();
            N10KD3.SetText(String.Join<int>(",", dxys_ys1));
            N10KD3.SetTjForegroud();
            tj5.N10KD = N10KD3;

            for (int i = 0; i < ssys_mys.Length; i++)
            {
                if (ssys_mys[i] < ssys_n[i]) ssys_mys[i] = ssys_n[i];
            }
            TextBlockTValue Q2DS3 = new TextBlockTValue();
            Q2DS3.SetText(String.Join<int>(",", ssys_mys));
            Q2DS3.SetTjForegroud();
            tj5.Q2DS = Q2DS3;

            for (int i = 0; i < lhys_mys.Length; i++)
            {
                if (lhys_mys[i] < lhys_n[i]) lhys_mys[i] = lhys_n[i];
            }
            TextBlockTValue Q2DanS3 = new TextBlockTValue();
            Q2DanS3.SetText(String.Join<int>(",", lhys_mys));
            Q2DanS3.SetTjForegroud();
            tj5.Q2DanS = Q2DanS3;

            zh12list.Add(tj5);

            Zh12 tj6 = new Zh12();
            // Maximum runs are recorded when a miss closes a run, so the run still open after the
            // last draw is folded in here.
            tj6.Qs = "最大连续";
            for (int i = 0; i < xj_sl1.Length; i++)
            {
                if (xj_sl1[i] < nm_mls1[i]) xj_sl1[i] = nm_mls1[i];
            }
            for (int i = 0; i < dxys_mls1.Length; i++)
            {
                if (dxys_mls1[i] < dxys_ls[i]) dxys_mls1[i] = dxys_ls[i];
            }
            for (int i = 0; i < ssys_mls.Length; i++)
            {
                if (ssys_mls[i] < ssys_ls[i]) ssys_mls[i] = ssys_ls[i];
            }
            for (int i = 0; i < lhys_mls.Length; i++)
            {
                if (lhys_mls[i] < lhys_sl[i]) lhys_mls[i] = lhys_sl[i];
            }
            TextBlockTValue N10Fb4 = new TextBlockTValue();
            N10Fb4.SetText(String.Join<int>(",", xj_sl1));
            N10Fb4.SetTjForegroud();
            tj6.N10Fb = N10Fb4;

            TextBlockTValue N10KD4 = new TextBlockTValue();
            N10KD4.SetText(String.Join<int>(",", dxys_mls1));
            N10KD4.SetTjForegroud();
            tj6.N10KD = N10KD4;

            TextBlockTValue Q2DS4 = new TextBlockTValue();
            Q2DS4.SetText(String.Join<int>(",", ssys_mls));
            Q2DS4.SetTjForegroud();
            tj6.Q2DS = Q2DS4;

            TextBlockTValue Q2DanS4 = new TextBlockTValue();
            Q2DanS4.SetText(String.Join<int>(",", lhys_mls));
            Q2DanS4.SetTjForegroud();
            tj6.Q2DanS = Q2DanS4;

            zh12list.Add(tj6);

            // 当前数据统计分析
            Zh12 tj7 = new Zh12();
            // Misses as they stand after the last draw.
            tj7.Qs = "当前遗漏";
            TextBlockTValue N10Fb6 = new TextBlockTValue();
            N10Fb6.SetText(String.Join<int>(",", nm_n1));
            N10Fb6.SetTjForegroud();
            tj7.N10Fb = N10Fb6;

            TextBlockTValue N10KD6 = new TextBlockTValue();
            N10KD6.SetText(String.Join<int>(",", dxys_n1));
            N10KD6.SetTjForegroud();
            tj7.N10KD = N10KD6;

            TextBlockTValue Q2DS6 = new TextBlockTValue();
            Q2DS6.SetText(String.Join<int>(",", ssys_n));
            Q2DS6.SetTjForegroud();
            tj7.Q2DS = Q2DS6;

            TextBlockTValue Q2DanS6 = new TextBlockTValue();
            Q2DanS6.SetText(String.Join<int>(",", lhys_n));
            Q2DanS6.SetTjForegroud();
            tj7.Q2DanS = Q2DanS6;

            zh12list.Add(tj7);

            Zh12 tj8 = new Zh12();
            // Runs still open after the last draw; 0 where the category missed last.
            tj8.Qs = "当前连续";
            TextBlockTValue N10Fb5 = new TextBlockTValue();
            N10Fb5.SetText(String.Join<int>(",", nm_mls1));
            N10Fb5.SetTjForegroud();
            tj8.N10Fb = N10Fb5;

            TextBlockTValue N10KD5 = new TextBlockTValue();
            N10KD5.SetText(String.Join<int>(",", dxys_ls));
            N10KD5.SetTjForegroud();
            tj8.N10KD = N10KD5;

            TextBlockTValue Q2DS5 = new TextBlockTValue();
            Q2DS5.SetText(String.Join<int>(",", ssys_ls));
            Q2DS5.SetTjForegroud();
            tj8.Q2DS = Q2DS5;

            TextBlockTValue Q2DanS5 = new TextBlockTValue();
            Q2DanS5.SetText(String.Join<int>(",", lhys_sl));
            Q2DanS5.SetTjForegroud();
            tj8.Q2DanS = Q2DanS5;


            zh12list.Add(tj8);
        }
        /// <summary>
        /// While the header text blocks are not found yet, waits 50 ms to give the freshly bound
        /// grid time to build its headers before ddfunction searches them; later calls run without
        /// delay.
        /// </summary>
        private async void ddfunction1()
        {

            int yanc = 0;
            if (t9 == null) yanc = 50;
            Task task = Task.Delay(yanc);
            await task;
            this.ddfunction();
            // Items is not empty here, because main_jishu always appends seven summary rows.
            gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]); //定位焦点

            this.UpdateLayout();//强制刷新
        }

        void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row numbers are one-based and count the summary rows too.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// Stores the distance from the bottom so ddfunction can restore the position after a
        /// reload, and passes the raw offset to each overlay that exists.
        /// </summary>
        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            double ss = e.VerticalOffset; ;
            datagridscrool = zh12list.Count - ss;

            if (tex2 != null) tex2.setsroll(ss);
            if (tex3 != null) tex3.setsroll(ss);
            if (tex4 != null) tex4.setsroll(ss);
        }
    }
}
