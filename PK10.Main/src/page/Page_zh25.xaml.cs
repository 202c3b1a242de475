/*
 * Loads draw history on a background task, turns each draw into a grid row, and ends the list with
 * a blank row and six summary rows. load_data runs only when its arguments differ from the stored
 * ones: it fetches the draws, fills zh12list through main_jishu, rebinds the grid, then calls
 * ddfunction1. main_jishu keeps running counters for each category and also fills xlist with the
 * hit position of every draw. ddfunction draws that xlist over the grid, using the header control
 * inside the template column as its anchor. The scroll handler and ddfunction share
 * datagridscrool, so the drawing keeps its scroll position across reloads.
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

namespace PK10.Main.page
{
    /// <summary>
    /// Page_zh25.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh25 : Page
    {
        /// <summary>
        /// Rows bound to the grid. Every reload fills a new list instance and binds it.
        /// </summary>
        List<Zh21> zh12list = new List<Zh21>();
        /// <summary>
        /// The three settings start at -1, so the first call to load_data always differs from them
        /// and loads.
        /// </summary>
        int Yanchi_qs = -1;  //重新加载
        int Tongji_qs = -1;  //重新加载
        int Is_showkj = -1;  //重新加载

        /// <summary>
        /// Header control found inside the template column's header and cached after the first
        /// successful search. Until then ddfunction1 waits before it searches.
        /// </summary>
        TextBlockTJ10 t9;
        /// <summary>
        /// Adorner currently added to t9's adorner layer. ddfunction removes it and adds a new one
        /// each time.
        /// </summary>
        TexAdorner tex2;
        /// <summary>
        /// One entry per draw: the 0-based position of the number 1–10 found in that draw, in draw
        /// order. main_jishu writes it and TexAdorner reads it.
        /// </summary>
        int[] xlist;

        /// <summary>
        /// Distance from the current vertical offset to the end of zh12list. ddfunction uses it to
        /// restore the scroll position after the list is rebuilt.
        /// </summary>
        double datagridscrool = 0;
        /// <summary>
        /// Column index passed to GetColumnHeaderFromColumnint to find the template column's
        /// header. load_data lowers it when column 1 is collapsed.
        /// </summary>
        int headxscolun = 3;
        /// <summary>
        /// Draw position the page analyses; Page_zh23 and Page_zh29 set their own.
        /// </summary>
        protected int ws = 5;

        public Page_zh25()
        {
            this.InitializeComponent();
            // Numbers every row header; see DataGridSoftware_LoadingRow.
            gridList.LoadingRow += this.DataGridSoftware_LoadingRow;
        }
        /// <summary>
        /// Is_showkjfb_in is accepted but not read. The database call runs on a pool thread.
        /// main_jishu, binding and drawing run after the await.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {
            if ((Yanchi_qs != Yanchi_qs_in || Tongji_qs != Tongji_qs_in) || Is_showkj != Is_showkj_in)
            {
                // A change to the Is_showkj setting only toggles the draw-number column. When rows
                // are already loaded and no period setting changed, it returns there without
                // fetching again.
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
                        // The header search in ddfunction counts columns by index, so collapsing
                        // column 1 moves the template column's header one place down.
                        headxscolun--;
                    }
                    if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in) { return; }
                }
                Yanchi_qs = Yanchi_qs_in;
                Tongji_qs = Tongji_qs_in;
                // The position ws (twice) and both period settings go straight to the query. The result
                // list is used in the order the query returns it.
                Task<List<Pk10_Enty>> slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(ws, ws, Yanchi_qs, Tongji_qs));
                await slowTask;
                List<Pk10_Enty> result = slowTask.Result;
                // Builds all rows and statistics into a new zh12list on the UI thread, because
                // main_jishu only appends to it; the list still bound to the grid is left as is.
                zh12list = new List<Zh21>();
                main_jishu(result);
                try
                {
                    // An empty list is bound in between, so the grid always rebuilds its rows.
                    this.gridList.ItemsSource = new List<Zh21>();
                    this.gridList.ItemsSource = zh12list;
                    // Runs after binding, so the header template has a chance to exist before
                    // ddfunction looks for it.
                    ddfunction1();
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Each group keeps six arrays per category. xhc is the current miss run and xh is the
        /// value shown for this row. tjc is the longest miss and zcc the current hit run. lx counts
        /// hits and zdlx is the longest hit run. A hit ends a miss run and a miss ends a hit run.
        /// Only the first number of the draw drives the category groups, but the position group
        /// scans every number in the draw.
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result)
        {
            // Group 001 is the position group, one slot for each number 1–10.
            int[] xhc001 = new int[10];
            int[] xh001 = new int[10];
            int[] tjc001 = new int[10];
            int[] zcc001 = new int[10];
            int[] lx001 = new int[10];
            int[] zdlx001 = new int[10];

            // Big/small group: slot 0 is 小, slot 1 is 大.
            int[] xhc002 = new int[10];
            int[] xh002 = new int[10];
            int[] tjc002 = new int[10];
            int[] zcc002 = new int[10];
            int[] lx002 = new int[10];
            int[] zdlx002 = new int[10];

            // Odd/even group. Only slots 0 (单) and 1 (双) are ever hit, but every slot is still
            // printed by string.Join.
            int[] xhc004 = new int[9];
            int[] xh004 = new int[9];
            int[] tjc004 = new int[9];
            int[] zcc004 = new int[10];
            int[] lx004 = new int[9];
            int[] zdlx004 = new int[9];

            // Prime/composite group (slot 0 质, slot 1 合) and, below, the remainder-by-3 group
            // (slots 0, 1, 2).
            int[] xhc006 = new int[3];
            int[] xh006 = new int[3];
            int[] tjc006 = new int[3];
            int[] zcc006 = new int[3];
            int[] lx006 = new int[3];
            int[] zdlx006 = new int[3];

            int[] xhc007 = new int[3];
            int[] xh007 = new int[3];
            int[] tjc007 = new int[3];
            int[] zcc007 = new int[3];
            int[] lx007 = new int[3];
            int[] zdlx007 = new int[3];

            // Sized to one entry per draw. So at most one token in each draw may equal a value
            // from 1 to 10, or the write at nr runs past the end.
            xlist = new int[result.Count];
            string[] dxlist = new string[] { "小", "大" };
            string[] dslist = new string[] { "单", "双" };
            string[] zhlist = new string[] { "质", "合" };
            int[] ls012 = new int[] { 0, 1, 2 };
            // Each entry ends with a comma so that a whole token matches. "1," is found but "10,"
            // is not, so 10 counts as composite, while 1 is counted as 质.
            string zhms = "1,2,3,5,7,";
            int nr = 0;
            foreach (Pk10_Enty mm in result)
            {
                Zh21 mmm = new Zh21();
                mmm.Qs = mm.Qh;

                mmm.Kjsj = ProcessZh.Formatstrout(mm.Zjhm);
                TextBlockTValue zb01 = new TextBlockTValue();
                TextBlockTValue zb02 = new TextBlockTValue();
                TextBlockTValue zb03 = new TextBlockTValue();
                TextBlockTValue zb04 = new TextBlockTValue();
                TextBlockTValue zb05 = new TextBlockTValue();
                // The draw string is split on commas and every token is parsed with int.Parse, so
                // a non-numeric token throws.
                string[] ss = mm.Zjhm.Split(',');
                List<string> xxxliststring = new List<string>();
                // Every token is compared against every value 1–10. A hit at value i updates slot
                // i-1.
                for (int i = 1; i <= 10; i++)
                {
                    bool isgetfirst = false;
                    foreach (string aa in ss)
                    {
                        if (int.Parse(aa) == i)
                        {
                            int mtjc00 = xhc001[i - 1];
                            if (mtjc00 > tjc001[i - 1]) { tjc001[i - 1] = mtjc00; }
                            zcc001[i - 1]++;
                            // Records the position for the adorner. nr advances once per hit
                            // across all draws.
                            xlist[nr] = i - 1;
                            nr++;
                            xhc001[i - 1] = 0;
                            // A hit slot shows the number itself, not a miss count. Example: 3
                            // drawn after four misses gives tjc001[2] at least 4, xhc001[2] = 0,
                            // and 3 shown in slot 2.
                            xh001[i - 1] = i;
                            xxxliststring.Add((i - 1) + ",#dc0f0f,White");


                            lx001[i - 1]++;
                            isgetfirst = true;
                        }
                    }
                    // A miss closes the current hit run. Example: 3 drawn in two draws in a row
                    // and then missed gives zdlx001[2] at least 2, zcc001[2] = 0 and xhc001[2] =
                    // 1.
                    if (isgetfirst == false)
                    {
                        //未中
                        xhc001[i - 1]++;
                        xh001[i - 1] = xhc001[i - 1];

                        int mtjc00 = zcc001[i - 1];
                        if (mtjc00 > zdlx001[i - 1]) { zdlx001[i - 1] = mtjc00; }

                        zcc001[i - 1] = 0;

                    }
                }

                // The row text is all ten slots. Each recorded hit is then passed to checkedText
                // as its slot index and two colours.
                zb01.SetText(string.Join(",", xh001));
                foreach (string ss1 in xxxliststring)
                {
                    zb01.checkedText(ss1);
                }
                mmm.N10Fb = zb01;

                string ishzstr = "小";
                // Only the first token decides this category: above 5 is 大, so 1–5 is 小.
                if (int.Parse(ss[0]) > 5) { ishzstr = "大"; }
                string mwxdx = "";
                for (int i = 0; i < dxlist.Length; i++)
                {
                    if (dxlist[i] == ishzstr)
                    {
                        int mtjc00 = xhc002[i];
                        if (mtjc00 > tjc002[i]) { tjc002[i] = mtjc00; }
                        zcc002[i]++;
                        xhc002[i] = 0;

                        lx002[i]++;

                        // A hit slot gets a negative sentinel instead of a count. Miss counts are
                        // never negative, so after the join the sentinel text can be swapped for
                        // the label. Example: first number 7 with 小 missed twice gives "2,-1002",
                        // which becomes "2,大".
                        if (ishzstr == "小") { mwxdx = i + ",#dc0f0f,White"; xh002[i] = -1001; }
                        if (ishzstr == "大") { mwxdx = i + ",#1bbb0b,White"; xh002[i] = -1002; }
                    }
                    else
                    {
                        xhc002[i]++;
                        xh002[i] = xhc002[i];

                        int mtjc00 = zcc002[i];
                        if (mtjc00 > zdlx002[i]) { zdlx002[i] = mtjc00; }

                        zcc002[i] = 0;
                    }
                }
                // mwxdx stays empty only if no slot matched. That cannot happen here, because
                // ishzstr is always one of the two labels.
                string xsx = string.Join(",", xh002);
                xsx = xsx.Replace("-1001", "小");
                xsx = xsx.Replace("-1002", "大");
                zb02.SetText(xsx);
                zb02.checkedText(mwxdx);
                mmm.QJDX = zb02;

                ishzstr = "单";
                // Even first numbers are 双 and odd ones are 单. The same sentinel swap follows.
                if (int.Parse(ss[0]) % 2 == 0) { ishzstr = "双"; }
                mwxdx = "";
                for (int i = 0; i < dslist.Length; i++)
                {
                    if (dslist[i] == ishzstr)
                    {
                        int mtjc00 = xhc004[i];
                        if (mtjc00 > tjc004[i]) { tjc004[i] = mtjc00; }
                        zcc004[i]++;
                        xhc004[i] = 0;

                        lx004[i]++;

                        if (ishzstr == "单") { mwxdx = i + ",#dc0f0f,White"; xh004[i] = -1001; }
                        if (ishzstr == "双") { mwxdx = i + ",#1bbb0b,White"; xh004[i] = -1002; }
                    }
                    else
                    {
                        xhc004[i]++;
                        xh004[i] = xhc004[i];

                        int mtjc00 = zcc004[i];
                        if (mtjc00 > zdlx004[i]) { zdlx004[i] = mtjc00; }

                        zcc004[i] = 0;
                    }
                }
                xsx = string.Join(",", xh004);
                xsx = xsx.Replace("-1001", "单");
                xsx = xsx.Replace("-1002", "双");
                zb03.SetText(xsx);
                zb03.checkedText(mwxdx);
                mmm.QJDS = zb03;

                ishzstr = "合";
                // Example: first token "7" finds "7," and is 质. "4" and "10" are not found and are
                // 合.
                if (zhms.IndexOf(ss[0] + ",") >= 0) { ishzstr = "质"; }
                mwxdx = "";
                for (int i = 0; i < zhlist.Length; i++)
                {
                    if (zhlist[i] == ishzstr)
                    {
                        int mtjc00 = xhc006[i];
                        if (mtjc00 > tjc006[i]) { tjc006[i] = mtjc00; }
                        zcc006[i]++;
                        xhc006[i] = 0;

                        lx006[i]++;

                        if (ishzstr == "质") { mwxdx = i + ",#dc0f0f,White"; xh006[i] = -1001; }
                        if (ishzstr == "合") { mwxdx = i + ",#1bbb0b,White"; xh006[i] = -1002; }
                    }
                    else
                    {
                        xhc006[i]++;
                        xh006[i] = xhc006[i];

                        int mtjc00 = zcc006[i];
                        if (mtjc00 > zdlx006[i]) { zdlx006[i] = mtjc00; }

                        zcc006[i] = 0;
                    }
                }
                xsx = string.Join(",", xh006);
                xsx = xsx.Replace("-1001", "质");
                xsx = xsx.Replace("-1002", "合");
                zb04.SetText(xsx);
                zb04.checkedText(mwxdx);
                mmm.QJZH = zb04;

                // The 012 group uses the first number mod 3, so slot 0, 1 or 2 is hit. Example: 8
                // % 3 = 2 hits slot 2.
                int cc003 = int.Parse(ss[0]) % 3;
                mwxdx = "";
                for (int i = 0; i < ls012.Length; i++)
                {
                    if (ls012[i] == cc003)
                    {
                        int mtjc00 = xhc007[i];
                        if (mtjc00 > tjc007[i]) { tjc007[i] = mtjc00; }
                        zcc007[i]++;
                        xhc007[i] = 0;

                        // The hit slot shows its own index, so no sentinel swap is needed for this
                        // group.
                        xh007[i] = i;
                        lx007[i]++;

                        if (cc003 == 0) { mwxdx = i + ",#dc0f0f,White"; }
                        if (cc003 == 1) { mwxdx = i + ",#1bbb0b,White"; }
                        // Because i equals cc003 here, each remainder gets its own colour: 0, 1
                        // and 2 each have one.
                        if (i == 2) mwxdx = i + ",#1139a4,White";
                    }
                    else
                    {
                        xhc007[i]++;
                        xh007[i] = xhc007[i];

                        int mtjc00 = zcc007[i];
                        if (mtjc00 > zdlx007[i]) { zdlx007[i] = mtjc00; }

                        zcc007[i] = 0;
                    }
                }
                xsx = string.Join(",", xh007);
                zb05.SetText(xsx);
                zb05.checkedText(mwxdx);
                mmm.QJ012 = zb05;

                // The remainders of the first number by 4 to 9 are shown as plain text, with no
                // miss tracking. Example: 7 gives 3, 2, 1, 0, 7, 7.
                mmm.QJC4 = (int.Parse(ss[0]) % 4) + "";
                mmm.QJC5 = (int.Parse(ss[0]) % 5) + "";
                mmm.QJC6 = (int.Parse(ss[0]) % 6) + "";
                mmm.QJC7 = (int.Parse(ss[0]) % 7) + "";
                mmm.QJC8 = (int.Parse(ss[0]) % 8) + "";
                mmm.QJC9 = (int.Parse(ss[0]) % 9) + "";
                zh12list.Add(mmm);
            }

            // A blank row separates the draws from the summary rows. The list therefore always
            // ends with seven extra rows, even when there are no draws.
            Zh21 nulline = new Zh21();
            zh12list.Add(nulline);

            Zh21 mmm1 = new Zh21();
            mmm1.Qs = "出现次数";
            TextBlockTValue zb011 = new TextBlockTValue();
            // Total number of draws, the divisor passed with each hit count to Pjyl_Util below.
            int ptcount1 = result.Count;
            zb011.SetText(string.Join(",", lx001));
            zb011.SetTjForegroud();
            mmm1.N10Fb = zb011;

            TextBlockTValue zb021 = new TextBlockTValue();
            zb021.SetText(string.Join(",", lx002));
            zb021.SetTjForegroud();
            mmm1.QJDX = zb021;

            TextBlockTValue zb031 = new TextBlockTValue();
            zb031.SetText(string.Join(",", lx004));
            zb031.SetTjForegroud();
            mmm1.QJDS = zb031;

            TextBlockTValue zb041 = new TextBlockTValue();
            zb041.SetText(string.Join(",", lx006));
            zb041.SetTjForegroud();
            mmm1.QJZH = zb041;

            TextBlockTValue zb051 = new TextBlockTValue();
            zb051.SetText(string.Join(",", lx007));
            zb051.SetTjForegroud();
            mmm1.QJ012 = zb051;
            zh12list.Add(mmm1);

            Zh21 mmm2 = new Zh21();
            mmm2.Qs = "平均遗漏";
            TextBlockTValue zb012 = new TextBlockTValue();
            // Average miss for each slot comes from that slot's hit count and the total draws,
            // computed by TjfxUtil.Pjyl_Util.
            int[] pjyl01 = TjfxUtil.Pjyl_Util(lx001, ptcount1);
            zb012.SetText(string.Join(",", pjyl01));
            zb012.SetTjForegroud();
            mmm2.N10Fb = zb012;

            TextBlockTValue zb022 = new TextBlockTValue();
            pjyl01 = TjfxUtil.Pjyl_Util(lx002, ptcount1);
            zb022.SetText(string.Join(",", pjyl01));
            zb022.SetTjForegroud();
            mmm2.QJDX = zb022;

            TextBlockTValue zb032 = new TextBlockTValue();
            pjyl01 = TjfxUtil.Pjyl_Util(lx004, ptcount1);
            zb032.SetText(string.Join(",", pjyl01));
            zb032.SetTjForegroud();
            mmm2.QJDS = zb032;

            TextBlockTValue zb042 = new TextBlockTValue();
            pjyl01 = TjfxUtil.Pjyl_Util(lx006, ptcount1);
            zb042.SetText(string.Join(",", pjyl01));
            zb042.SetTjForegroud();
            mmm2.QJZH = zb042;

            TextBlockTValue zb052 = new TextBlockTValue();
            pjyl01 = TjfxUtil.Pjyl_Util(lx007, ptcount1);
            zb052.SetText(string.Join(",", pjyl01));
            zb052.SetTjForegroud();
            mmm2.QJ012 = zb052;
            zh12list.Add(mmm2);

            Zh21 mmm3 = new Zh21();
            mmm3.Qs = "最大遗漏";
            // tjc only grows when a hit ends a miss run. A run still open at the last draw is
            // folded in here. Example: a number missed in the last 12 draws with an earlier
            // longest of 9 shows 12.
            for (int i = 0; i < tjc001.Length; i++)
            {
                if (tjc001[i] < xhc001[i]) { tjc001[i] = xhc001[i]; }
            }
            TextBlockTValue zb013 = new TextBlockTValue();
            zb013.SetText(string.Join(",", tjc001));
            zb013.SetTjForegroud();
            mmm3.N10Fb = zb013;

            for (int i = 0; i < tjc002.Length; i++)
            {
                if (tjc002[i] < xhc002[i]) { tjc002[i] = xhc002[i]; }
            }
            TextBlockTValue zb023 = new TextBlockTValue();
            zb023.SetText(string.Join(",", tjc002));
            zb023.SetTjForegroud();
            mmm3.QJDX = zb023;

            for (int i = 0; i < tjc004.Length; i++)
            {
                if (tjc004[i] < xhc004[i]) { tjc004[i] = xhc004[i]; }
            }
            TextBlockTValue zb033 = new TextBlockTValue();
            zb033.SetText(string.Join(",", tjc004));
            zb033.SetTjForegroud();
            mmm3.QJDS = zb033;

            for (int i = 0; i < tjc006.Length; i++)
            {
                if (tjc006[i] < xhc006[i]) { tjc006[i] = xhc006[i]; }
            }
            TextBlockTValue zb043 = new TextBlockTValue();
            zb043.SetText(string.Join(",", tjc006));
            zb043.SetTjForegroud();
            mmm3.QJZH = zb043;

            for (int i = 0; i < tjc007.Length; i++)
            {
                if (tjc007[i] < xhc007[i]) { tjc007[i] = xhc007[i]; }
            }
            TextBlockTValue zb053 = new TextBlockTValue();
            zb053.SetText(string.Join(",", tjc007));
            zb053.SetTjForegroud();
            mmm3.QJ012 = zb053;
            zh12list.Add(mmm3);

            Zh21 mmm4 = new Zh21();
            // Longest hit run as recorded by zdlx, which only grows when a miss ends a run, so the
            // run still open at the last draw (zcc) is folded in here.
            mmm4.Qs = "最大连续";
            for (int i = 0; i < zdlx001.Length; i++)
            {
                if (zdlx001[i] < zcc001[i]) { zdlx001[i] = zcc001[i]; }
            }
            for (int i = 0; i < zdlx002.Length; i++)
            {
                if (zdlx002[i] < zcc002[i]) { zdlx002[i] = zcc002[i]; }
            }
            for (int i = 0; i < zdlx004.Length; i++)
            {
                if (zdlx004[i] < zcc004[i]) { zdlx004[i] = zcc004[i]; }
            }
            for (int i = 0; i < zdlx006.Length; i++)
            {
                if (zdlx006[i] < zcc006[i]) { zdlx006[i] = zcc006[i]; }
            }
            for (int i = 0; i < zdlx007.Length; i++)
            {
                if (zdlx007[i] < zcc007[i]) { zdlx007[i] = zcc007[i]; }
            }
            TextBlockTValue zb014 = new TextBlockTValue();
            zb014.SetText(string.Join(",", zdlx001));
            zb014.SetTjForegroud();
            mmm4.N10Fb = zb014;

            TextBlockTValue zb024 = new TextBlockTValue();
            zb024.SetText(string.Join(",", zdlx002));
            zb024.SetTjForegroud();
            mmm4.QJDX = zb024;

            TextBlockTValue zb034 = new TextBlockTValue();
            zb034.SetText(string.Join(",", zdlx004));
            zb034.SetTjForegroud();
            mmm4.QJDS = zb034;

            TextBlockTValue zb044 = new TextBlockTValue();
            zb044.SetText(string.Join(",", zdlx006));
            zb044.SetTjForegroud();
            mmm4.QJZH = zb044;

            TextBlockTValue zb054 = new TextBlockTValue();
            zb054.SetText(string.Join(",", zdlx007));
            zb054.SetTjForegroud();
            mmm4.QJ012 = zb054;
            zh12list.Add(mmm4);

            Zh21 mmm5 = new Zh21();
            // Current miss and current hit run are the counters as they stand after the last draw.
            mmm5.Qs = "当前遗漏";
            TextBlockTValue zb015 = new TextBlockTValue();
            zb015.SetText(string.Join(",", xhc001));
            zb015.SetTjForegroud();
            mmm5.N10Fb = zb015;

            TextBlockTValue zb025 = new TextBlockTValue();
            zb025.SetText(string.Join(",", xhc002));
            zb025.SetTjForegroud();
            mmm5.QJDX = zb025;

            TextBlockTValue zb035 = new TextBlockTValue();
            zb035.SetText(string.Join(",", xhc004));
            zb035.SetTjForegroud();
            mmm5.QJDS = zb035;

            TextBlockTValue zb045 = new TextBlockTValue();
            zb045.SetText(string.Join(",", xhc006));
            zb045.SetTjForegroud();
            mmm5.QJZH = zb045;

            TextBlockTValue zb055 = new TextBlockTValue();
            zb055.SetText(string.Join(",", xhc007));
            zb055.SetTjForegroud();
            mmm5.QJ012 = zb055;
            zh12list.Add(mmm5);

            Zh21 mmm6 = new Zh21();
            mmm6.Qs = "当前连续";
            TextBlockTValue zb016 = new TextBlockTValue();
            zb016.SetText(string.Join(",", zcc001));
            zb016.SetTjForegroud();
            mmm6.N10Fb = zb016;

            TextBlockTValue zb026 = new TextBlockTValue();
            zb026.SetText(string.Join(",", zcc002));
            zb026.SetTjForegroud();
            mmm6.QJDX = zb026;

            TextBlockTValue zb036 = new TextBlockTValue();
            zb036.SetText(string.Join(",", zcc004));
            zb036.SetTjForegroud();
            mmm6.QJDS = zb036;

            TextBlockTValue zb046 = new TextBlockTValue();
            zb046.SetText(string.Join(",", zcc006));
            zb046.SetTjForegroud();
            mmm6.QJZH = zb046;

            TextBlockTValue zb056 = new TextBlockTValue();
            zb056.SetText(string.Join(",", zcc007));
            zb056.SetTjForegroud();
            mmm6.QJ012 = zb056;
            zh12list.Add(mmm6);


        }
        /// <summary>
        /// The first time, it waits 50 ms so the grid can build the header template that ddfunction
        /// searches for. Later calls reuse t9 and do not wait. Scrolling to the last item is safe
        /// because the summary rows mean Items is never empty, and it brings the summary rows into
        /// view.
        /// </summary>
        private async void ddfunction1()
        {
            int yanc = 0;
            if (t9 == null) { yanc = 50; }
                  await Task.Delay(yanc);
                  ddfunction();
                  gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
                  this.UpdateLayout();
        }

        /// <summary>
        /// Finds and caches the header control, then swaps in a new TexAdorner for the current
        /// xlist. If the header is not found yet, nothing is drawn.
        /// </summary>
        public void ddfunction()
        {
            if (t9 == null)
            {
                // Looks up the header at headxscolun, then the control named Text_tj inside that
                // header's template.
                DataGridColumnHeader rowdefinitions = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun);
                if (rowdefinitions != null) { t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ10>(rowdefinitions, "Text_tj"); }
            }
            if (t9 != null)
            {
                AdornerLayer myLayer1 = AdornerLayer.GetAdornerLayer(t9);
                myLayer1.Margin = new Thickness(26, 0, 15, 0);
                myLayer1.Width = gridList.ActualWidth;

                // Removes the old adorner first, so that only one overlay is ever on the layer.
                if (tex2 != null && myLayer1 != null)
                {
                    myLayer1.Remove(tex2);
                    tex2 = null;
                }
                if (tex2 == null && myLayer1 != null)
                {
                    tex2 = new TexAdorner(t9, xlist, 10);
                    tex2.gridd = gridList;
                    tex2.Andor = myLayer1;
                    myLayer1.Add(tex2);
                    // datagridscrool is the count minus the last offset, so this gives that offset
                    // back, measured from the end. Example: 210 rows at offset 150 stores 60.
                    // After a rebuild to 215 rows the adorner is set to 155.
                    if (tex2 != null && datagridscrool > 0) { double mmj = zh12list.Count - datagridscrool; tex2.setsroll(mmj); }
                }
            }
        }
        /// <summary>
        /// Row headers show a 1-based row number. Rows that are recycled raise LoadingRow again, so
        /// the number follows the row's current index.
        /// </summary>
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// Fires for any scroll inside the grid. The vertical offset is stored as a distance from
        /// the end of zh12list and passed on to the adorner so it scrolls with the rows.
        /// </summary>
        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {

            double changerowscroll = e.VerticalOffset;
            datagridscrool = zh12list.Count - changerowscroll;
            if (tex2 != null) tex2.setsroll(changerowscroll);
        }
    }
}
