/*
 * Builds a draw-history statistics grid and draws a trend line over it. load_data fetches the
 * history on a worker task and hands it to main_jishu. main_jishu goes through the draws in order,
 * keeping running counters per category, and appends one Zh21 per draw, then a blank row and six
 * summary rows. load_data then binds the list and calls ddfunction1, which waits once for the
 * header to exist before ddfunction attaches a TexAdorner fed with xlist, the hit slots recorded
 * during the pass. Scrolling passes the vertical offset to that adorner and remembers it, so a
 * rebuilt adorner can be put back at the same place.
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
    /// page_zh22.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh22 : Page
    {
        /// <summary>
        /// Header text block that hosts the trend adorner. ddfunction finds it once and caches it,
        /// and while it is null ddfunction1 adds its start-up delay.
        /// </summary>
        private TextBlockTJ10 t9;
        /// <summary>
        /// Current trend adorner; ddfunction removes and replaces it on every call, so it always
        /// draws the latest xlist.
        /// </summary>
        private TexAdorner tex2;
        /// <summary>
        /// Rows bound to the grid: one per draw in history order, then a blank row and six summary
        /// rows. A fresh list is built on each reload.
        /// </summary>
        private List<Zh21> zh12list = new List<Zh21>() { };
        /// <summary>
        /// Zero-based slot (number minus one) of each hit, in draw order, for the adorner. It is
        /// sized to the draw count, so the total number of hits across all draws must not exceed
        /// the number of draws.
        /// </summary>
        private int[] xlist;
        //延迟期数
        private int Yanchi_qs = -1;
        //统计期数
        private int Tongji_qs = -1;
      
        //是否显示开奖数据
        private int Is_showkj = -1;
        
        public Page_zh22()
        {
            InitializeComponent();
            // Row headers are numbered through this handler, hooked once for the page's lifetime.
            gridList.LoadingRow += DataGridSoftware_LoadingRow;
        }

        /// <summary>
        /// Row count minus vertical offset at the last scroll. It stays 0 until the first scroll,
        /// and ddfunction skips restoring the offset while it is 0.
        /// </summary>
        double datagridscrool = 0;

        /// <summary>
        /// Column index passed to the header lookup in ddfunction.
        /// </summary>
        int headxscolun = 3; //决定从 第几列开启列头
       
        /// <summary>
        /// Rebuilds only when the delay/count pair or the show flag differs from the stored values,
        /// so repeated calls with the same arguments do nothing. The fields start at -1, so the
        /// first call always gets through.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {
            if (!(this.Yanchi_qs == Yanchi_qs_in && this.Tongji_qs == Tongji_qs_in) || !(Is_showkj == Is_showkj_in))//重新拉取数据,和 统计数据,确保不卡顿
            {
                if (!(Is_showkj == Is_showkj_in))//重新显示隐藏-汉字大小写等等
                {
                    this.Is_showkj = Is_showkj_in;


                    //在此显示 /隐藏 列头
                    if (this.Is_showkj == 1)
                    {
                        // Column 1 is shown only when the flag is exactly 1; any other value
                        // collapses it.
                        gridList.Columns[1].Visibility = Visibility.Visible;

                      
                    }
                    else
                    {
                        gridList.Columns[1].Visibility = Visibility.Collapsed;
                        // Every time column 1 is collapsed here, the header lookup index drops by
                        // one.
                        this.headxscolun = this.headxscolun - 1;

                      
                    }

                
                    // With rows already bound and the period arguments unchanged, a flag change
                    // ends here.
                    if (zh12list.Count > 0 && this.Yanchi_qs == Yanchi_qs_in && this.Tongji_qs == Tongji_qs_in)
                        return;
                }

              



                this.Yanchi_qs = Yanchi_qs_in;
                this.Tongji_qs = Tongji_qs_in;
                // The fetch runs on a worker task with the stored delay and count, so the UI
                // thread is not held while it runs.
                Task<List<Pk10_Enty>> slowTask = Task.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(2, 2, this.Yanchi_qs, this.Tongji_qs));
                await slowTask;
                List<Pk10_Enty> result = slowTask.Result;

                // Statistics are built on the UI thread into a fresh list, so main_jishu appends
                // into a new zh12list while the bound list stays untouched. It fills zh12list and
                // xlist before binding and before the adorner reads xlist.
                this.zh12list = new List<Zh21>();
                this.main_jishu(result);

                try
                {
                    // Assigning an empty list first forces the grid to rebuild its rows.
                    this.gridList.ItemsSource = new List<Zh21>();
       
                    this.gridList.ItemsSource = zh12list;
                    // Called after binding because it looks up the header and the last item, which
                    // exist only once the grid has its rows.
                    ddfunction1();
                }
                catch (Exception)
                { }

            }

           
        }
        
        /// <summary>
        /// Counters carry over from draw to draw, so the summary rows cover the whole sequence and
        /// the current rows show the state after the last draw. Each category tracks a current
        /// miss, a longest miss, a current streak, a longest streak, a hit count and the cell text.
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result)
        {
            //每个位置的遗漏值
            int[] db = new int[10];
            // Per number 1..10: db current miss, dc cell value (the number itself on a hit,
            // otherwise its miss), dd current streak, de longest miss, dm hit count, dn longest
            // streak.
            int[] dc = new int[10];
            int[] dd = new int[10];
            int[] de = new int[10];
            int[] dm = new int[10];
            int[] dn = new int[10];
            // Big/small, index 0 small and 1 big: ds current miss, dx longest miss, dy current
            // streak, du count, bs cell value, aa longest streak.
            int[] ds = new int[10];
            int[] du = new int[10];
            int[] dx = new int[10];
            int[] dy = new int[10];
            int[] aa = new int[10];  //最大重出
            int[] bs = new int[10]; //大小
            // Odd/even, index 0 odd and 1 even: bw current miss, cz longest miss, cx current
            // streak, by count, ce cell value, cy longest streak.
            int[] bw = new int[9];
            int[] by = new int[9];
            int[] ce = new int[9];
            int[] cx = new int[10];
            int[] cy = new int[9];
            int[] cz = new int[9];
            // Prime/composite, index 0 prime and 1 composite: da current miss, dy2 longest miss,
            // fk current streak, ds2 count, dt cell value, dx2 longest streak.
            int[] da = new int[3];
            int[] fk = new int[3];
            int[] ds2 = new int[3];
            int[] dt = new int[3];
            int[] dx2 = new int[3];
            int[] dy2 = new int[3];
            // Remainder by 3, indexed by the remainder: fa current miss, hm longest miss, id
            // current streak, gs count, fj cell value, ik longest streak.
            int[] fa = new int[3];
            int[] fj = new int[3];
            int[] gs = new int[3];
            int[] hm = new int[3];
            int[] id = new int[3];
            int[] ik = new int[3];
            // Reallocated on every run; nr is the next write position in it.
            xlist = new int[result.Count];
            string[] g12 = { "小", "大" };
            string[] g13 = { "单", "双" };
            string[] g14 = { "质", "合" };
            int[] lx = { 0, 1, 2 };
            // A first value counts as prime when its text plus a comma occurs here. For example,
            // "7" finds "7," and is 质, while "9" is 合.
            string ms = "1,2,3,5,7,";
            int nr = 0;

          

            foreach (Pk10_Enty r in result)
            {
                Zh21 z2 = new Zh21();
               
                    z2.Qs = r.Qh;
                 
                
                    // Display form of the raw draw string, produced by ProcessZh.
                    z2.Kjsj = ProcessZh.Formatstrout(r.Zjhm);
               
                
                TextBlockTValue kjsjfb = new TextBlockTValue();
                 
                TextBlockTValue qjdx = new TextBlockTValue();
                TextBlockTValue qjds = new TextBlockTValue();
                TextBlockTValue qjzh = new TextBlockTValue();
                TextBlockTValue qj012 = new TextBlockTValue();



                //号码
                string[] zj = r.Zjhm.Split(',');
                // Highlight markers in the form "slot,background,foreground" for the cells that
                // were hit in this draw.
                List<String> clist = new List<string>();

                // Every number 1..10 is checked against every value in the draw. A hit resets its
                // miss, extends its streak and appends its slot to xlist; a miss grows its miss
                // and ends its streak.
                for (int i = 1; i <= 10; i++)
                {
                    bool f = false;
                    foreach (string z in zj)
                    {
                        if (int.Parse(z) == i)
                        {
                            // The miss run this hit ends is compared with the longest miss before
                            // the reset. Example: a number missed 4 draws with a longest of 3, so
                            // the longest becomes 4 and the current miss 0.
                            int t = db[i - 1];
                            if (t > de[i - 1])
                                de[i - 1] = t;
                            dd[i - 1]++;
                            xlist[nr] = i-1;
                            nr++;
                            db[i - 1] = 0;
                            dc[i - 1] = i;
                            clist.Add(i - 1 + ",#dc0f0f,White");
                            dm[i - 1]++;
                            f = true;
                        }
                        else
                        { }
                    }
                    // The longest streak is updated only here, when a miss ends a run.
                    if (!f)
                    {
                        db[i - 1]++;
                        dc[i - 1] = db[i - 1];
                        int t = dd[i - 1];
                        if (t > dn[i - 1])
                            dn[i - 1] = t;
                        dd[i - 1] = 0;


                    }


                }

                // Cell text is the ten values joined by commas; the hit slots are then highlighted
                // red through checkedText.
                kjsjfb.SetText(string.Join<int>(",", dc));

                foreach (string s in clist)
                {

                    kjsjfb.checkedText(s);
                }

                z2.N10Fb = kjsjfb;

                //大小
                string x = "小";
                // Only the first value of the draw feeds the big/small, odd/even, prime/composite
                // and remainder columns. Values 6 to 10 are big and 1 to 5 are small.
                if (int.Parse(zj[0]) > 5) x = "大";
                string s2 = "";
                for (int i = 0; i < g12.Length; i++)
                {

                    if (g12[i] == x)
                    {

                        // Same miss, streak and count update as for the numbers, applied to the
                        // matching label.
                        int t = ds[i];
                        if (t > dx[i])
                            dx[i] = t;
                        dy[i]++;


                        ds[i] = 0;
                        du[i]++;
                        if (x == "小")
                        {
                            s2 = i + ",#dc0f0f,White";
                            // Hit cells get the sentinels -1001 and -1002 so the joined text can
                            // swap them for the label. Misses are never negative, so the swap
                            // cannot touch them.
                            bs[i] = -1001;


                        }
                        if (x == "大")
                        {
                            s2 = i + ",#1bbb0b,White";
                            bs[i] = -1002;
                        }

                    }
                    else
                    {
                        // The label not drawn grows its miss, and its cell shows that miss.
                        ds[i]++;
                        bs[i] = ds[i];
                        int t = dy[i];
                        if (t > aa[i])
                            aa[i] = t;
                        dy[i] = 0;


                    }

                }
                // Example: first value 8 while small had missed 2 draws gives bs {3,-1002}, shown
                // as "3,大" with slot 1 highlighted green.
                string x1 = string.Join<int>(",", bs);
                x1 = x1.Replace("-1001", "小");
                x1 = x1.Replace("-1002", "大");
                qjdx.SetText(x1);
                qjdx.checkedText(s2);
                z2.QJDX = qjdx;



                //单双

                x = "单";
                // Even first values are 双; all others stay 单.
                if (int.Parse(zj[0]) % 2 == 0) x = "双";
                 s2 = "";
                for (int i = 0; i < g13.Length; i++)
                {

                    if (g13[i] == x)
                    {

                        int t = bw[i];
                        if (t > cz[i])
                            cz[i] = t;
                        cx[i]++;


                        bw[i] = 0;
                        by[i]++;
                        if (x == "单")
                        {
                            s2 = i + ",#dc0f0f,White";
                            ce[i] = -1001;


                        }
                        if (x == "双")
                        {
                            s2 = i + ",#1bbb0b,White";
                            ce[i] = -1002;
                        }

                    }
                    else
                    {
                        bw[i]++;
                        ce[i] = bw[i];
                        int t = cx[i];
                        if (t > cy[i])
                            cy[i] = t;
                        cx[i] = 0;


                    }

                }
                x1 = string.Join<int>(",", ce);
                x1 = x1.Replace("-1001", "单");
                x1 = x1.Replace("-1002", "双");
                qjds.SetText(x1);
                qjds.checkedText(s2);
                z2.QJDS = qjds;








                // 质合

                x = "合";

                // The first value is matched as text against ms, so 1, 2, 3, 5 and 7 are 质 and the
                // rest are 合.
                if (ms.IndexOf(zj[0] + ",") >= 0)
                    x = "质";

                s2 = "";
                for (int i = 0; i < g14.Length; i++)
                {

                    if (g14[i] == x)
                    {

                        int t = da[i];
                        if (t > dy2[i])
                            dy2[i] = t;
                        fk[i]++;

                        da[i] = 0;
                        ds2[i]++;
                        if (x == "质")
                        {
                            s2 = i + ",#dc0f0f,White";
                            dt[i] = -1001;


                        }
                        if (x == "合")
                        {
                            s2 = i + ",#1bbb0b,White";
                            dt[i] = -1002;
                        }

                    }
                    else
                    {
                        da[i]++;
                        dt[i] = da[i];
                        int t = fk[i];
                        if (t > dx2[i])
                            dx2[i] = t;
                        fk[i] = 0;


                    }

                }
                x1 = string.Join<int>(",", dt);
                x1 = x1.Replace("-1001", "质");
                x1 = x1.Replace("-1002", "合");
                qjzh.SetText(x1);
                qjzh.checkedText(s2);
                z2.QJZH = qjzh;









                //012路
                int y = int.Parse(zj[0]) % 3;
                s2 = "";
                for (int i = 0; i < lx.Length; i++)
                {

                    if (lx[i] == y)
                    {

                        int t = fa[i];
                        if (t > hm[i])
                            hm[i] = t;
                        id[i]++;


                        fa[i] = 0;
                        // Here the label is the index itself, so no sentinel swap is needed for
                        // this column.
                        fj[i] = i;
                        gs[i]++;
                        if (y == 0)
                        {
                            s2 = i + ",#dc0f0f,White";

                        }
                        if (y == 1)
                        {
                            s2 = i + ",#1bbb0b,White";

                        }
                        // i is 2 only on a remainder-2 hit, so this gives slot 2 its blue
                        // highlight.
                        if (i == 2)
                            s2 = i + ",#1139a4,White";
                    }
                    else
                    {
                        fa[i]++;
                        fj[i] = fa[i];
                        int t = id[i];
                        if (t > ik[i])
                            ik[i] = t;
                        id[i] = 0;


                    }

                }
                x1 = string.Join<int>(",", fj);
                qj012.SetText(x1);
                qj012.checkedText(s2);
                z2.QJ012 = qj012;

                // Remainders by 4 to 9 are stored as plain text, with no miss or streak tracking.
                z2.QJC4 = int.Parse(zj[0]) % 4 + "";
                z2.QJC5 = int.Parse(zj[0]) % 5 + "";
                z2.QJC6 = int.Parse(zj[0]) % 6 + "";
                z2.QJC7 = int.Parse(zj[0]) % 7 + "";
                z2.QJC8 = int.Parse(zj[0]) % 8 + "";
                z2.QJC9 = int.Parse(zj[0]) % 9 + "";



                zh12list.Add(z2);


            }
            // Empty row that separates the draws from the summary rows.
            Zh21 ls = new Zh21();
            zh12list.Add(ls);
            //出现次数
            Zh21 z3 = new Zh21();
            z3.Qs = "出现次数";
            TextBlockTValue yl = new TextBlockTValue();
            // Draw count, passed with each hit count to Pjyl_Util for the average-miss row.
            int dq = result.Count;
            yl.SetText(string.Join<int>(",", dm));
            yl.SetTjForegroud();
            z3.N10Fb = yl;


            TextBlockTValue dx1 = new TextBlockTValue();
            dx1.SetText(string.Join<int>(",", du));
            dx1.SetTjForegroud();
            z3.QJDX = dx1;

            TextBlockTValue ds1 = new TextBlockTValue();
            ds1.SetText(string.Join<int>(",", by));
            ds1.SetTjForegroud();
            z3.QJDS = ds1;


            TextBlockTValue zh1 = new TextBlockTValue();
            zh1.SetText(string.Join<int>(",", ds2));
            zh1.SetTjForegroud();
            z3.QJZH = zh1;

            TextBlockTValue sy = new TextBlockTValue();
            sy.SetText(string.Join<int>(",", gs));
            sy.SetTjForegroud();
            z3.QJ012 = sy;



            zh12list.Add(z3);








            //平均遗漏
            Zh21 z4 = new Zh21();
            z4.Qs = "平均遗漏";


            TextBlockTValue dq10 = new TextBlockTValue();
            // Pjyl_Util gets the per-slot hit counts and the draw count and returns the per-slot
            // values shown in this row.
            int[] pj = TjfxUtil.Pjyl_Util(dm, dq);
            dq10.SetText(string.Join<int>(",", pj));
            dq10.SetTjForegroud();
            z4.N10Fb = dq10;


            TextBlockTValue dx4 = new TextBlockTValue();
            pj = TjfxUtil.Pjyl_Util(du, dq);
            dx4.SetText(string.Join<int>(",", pj));
            dx4.SetTjForegroud();
            z4.QJDX = dx4;




            TextBlockTValue ds4 = new TextBlockTValue();
            pj = TjfxUtil.Pjyl_Util(by, dq);
            ds4.SetText(string.Join<int>(",", pj));
            ds4.SetTjForegroud();
            z4.QJDS = ds4;

            TextBlockTValue zh2 = new TextBlockTValue();
            pj = TjfxUtil.Pjyl_Util(ds2, dq);
            zh2.SetText(string.Join<int>(",", pj));
            zh2.SetTjForegroud();
            z4.QJZH = zh2;

            TextBlockTValue sy2 = new TextBlockTValue();
            pj = TjfxUtil.Pjyl_Util(gs, dq);
            sy2.SetText(string.Join<int>(",", pj));
            sy2.SetTjForegroud();
            z4.QJ012 = sy2;




            zh12list.Add(z4);





            //最大遗漏
            Zh21 z5 = new Zh21();
            z5.Qs = "最大遗漏";


            // The longest miss is updated only when a hit ends a miss, so a miss still running
            // after the last draw is merged in here. Example: a number absent from all 30 draws
            // has de 0 and db 30, and shows 30.
            for (int i= 0; i < de.Length; i++)
            {
                if (de[i] < db[i]) de[i] = db[i];
            }

            TextBlockTValue max = new TextBlockTValue();
            max.SetText(string.Join<int>(",", de));
            max.SetTjForegroud();
            z5.N10Fb = max;

            for (int i = 0; i < dx.Length; i++)
            {
                if (dx[i] < ds[i]) dx[i] = ds[i];
            }
            TextBlockTValue max1 = new TextBlockTValue();
            max1.SetText(string.Join<int>(",", dx));
            max1.SetTjForegroud();
            z5.QJDX = max1;

            for (int i = 0; i < cz.Length; i++)
            {
                if (cz[i] < bw[i]) cz[i] = bw[i];
            }
            TextBlockTValue max2 = new TextBlockTValue();
            max2.SetText(string.Join<int>(",", cz));
            max2.SetTjForegroud();
            z5.QJDS = max2;

            for (int i = 0; i < dy2.Length; i++)
            {
                if (dy2[i] < da[i]) dy2[i] = da[i];
            }
            TextBlockTValue max3 = new TextBlockTValue();
            max3.SetText(string.Join<int>(",",dy2));
            max3.SetTjForegroud();
            z5.QJZH = max3;

            for (int i = 0; i < hm.Length; i++)
            {
                if (hm[i] < fa[i]) hm[i] = fa[i];
            }
            TextBlockTValue max4 = new TextBlockTValue();
            max4.SetText(string.Join<int>(",", hm));
            max4.SetTjForegroud();
            z5.QJ012 = max4;





            zh12list.Add(z5);













            //最大连续
            Zh21 z6 = new Zh21();
            // Maximum streaks are only updated on a miss, so a streak still running at the last
            // draw is folded in here, as for 最大遗漏.
            z6.Qs = "最大连续";
            for (int i = 0; i < dn.Length; i++)
            {
                if (dn[i] < dd[i]) dn[i] = dd[i];
            }
            for (int i = 0; i < aa.Length; i++)
            {
                if (aa[i] < dy[i]) aa[i] = dy[i];
            }
            for (int i = 0; i < cy.Length; i++)
            {
                if (cy[i] < cx[i]) cy[i] = cx[i];
            }
            for (int i = 0; i < dx2.Length; i++)
            {
                if (dx2[i] < fk[i]) dx2[i] = fk[i];
            }
            for (int i = 0; i < ik.Length; i++)
            {
                if (ik[i] < id[i]) ik[i] = id[i];
            }


            TextBlockTValue dq1 = new TextBlockTValue();

            dq1.SetText(string.Join<int>(",", dn));
            dq1.SetTjForegroud();
            z6.N10Fb = dq1;

            TextBlockTValue dx3 = new TextBlockTValue();
            dx3.SetText(string.Join<int>(",", aa));
            dx3.SetTjForegroud();
            z6.QJDX = dx3;

            TextBlockTValue ds3 = new TextBlockTValue();
            ds3.SetText(string.Join<int>(",",cy  ));
            ds3.SetTjForegroud();
            z6.QJDS = ds3;

            TextBlockTValue zh3 = new TextBlockTValue();
            zh3.SetText(string.Join<int>(",", dx2));
            zh3.SetTjForegroud();
            z6.QJZH = zh3;
            TextBlockTValue sy3 = new TextBlockTValue();
            sy3.SetText(string.Join<int>(",", ik));
            sy3.SetTjForegroud();
            z6.QJ012 = sy3;

            zh12list.Add(z6);




            //当前遗漏
            Zh21 z7 = new Zh21();
            // Miss counts as they stand after the last draw.
            z7.Qs = "当前遗漏";
            TextBlockTValue dq7 = new TextBlockTValue();
            dq7.SetText(string.Join<int>(",", db));
            dq7.SetTjForegroud();
            z7.N10Fb = dq7;

            TextBlockTValue dx7 = new TextBlockTValue();
            dx7.SetText(string.Join<int>(",", ds));
            dx7.SetTjForegroud();
            z7.QJDX = dx7;

            TextBlockTValue ds7 = new TextBlockTValue();
            ds7.SetText(string.Join<int>(",", bw));
            ds7.SetTjForegroud();
            z7.QJDS = ds7;

            TextBlockTValue zh7 = new TextBlockTValue();
            zh7.SetText(string.Join<int>(",", da));
            zh7.SetTjForegroud();
            z7.QJZH = zh7;

            TextBlockTValue sy7 = new TextBlockTValue();
            sy7.SetText(string.Join<int>(",", fa));
            sy7.SetTjForegroud();
          z7.QJ012 = sy7;

            zh12list.Add(z7);




            //当前连续
            Zh21 z8 = new Zh21();
            // Streak lengths as they stand after the last draw.
            z8.Qs = "当前连续";
            TextBlockTValue dq8 = new TextBlockTValue();
            dq8.SetText(string.Join<int>(",", dd));
            dq8.SetTjForegroud();
            z8.N10Fb = dq8;

            TextBlockTValue dx8 = new TextBlockTValue();
            dx8.SetText(string.Join<int>(",", dy));
            dx8.SetTjForegroud();
            z8.QJDX = dx8;

            TextBlockTValue ds8 = new TextBlockTValue();
            ds8.SetText(string.Join<int>(",", cx));
            ds8.SetTjForegroud();
            z8.QJDS = ds8;

            TextBlockTValue zh8 = new TextBlockTValue();
            zh8.SetText(string.Join<int>(",", fk));
            zh8.SetTjForegroud();
            z8.QJZH = zh8;

            TextBlockTValue sy8 = new TextBlockTValue();
            sy8.SetText(string.Join<int>(",", id));
            sy8.SetTjForegroud();
            z8.QJ012 = sy8;

            zh12list.Add(z8);

        }

        

        /// <summary>
        /// 初始化时候用
        /// </summary>
        private async void ddfunction1()
        {
            // On the first call, before the header text block has been found, this waits 50 ms so
            // the newly bound grid can build its header. Later calls run without delay.
            int yanc = 0;
            if (this.t9 == null)
            {
                yanc = 50;
            }
            Task slowTask2 = Task.Delay(yanc);
            await slowTask2;
            this.ddfunction();
            // zh12list always ends with seven appended rows, so the last index is valid. Scrolling
            // there brings the newest draws and the summaries into view.
            this.gridList.ScrollIntoView(this.gridList.Items[this.gridList.Items.Count-1]);//滚动到底部
            this.UpdateLayout();
        }

        public void ddfunction()
        {

            // The header lookup runs only until the text block is found; after that the cached one
            // is reused.
            if (this.t9 == null)
            {
                // First finds the header of column headxscolun, then the TextBlockTJ10 named
                // Text_tj inside it.
                DataGridColumnHeader dc = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun);
                if (dc != null)
                {
                    this.t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ10>(dc, "Text_tj");

                }
            }

            //添加一个 画布
            if (this.t9 != null)
            {
                // The adorner layer above the header text block. Its margin and width are set so
                // the drawing spans the grid.
                AdornerLayer p = AdornerLayer.GetAdornerLayer(this.t9);//获得p画布
                p.Margin = new Thickness(26, 0, 15, 0);
                p.Width = this.gridList.ActualWidth;

                // The old adorner is removed first, so only one trend line is ever on the layer.
                if (this.tex2 != null && p != null)
                {
                    p.Remove(this.tex2);
                    this.tex2 = null;
                }

                if (this.tex2 == null && p != null)
                {

                    // Built over t9 from the current xlist; it also receives the grid and its
                    // layer.
                    this.tex2 = new TexAdorner(this.t9, this.xlist, 10);
                    this.tex2.gridd = this.gridList;
                    this.tex2.Andor = p;
                    p.Add(this.tex2);

                    if (tex2 != null && datagridscrool > 0)
                    {
                        // Restores the last offset. datagridscrool is rows minus offset, so with
                        // 120 rows and offset 100 it is 20, and ssc comes back as 100. If the row
                        // count has changed since, the result shifts by the difference.
                        double ssc = zh12list.Count - datagridscrool;
                        this.tex2.setsroll(ssc);
                    }
                }

            }

        }


        /// <summary>行标序号</summary>
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // One-based row number, also given to the blank and summary rows.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // The offset goes straight to the adorner so the line follows the rows. It is also
            // stored as rows minus offset for ddfunction to restore later.
            double sc = e.VerticalOffset;

            datagridscrool = zh12list.Count - sc;

            if (this.tex2 != null)
                this.tex2.setsroll(sc);

        }

    }
}
