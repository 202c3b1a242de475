/*
 * Builds a per-draw analysis table for one position and draws a trend overlay on it. load_data
 * fetches the draw history on a worker thread, and main_jishu then runs on the UI thread to fill
 * zh12list with one row per draw, a blank row and six summary rows. It also fills xlist with the
 * hit number's index for each draw. Back on the UI thread the grid is rebound, and
 * ddfunction1/ddfunction attach a TexAdorner, built from xlist, to a text block in a column
 * header. main_jishu must finish before ddfunction runs, and the scroll handler keeps the
 * adorner's offset in step with the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using pk10UI.Controls;
using PK10.Main.enty;
using PK10.Main.Util;
using System.Threading.Tasks;

namespace PK10.Main.page
{
    /// <summary>
    /// Page_zh26.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh26 : Page
    {
        /// <summary>
        /// Rows bound to gridList: one per draw, then the separator and summary rows. Replaced by a
        /// new list on every full reload.
        /// </summary>
        List<Zh21> zh12list = new List<Zh21>();
        /// <summary>
        /// Header text block that hosts the trend adorner; found once and reused after that.
        /// </summary>
        TextBlockTJ10 t9;
        /// <summary>
        /// Current trend adorner; replaced on every ddfunction call so it always reflects the
        /// latest xlist.
        /// </summary>
        TexAdorner tex2;
        /// <summary>
        /// Last parameters passed to load_data. The -1 starting values make the first call differ
        /// from any real input, so it always loads.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;
        private int Is_showkj = -1;
        /// <summary>
        /// One entry per draw: the zero-based index of the number hit in that draw, read by the
        /// trend adorner.
        /// </summary>
        private int[] xlist;
        /// <summary>
        /// Rows remaining below the current vertical offset, kept so a rebuilt adorner can return
        /// to the same scroll distance from the bottom.
        /// </summary>
        double datagridscrool = 0;
        /// <summary>
        /// Index of the header column searched for the Text_tj block.
        /// </summary>
        int headxscolun = 3;
        public Page_zh26()
        {
            InitializeComponent();
            // Handled here rather than in XAML so row numbering applies to every row the grid
            // realises.
            gridList.LoadingRow += DataGridSoftware_LoadingRow;
        }

        /// <summary>
        /// Reloads only when a parameter actually changes; a change to the show flag alone just
        /// toggles column 1 once data exists.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {
            // Same delay, count and show flag means the table is already current.
            if (Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && (Is_showkj == Is_showkj_in))
                return;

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
                    // Collapsing column 1 moves the header column to search one slot lower.
                    headxscolun--;
                }
                // On the first call the list is still empty, so loading goes on after setting
                // visibility; it also goes on when the delay or count changed.
                if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in)
                    return;//已有数据后.后续 只要显示控制,不需操作后面的数据

            }
            Yanchi_qs = Yanchi_qs_in;
            Tongji_qs = Tongji_qs_in;

            // The query runs on the thread pool so the UI stays responsive; it receives the cached
            // delay and count values.
            Task<List<Pk10_Enty>> slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(6, 6, Yanchi_qs, Tongji_qs));
            await slowTask;
            List<Pk10_Enty> Pk10Ses = slowTask.Result;


            //主线耗时处理
            // main_jishu appends, so it fills a new list on the UI thread; the list still bound to
            // the grid is left as it is. It also fills xlist before anything below reads it.
            zh12list = new List<Zh21>();
            main_jishu(Pk10Ses);

            //完后处理自己的数据 
            try
            {
                // Assigning a different list first forces the grid to refresh; setting ItemsSource
                // to the same reference again would not count as a change.
                gridList.ItemsSource = new List<Zh21>();
                gridList.ItemsSource = zh12list;

                // Runs only after rebinding, because the adorner needs the header and the freshly
                // filled xlist.
                ddfunction1();
            }
            catch (Exception)
            {
                // Any exception raised while rebinding ends the method quietly, leaving the page
                // as it was.
                return;
            }

        }
        /// <summary>
        /// Attaches the trend overlay, then scrolls to the bottom of the table.
        /// </summary>
        async void ddfunction1()
        {
            int yanc = 0;
            // On the first run the header block has not been found yet, so a 50 ms wait gives the
            // grid time to generate its headers; later runs wait zero.
            if (t9 == null)
                yanc = 50;

            Task task = Task.Delay(yanc);
            await task;

            ddfunction();
            // The last item is the 当前连续 summary row. Items is never empty here because main_jishu
            // always appends seven rows.
            gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
            this.UpdateLayout();
        }

        /// <summary>
        /// Finds the header text block if needed, then swaps the adorner on its layer for a new one
        /// built from the current xlist.
        /// </summary>
        public void ddfunction()
        {
            // The lookup is done once; t9 is reused on every later reload.
            if (t9 == null)
            {
                //创建图形信息
                DataGridColumnHeader headercell = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun);
                if (headercell != null)
                {
                    t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ10>(headercell, "Text_tj");

                }
            }
            if (t9 != null)
            {
                // The layer's width follows the grid so the overlay spans all its columns.
                AdornerLayer layer = AdornerLayer.GetAdornerLayer(t9);
                layer.Margin = new Thickness(26, 0, 15, 0);
                layer.Width = gridList.ActualWidth;
                // Removing the old adorner first keeps exactly one trend overlay on the layer.
                if (tex2 != null && layer != null)
                {
                    layer.Remove(tex2);
                    tex2 = null;
                }
                if (tex2 == null && layer != null)
                {
                    tex2 = new TexAdorner(t9, xlist, 10);
                    tex2.gridd = gridList;
                    tex2.Andor = layer;
                    layer.Add(tex2);
                    // Only a recorded scroll position is restored; before any scroll event the new
                    // adorner keeps its own default offset.
                    if (tex2 != null && datagridscrool > 0)
                    {
                        // Turns the saved distance from the bottom back into an offset. With 100
                        // rows scrolled to 40, datagridscrool is 60; after a reload to 110 rows tt
                        // is 50, so the view stays 60 rows from the bottom.
                        double tt = zh12list.Count - datagridscrool;
                        tex2.setsroll(tt);
                    }

                }
            }



        }

        /// <summary>
        /// Walks the draws in list order, so every "current" value describes the last draw. Each
        /// group of categories keeps a current miss, a display value, an occurrence count, a
        /// largest miss, a current streak and a longest streak. After the loop it appends a blank
        /// row and six summary rows built from those arrays.
        /// </summary>
        void main_jishu(List<Pk10_Enty> result)
        {

            // yl0 is the current miss for numbers 1 to 10 (index n-1), yl1 the value shown for the
            // draw, and cs0 the occurrences.
            int[] yl0 = new int[10];
            int[] yl1 = new int[10];
            int[] cs0 = new int[10];

            // max_lx0 is the largest miss, max_yl0 the current run of consecutive hits, and
            // max_yl1 the longest run.
            int[] max_lx0 = new int[10];
            int[] max_yl0 = new int[10];
            int[] max_yl1 = new int[10];

            // Prefixes: dqyl current miss, dqzs display value, cxcs occurrences, maxyl largest
            // miss, dqlx current streak, maxlx longest streak. Suffixes: DX big/small, DS
            // odd/even, ZH prime/composite, 012 remainder by 3.
            int[] dqylDX = new int[10];
            int[] dqzsDX = new int[10];
            int[] cxcsDX = new int[10];
            int[] maxylDX = new int[10];
            int[] dqlxDX = new int[10];
            int[] maxlxDX = new int[10];

            int[] dqylDS = new int[9];
            int[] dqzsDS = new int[9];
            int[] cxcsDS = new int[9];
            int[] maxylDS = new int[9];
            int[] dqlxDS = new int[10];
            int[] maxlxDS = new int[9];

            int[] dqylZH = new int[3];
            int[] dqzsZH = new int[3];
            int[] cxcsZH = new int[3];
            int[] maxylZH = new int[3];
            int[] dqlxZH = new int[3];
            int[] maxlxZH = new int[3];

            int[] dqyl012 = new int[3];
            int[] dqzs012 = new int[3];
            int[] cxcs012 = new int[3];
            int[] maxyl012 = new int[3];
            int[] dqlx012 = new int[3];
            int[] maxlx012 = new int[3];
            xlist = new int[result.Count];
            // Category names by index; the index is the slot that is highlighted and counted.
            string[] xswz = new string[] { "小", "大" };
            string[] dswz = new string[] { "单", "双" };
            string[] hswz = new string[] { "质", "合" };
            int[] zhz = new int[] { 0, 1, 2 };

            // Numbers counted as 质. The lookup appends a comma so whole entries match: "3" becomes
            // "3," and is found, while "4," is not.
            string zs = "1,2,3,5,7,";
            int xsnum = 0;
            //循环每一期数据进行处理
            foreach (Pk10_Enty PK10E in result)
            {
                // Qs holds the draw identifier for draw rows and the summary label for summary
                // rows.
                Zh21 Xz = new Zh21();
                Xz.Qs = PK10E.Qh;

                Xz.Kjsj = ProcessZh.Formatstrout(PK10E.Zjhm); //开奖数据
                //----------------------- //1列计算
                TextBlockTValue Grid1 = new TextBlockTValue();
                TextBlockTValue Grid2 = new TextBlockTValue();
                TextBlockTValue Grid3 = new TextBlockTValue();
                TextBlockTValue Grid4 = new TextBlockTValue();
                TextBlockTValue Grid5 = new TextBlockTValue();
                // Every element is checked in the ten-number loop; only the first element drives
                // the category columns.
                string[] strArr = PK10E.Zjhm.Split(',');

                List<string> checktextlist = new List<string>();

                // One pass per candidate number 1 to 10, each looked for among the draw's
                // elements.
                for (int ops = 1; ops <= 10; ops++) //为数组,从0开始
                {
                    bool fandle = false;

                    foreach (string ccc in strArr)
                    {
                        if (int.Parse(ccc) == ops)//,说明有开到,或已到此处
                        {
                            // Before resetting, the miss run that just ended is compared with the
                            // largest. If number 3 missed 4 draws and then hits, max_lx0[2]
                            // becomes at least 4 and yl0[2] returns to 0.
                            int aa10 = yl0[ops - 1];
                            if (aa10 > max_lx0[ops - 1])
                                max_lx0[ops - 1] = aa10;
                            // Counts consecutive hits; it is cleared when this number next misses.
                            max_yl0[ops - 1]++;
                            // xlist has one slot per draw, so this records the hit number's index
                            // and expects one matching number per draw.
                            xlist[xsnum] = ops - 1;
                            xsnum++;

                            yl0[ops - 1] = 0; ;
                            // A hit cell shows the number itself instead of a miss count.
                            yl1[ops - 1] = ops;

                            // Each entry names a zero-based slot and two colours for Grid1 to
                            // highlight.
                            checktextlist.Add((ops - 1) + ",#dc0f0f,White");
                            cs0[ops - 1]++;
                            fandle = true;
                        }
                    }
                    if (fandle == false)
                    {
                        // A miss lengthens the run; three straight misses leave 3 in this number's
                        // cell.
                        yl0[ops - 1] = yl0[ops - 1] + 1;

                        yl1[ops - 1] = yl0[ops - 1];

                        // A miss ends the hit streak, so its length is compared with the longest
                        // before being cleared.
                        int val = max_yl0[ops - 1];
                        if (val > max_yl1[ops - 1])
                            max_yl1[ops - 1] = val;
                        max_yl0[ops - 1] = 0;
                    }

                }
                // Ten values, one per number: hit slots show the number and the others show their
                // miss counts.
                Grid1.SetText(string.Join(",", yl1));//内容染色
                foreach (string a in checktextlist)
                {
                    Grid1.checkedText(a);
                }
                Xz.N10Fb = Grid1;

                //------------------------------第二列
                string z = "小";
                // 6 to 10 are 大 and 1 to 5 are 小, matching index 1 and index 0 of xswz.
                if (int.Parse(strArr[0]) > 5)
                    z = "大";
                string zysz = "";
                for (int i = 0; i < xswz.Length; i++)
                {
                    if (xswz[i] == z)
                    {
                        // Hit branch: record the finished miss, extend the streak, reset the miss
                        // and count the occurrence.
                        int aa3 = dqylDX[i];
                        if (aa3 > maxylDX[i])
                            maxylDX[i] = aa3;
                        dqlxDX[i]++;
                        dqylDX[i] = 0; ;
                        cxcsDX[i]++;
                        if (z == "小")
                        {
                            zysz = i + ",#dc0f0f,White";
                            // Negative markers cannot clash with miss counts, which are never
                            // negative, so the Replace calls below only ever rewrite these cells.
                            dqzsDX[i] = -1001;
                        }
                        if (z == "大")
                        {
                            zysz = i + ",#1bbb0b,White";
                            dqzsDX[i] = -1002;
                        }

                    }
                    else//几次都没有木有
                    {
                        // Miss branch: the cell shows the growing miss count, and the category's
                        // hit streak is closed off.
                        dqylDX[i]++;
                        dqzsDX[i] = dqylDX[i];
                        int bb3 = dqlxDX[i];
                        if (bb3 > maxlxDX[i])
                            maxlxDX[i] = bb3;
                        dqlxDX[i] = 0;
                    }
                }
                // For example, after a 大 draw that follows two 小 draws the text becomes "1,大".
                string str5 = string.Join(",", dqzsDX);
                str5 = str5.Replace("-1001", "小");
                str5 = str5.Replace("-1002", "大");

                Grid2.SetText(str5);
                Grid2.checkedText(zysz);
                Xz.QJDX = Grid2;

                //第三列
                z = "单";
                // Even numbers are 双 (index 1) and odd ones 单 (index 0).
                if (int.Parse(strArr[0]) % 2 == 0)
                    z = "双";

                zysz = "";
                //-----------
                for (int i = 0; i < dswz.Length; i++)
                {
                    // Same bookkeeping as the big/small column, applied to odd/even.
                    if (dswz[i] == z)
                    {
                        int aa3 = dqylDS[i];
                        if (aa3 > maxylDS[i])
                            maxylDS[i] = aa3;
                        dqlxDS[i]++;
                        dqylDS[i] = 0; ;
                        cxcsDS[i]++;
                        if (z == "单")
                        {
                            zysz = i + ",#dc0f0f,White";
                            dqzsDS[i] = -1001;
                        }
                        if (z == "双")
                        {
                            zysz = i + ",#1bbb0b,White";
                            dqzsDS[i] = -1002;
                        }

                    }
                    else//几次都没有木有
                    {
                        dqylDS[i]++;
                        dqzsDS[i] = dqylDS[i];

                        int bb3 = dqlxDS[i];
                        if (bb3 > maxlxDS[i])
                            maxlxDS[i] = bb3;
                        dqlxDS[i] = 0;
                    }
                }
                str5 = string.Join(",", dqzsDS);
                str5 = str5.Replace("-1001", "单");
                str5 = str5.Replace("-1002", "双");

                Grid3.SetText(str5);
                Grid3.checkedText(zysz);
                Xz.QJDS = Grid3;

                //第四列///
                z = "合";
                // Found in the list means 质 (index 0), otherwise 合 (index 1).
                if (zs.IndexOf(strArr[0] + ",") >= 0)
                    z = "质";

                zysz = "";
                for (int i = 0; i < hswz.Length; i++)
                {
                    if (hswz[i] == z)
                    {
                        int aa3 = dqylZH[i];
                        if (aa3 > maxylZH[i])
                            maxylZH[i] = aa3;
                        dqlxZH[i]++;
                        dqylZH[i] = 0; ;
                        cxcsZH[i]++;
                        if (z == "质")
                        {
                            zysz = i + ",#dc0f0f,White";
                            dqzsZH[i] = -1001;
                        }
                        if (z == "合")
                        {
                            zysz = i + ",#1bbb0b,White";
                            dqzsZH[i] = -1002;
                        }

                    }
                    else//几次都没有木有
                    {
                        dqylZH[i]++;
                        dqzsZH[i] = dqylZH[i];
                        int bb3 = dqlxZH[i];
                        if (bb3 > maxlxZH[i])
                            maxlxZH[i] = bb3;
                        dqlxZH[i] = 0;
                    }
                }
                str5 = string.Join(",", dqzsZH);
                str5 = str5.Replace("-1001", "质");
                str5 = str5.Replace("-1002", "合");

                Grid4.SetText(str5);
                Grid4.checkedText(zysz);
                Xz.QJZH = Grid4;

                //第五列
                int zyi = int.Parse(strArr[0]) % 3;
                zysz = "";
                // zyi is the first number modulo 3; for 8 it is 2, so slot 2 is the hit.
                for (int i = 0; i < zhz.Length; i++)
                {
                    if (zhz[i] == zyi)
                    {
                        int aa3 = dqyl012[i];
                        if (aa3 > maxyl012[i])
                            maxyl012[i] = aa3;
                        dqlx012[i]++;
                        dqyl012[i] = 0; ;
                        // The hit cell shows the remainder itself, so no markers or Replace calls
                        // are needed here.
                        dqzs012[i] = i;
                        cxcs012[i]++;
                        if (zyi == 0)
                        {
                            zysz = i + ",#dc0f0f,White";
                        }
                        if (zyi == 1)
                        {
                            zysz = i + ",#1bbb0b,White";
                        }
                        // Only reached when zyi is 2, so remainder 2 is highlighted in a third
                        // colour.
                        if (i == 2)
                            zysz = i + ",#1139a4,White";
                    }
                    else//几次都没有木有
                    {
                        dqyl012[i]++;
                        dqzs012[i] = dqyl012[i];
                        int bb3 = dqlx012[i];
                        if (bb3 > maxlx012[i])
                            maxlx012[i] = bb3;
                        dqlx012[i] = 0;
                    }
                }
                str5 = string.Join(",", dqzs012);

                Grid5.SetText(str5);
                Grid5.checkedText(zysz);
                Xz.QJ012 = Grid5;

                // Plain remainders by 4 to 9, with no miss tracking. For 8 they are 0, 3, 2, 1, 0
                // and 8.
                Xz.QJC4 = (int.Parse(strArr[0]) % 4) + "";
                Xz.QJC5 = (int.Parse(strArr[0]) % 5) + "";
                Xz.QJC6 = (int.Parse(strArr[0]) % 6) + "";

                Xz.QJC7 = (int.Parse(strArr[0]) % 7) + "";
                Xz.QJC8 = (int.Parse(strArr[0]) % 8) + "";
                Xz.QJC9 = (int.Parse(strArr[0]) % 9) + "";

                zh12list.Add(Xz);
            }
            // An empty row separates the draw rows from the summaries and still receives a row
            // number.
            Zh21 Xz213 = new Zh21();
            zh12list.Add(Xz213);
            //表列统计数据
            Zh21 Xz21 = new Zh21();
            // Summary rows fill only the five grouped columns; the other cells stay unset.
            Xz21.Qs = "出现次数";
            TextBlockTValue GridH1 = new TextBlockTValue();
            // The number of draws, passed with each occurrence array to Pjyl_Util.
            int bbb = result.Count;
            GridH1.SetText(string.Join(",", cs0));
            GridH1.SetTjForegroud();
            Xz21.N10Fb = GridH1;

            TextBlockTValue GridH2 = new TextBlockTValue();
            GridH2.SetText(string.Join(",", cxcsDX));
            GridH2.SetTjForegroud();
            Xz21.QJDX = GridH2;

            TextBlockTValue GridH3 = new TextBlockTValue();
            GridH3.SetText(string.Join(",", cxcsDS));
            GridH3.SetTjForegroud();
            Xz21.QJDS = GridH3;

            TextBlockTValue GridH4 = new TextBlockTValue();
            GridH4.SetText(string.Join(",", cxcsZH));
            GridH4.SetTjForegroud();
            Xz21.QJZH = GridH4;

            TextBlockTValue GridH5 = new TextBlockTValue();
            GridH5.SetText(string.Join(",", cxcs012));
            GridH5.SetTjForegroud();
            Xz21.QJ012 = GridH5;

            zh12list.Add(Xz21);
            //----------
            //表列统计数据
            Zh21 Xz12 = new Zh21();
            Xz12.Qs = "平均遗漏";
            TextBlockTValue zz1 = new TextBlockTValue();
            // The averages come from the occurrence counts together with the draw count.
            int[] Pjyl_Util_sz = TjfxUtil.Pjyl_Util(cs0, bbb);

            zz1.SetText(string.Join(",", Pjyl_Util_sz));
            zz1.SetTjForegroud();
            Xz12.N10Fb = zz1;

            TextBlockTValue zz2 = new TextBlockTValue();
            Pjyl_Util_sz = TjfxUtil.Pjyl_Util(cxcsDX, bbb);

            zz2.SetText(string.Join(",", Pjyl_Util_sz));
            zz2.SetTjForegroud();
            Xz12.QJDX = zz2;

            TextBlockTValue zz3 = new TextBlockTValue();
            Pjyl_Util_sz = TjfxUtil.Pjyl_Util(cxcsDS, bbb);
            zz3.SetText(string.Join(",", Pjyl_Util_sz));
            zz3.SetTjForegroud();
            Xz12.QJDS = zz3;

            TextBlockTValue zz4 = new TextBlockTValue();
            Pjyl_Util_sz = TjfxUtil.Pjyl_Util(cxcsZH, bbb);
            zz4.SetText(string.Join(",", Pjyl_Util_sz));
            zz4.SetTjForegroud();
            Xz12.QJZH = zz4;

            TextBlockTValue zz5 = new TextBlockTValue();
            Pjyl_Util_sz = TjfxUtil.Pjyl_Util(cxcs012, bbb);
            zz5.SetText(string.Join(",", Pjyl_Util_sz));
            zz5.SetTjForegroud();
            Xz12.QJ012 = zz5;


            zh12list.Add(Xz12);


            //表列统计数据
            Zh21 Xz11 = new Zh21();

            Xz11.Qs = "最大遗漏";
            // A miss still running at the last draw has not been compared yet, so it is folded in
            // here.
            for (int i = 0; i < max_lx0.Length; i++)
            {
                if (max_lx0[i] < yl0[i])
                    max_lx0[i] = yl0[i];
            }
            TextBlockTValue zzz1 = new TextBlockTValue();
            zzz1.SetText(string.Join(",", max_lx0));
            zzz1.SetTjForegroud();
            Xz11.N10Fb = zzz1;

            for (int i = 0; i < maxylDX.Length; i++)
            {
                if (maxylDX[i] < dqylDX[i])
                    maxylDX[i] = dqylDX[i];
            }
            TextBlockTValue zzz2 = new TextBlockTValue();
            zzz2.SetText(string.Join(",", maxylDX));
            zzz2.SetTjForegroud();
            Xz11.QJDX = zzz2;

            for (int i = 0; i < maxylDS.Length; i++)
            {
                if (maxylDS[i] < dqylDS[i])
                    maxylDS[i] = dqylDS[i];
            }
            TextBlockTValue zzz3 = new TextBlockTValue();
            zzz3.SetText(string.Join(",", maxylDS));
            zzz3.SetTjForegroud();
            Xz11.QJDS = zzz3;

            for (int i = 0; i < maxylZH.Length; i++)
            {
                if (maxylZH[i] < dqylZH[i])
                    maxylZH[i] = dqylZH[i];
            }
            TextBlockTValue zzz4 = new TextBlockTValue();
            zzz4.SetText(string.Join(",", maxylZH));
            zzz4.SetTjForegroud();
            Xz11.QJZH = zzz4;

            for (int i = 0; i < maxyl012.Length; i++)
            {
                if (maxyl012[i] < dqyl012[i])
                    maxyl012[i] = dqyl012[i];
            }
            TextBlockTValue zzz5 = new TextBlockTValue();
            zzz5.SetText(string.Join(",", maxyl012));
            zzz5.SetTjForegroud();
            Xz11.QJ012 = zzz5;

            zh12list.Add(Xz11);

            //----------

            //表列统计数据
            Zh21 Xz212 = new Zh21();
            Xz212.Qs = "最大连续";
            // Longest streaks are updated only when a streak ends on a miss, so the streak still
            // running at the last draw is folded in here.
            for (int i = 0; i < max_yl1.Length; i++)
            {
                if (max_yl1[i] < max_yl0[i])
                    max_yl1[i] = max_yl0[i];
            }
            for (int i = 0; i < maxlxDX.Length; i++)
            {
                if (maxlxDX[i] < dqlxDX[i])
                    maxlxDX[i] = dqlxDX[i];
            }
            for (int i = 0; i < maxlxDS.Length; i++)
            {
                if (maxlxDS[i] < dqlxDS[i])
                    maxlxDS[i] = dqlxDS[i];
            }
            for (int i = 0; i < maxlxZH.Length; i++)
            {
                if (maxlxZH[i] < dqlxZH[i])
                    maxlxZH[i] = dqlxZH[i];
            }
            for (int i = 0; i < maxlx012.Length; i++)
            {
                if (maxlx012[i] < dqlx012[i])
                    maxlx012[i] = dqlx012[i];
            }

            TextBlockTValue aaa1 = new TextBlockTValue();
            aaa1.SetText(string.Join(",", max_yl1));
            aaa1.SetTjForegroud();
            Xz212.N10Fb = aaa1;

            TextBlockTValue aaaa2 = new TextBlockTValue();
            aaaa2.SetText(string.Join(",", maxlxDX));
            aaaa2.SetTjForegroud();
            Xz212.QJDX = aaaa2;

            TextBlockTValue aaaas3 = new TextBlockTValue();
            aaaas3.SetText(string.Join(",", maxlxDS));
            aaaas3.SetTjForegroud();
            Xz212.QJDS = aaaas3;

            TextBlockTValue aaaas4 = new TextBlockTValue();
            aaaas4.SetText(string.Join(",", maxlxZH));
            aaaas4.SetTjForegroud();
            Xz212.QJZH = aaaas4;

            TextBlockTValue aaaas5 = new TextBlockTValue();
            aaaas5.SetText(string.Join(",", maxlx012));
            aaaas5.SetTjForegroud();
            Xz212.QJ012 = aaaas5;

            zh12list.Add(Xz212);

            //表列统计数据
            Zh21 Xz2183 = new Zh21();

            Xz2183.Qs = "当前遗漏";

            TextBlockTValue GridHhh1 = new TextBlockTValue();
            // Miss counts as of the last draw.
            GridHhh1.SetText(string.Join(",", yl0));
            GridHhh1.SetTjForegroud();
            Xz2183.N10Fb = GridHhh1;

            TextBlockTValue GridHhh2 = new TextBlockTValue();
            GridHhh2.SetText(string.Join(",", dqylDX));
            GridHhh2.SetTjForegroud();
            Xz2183.QJDX = GridHhh2;

            TextBlockTValue GridHhh3 = new TextBlockTValue();
            GridHhh3.SetText(string.Join(",", dqylDS));
            GridHhh3.SetTjForegroud();
            Xz2183.QJDS = GridHhh3;

            TextBlockTValue GridHhh4 = new TextBlockTValue();
            GridHhh4.SetText(string.Join(",", dqylZH));
            GridHhh4.SetTjForegroud();
            Xz2183.QJZH = GridHhh4;

            TextBlockTValue GridHhh5 = new TextBlockTValue();
            GridHhh5.SetText(string.Join(",", dqyl012));
            GridHhh5.SetTjForegroud();
            Xz2183.QJ012 = GridHhh5;

            zh12list.Add(Xz2183);

            //----------
            //表列统计数据
            Zh21 Xz2184 = new Zh21();
            Xz2184.Qs = "当前连续";

            TextBlockTValue aaaas11 = new TextBlockTValue();
            // max_yl0 holds each number's current run of consecutive hits.
            aaaas11.SetText(string.Join(",", max_yl0));
            aaaas11.SetTjForegroud();
            Xz2184.N10Fb = aaaas11;

            TextBlockTValue aaaas22 = new TextBlockTValue();
            aaaas22.SetText(string.Join(",", dqlxDX));
            aaaas22.SetTjForegroud();
            Xz2184.QJDX = aaaas22;

            TextBlockTValue aaaas33 = new TextBlockTValue();
            aaaas33.SetText(string.Join(",", dqlxDS));
            aaaas33.SetTjForegroud();
            Xz2184.QJDS = aaaas33;

            TextBlockTValue aaaas44 = new TextBlockTValue();
            aaaas44.SetText(string.Join(",", dqlxZH));
            aaaas44.SetTjForegroud();
            Xz2184.QJZH = aaaas44;

            TextBlockTValue aaaas55 = new TextBlockTValue();
            aaaas55.SetText(string.Join(",", dqlx012));
            aaaas55.SetTjForegroud();
            Xz2184.QJ012 = aaaas55;

            zh12list.Add(Xz2184);

        }
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Numbers rows from 1 by their position in the grid, summary rows included.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // The offset is treated as a row count and passed to the adorner so the trend line
            // scrolls with the rows.
            double val = e.VerticalOffset;
            // Distance from the bottom: 100 rows at offset 40 stores 60, which ddfunction uses to
            // restore the position after a reload.
            datagridscrool = (zh12list.Count - val);
            if (tex2 != null)
                tex2.setsroll(val);
        }
    }
}
