/*
 * Builds the rows of a draw-analysis grid and draws a chart overlay on top of it. load_data
 * fetches the draw history on a worker thread, and main_jishu walks it in one pass, keeping miss
 * and streak counters for each category. For each draw it appends one Zh21 row, then a blank row
 * and six summary rows, and the page binds that list to gridList. ddfunction1 and ddfunction then
 * find a TextBlockTJ10 inside a column header and attach a TexAdorner to it, fed with xlist, which
 * holds one hit index per draw. gridList_ScrollChanged keeps the adorner in line with the grid's
 * vertical offset, and the remembered distance from the end lets a rebuilt adorner return to the
 * same place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using pk10UI.Controls;
using System.Threading.Tasks;
using PK10.Main.Util;
using PK10.Main.enty;

namespace PK10.Main.page
{
    /// <summary>
    /// Interaction logic for Page_zh21.xaml
    /// </summary>
    public partial class Page_zh21 : Page
    {
        
        /// <summary>
        /// Rows bound to gridList. main_jishu only appends to it and fills it before binding. Its
        /// Count (draws plus seven fixed rows) is used to convert scroll offsets.
        /// </summary>
        List<Zh21> zh12list = new List<Zh21>();

        /// <summary>
        /// Parameters of the last load. They start at -1 so the first load_data call always differs
        /// and fetches data.
        /// </summary>
        int Yanchi_qs = -1;
        int Tongji_qs = -1;
        int Is_showkj = -1;

      public  Page_zh21()
        {
            InitializeComponent();
            // Numbers each row as it is generated; see DataGridSoftware_LoadingRow.
            gridList.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
           
        }

      /// <summary>
      /// Does nothing when the delay count, statistics count and show-draw flag all match the last
      /// call. If only Is_showkj changed and rows already exist, it just toggles column 1, because
      /// the rows do not depend on that flag.
      /// </summary>
      public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {

            
            //开始执行
            if (!(Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in)  || !(Is_showkj == Is_showkj_in) )
            {
               //只有显示开奖号码 刷新的
                if (!(Is_showkj == Is_showkj_in))
                {
                    Is_showkj= Is_showkj_in;
                    if (Is_showkj == 1)
                    {
                        gridList.Columns[1].Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        gridList.Columns[1].Visibility = System.Windows.Visibility.Collapsed;
                        // headxscolun is the column index that ddfunction passes to
                        // GetColumnHeaderFromColumnint. It is lowered when column 1 collapses, but
                        // it is only read while t9 is still unset.
                        headxscolun--;
                    }
                    //已经有数据 所以 不存在
                    if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in)
                    {
                        return;
                    }

                }
                

                Yanchi_qs = Yanchi_qs_in;
                Tongji_qs = Tongji_qs_in;
               
                // The query runs on a pool thread so the page stays responsive. After the await,
                // execution continues on the UI context, which the statistics, the ItemsSource and
                // adorner work below need.
                var slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(1, 1, Yanchi_qs, Tongji_qs));
                await slowTask;
                var result = slowTask.Result;
                // main_jishu only appends, so it gets a new list; the bound one is left untouched.
                zh12list = new List<Zh21>();
                main_jishu(result);



                try
                {
                    // Assigning the same list instance again would leave the dependency property
                    // unchanged and not refresh the grid, so the source is first swapped for an
                    // empty list.
                    gridList.ItemsSource = new List<Zh21>();
                    gridList.ItemsSource = zh12list;
                    ddfunction1();
                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// For each category and each draw, a hit resets the current miss and raises the current
        /// streak, and a miss does the opposite. Whenever one counter resets, its value is first
        /// folded into a running maximum. Each display row shows a marker for the hit category and
        /// the miss count for every other category. After the loop the same arrays feed the summary
        /// rows, in a fixed order.
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result)
        {
            //遗漏
            int[] i0 = new int[10];
            // Per number 1..10 (index = number - 1): i0 is the maximum miss, i1 the current miss,
            // nn the display row, nn1 the current streak, i2 the hit count and cj the maximum
            // streak.
            int[] i1 = new int[10];

            int[] nn = new int[10];
            int[] nn1 = new int[10];

            int[] i2 = new int[10];

            int[] cj = new int[10];

            // Big/small: i4 is the current miss, i5 the current streak, i7 the maximum miss, i9
            // the maximum streak, dc the hit count and i6 the display. Only indexes 0 (小) and 1
            // (大) are ever written in these ten-slot arrays, so the other slots stay 0 in the
            // joined text.
            int[] i4 = new int[10];
            int[] i5 = new int[10];

            int[] dc = new int[10];

            int[] i6 = new int[10];
            int[] i7 = new int[10];

            int[] bn = new int[9];
            // Odd/even: i8 is the current miss, bn1 the current streak, ee the maximum miss, jb
            // the maximum streak, bn the hit count and i10 the display. Again only indexes 0 and 1
            // change.
            int[] bn1 = new int[10];

            int[] i8 = new int[9];
            int[] i9 = new int[10];

            int[] jb = new int[9];
            int[] ee = new int[9];

            int[] i10 = new int[9];
            // Prime/composite uses i12, i13, i14, qj1, i15 and i11 in those same roles. Route
            // 0/1/2 uses i16, i17, fj1, i19, i18 and dx.
            int[] i11 = new int[3];

            int[] i12 = new int[3];
            int[] i13 = new int[3];

            int[] qj1 = new int[3];

            int[] i14 = new int[3];
            int[] i15 = new int[3];

            int[] dx = new int[3];

            int[] i16 = new int[3];
            int[] i17 = new int[3];

            int[] fj1 = new int[3];

            int[] i18 = new int[3];
            int[] i19 = new int[3];
            // One slot per draw. n advances once per matched number, so when each Zjhm holds one
            // number in 1..10, xlist[k] is draw k's number minus one. This is the series the
            // TexAdorner draws.
            xlist = new int[result.Count];
            string[] xiao = new string[] { "小", "大" };
            string[] danshuang = new string[] { "单", "双" };
            string[] zh = new string[] { "质", "合" };

            int[] y = new int[] { 0, 1, 2 };
            // Membership is tested by searching for "n," in this string, so "10" never matches. 1
            // is in the list, so it counts as 质.
            String nn2 = "1,2,3,5,7,";
            int n = 0;
            // Every "current" value comes from the last item of result, so the list's order
            // decides what counts as latest.
            foreach (var item in result)
            {
                Zh21 zh21 = new Zh21();
                zh21.Qs = item.Qh;
                zh21.Kjsj = ProcessZh.Formatstrout(item.Zjhm);
                TextBlockTValue t0 = new TextBlockTValue();
                TextBlockTValue t1 = new TextBlockTValue();
                TextBlockTValue t2 = new TextBlockTValue();
                TextBlockTValue t3 = new TextBlockTValue();
                TextBlockTValue t4 = new TextBlockTValue();
                // int.Parse below throws on any part that is not an integer.
                string[] str = item.Zjhm.Split(',');
                List<string> list_dc = new List<string>();


                // Example: Zjhm "7" after 7 missed three draws in a row. For i = 7, the miss of 3
                // is folded into i0[6], i1[6] becomes 0, nn[6] becomes 7 and nn1[6] becomes 1. For
                // an absent number such as 4, i1[3] rises by 1 and nn[3] shows that new miss
                // count.
                for (int i = 1; i <= 10; i++)
                {
                    bool _is = false;
                    foreach (string s in str)
                    {
                        if (int.Parse(s) == i)
                        {

                            //最大遗漏
                            if (i1[i - 1] > i0[i - 1]) i0[i - 1] = i1[i - 1];
                            nn1[i - 1]++;
                            xlist[n] = i - 1;
                            n++;
                            i1[i - 1] = 0;
                            // A hit cell shows the number itself, and list_dc records which index
                            // to highlight.
                            nn[i-1] =  i;
                            list_dc.Add((i - 1) + ",#dc0f0f,White");
                            //出现次数
                            i2[i - 1]++;
                            _is = true;
                        }
                        else
                        {

                        }
                    }
                    if (!_is)
                    {
                        i1[i - 1]++;

                        nn[i-1] = i1[i - 1];

                        //最大连续次数
                        if (nn1[i - 1] > cj[i - 1]) cj[i - 1] = nn1[i - 1];
                        nn1[i - 1] = 0;

                    }
                }



                // t0 gets the ten values, then one checkedText call per hit with a string of the
                // form "index,#colour,White".
                t0.SetText(string.Join<int>(",", nn));
                foreach (string ss in list_dc)
                {
                    t0.checkedText(ss);
                }
                zh21.N10Fb = t0;

                //一、大小
                string nd = "小";
                // Only the first part of the draw is classified: above 5 is 大, so 1–5 are 小 and
                // 6–10 are 大.
                if (int.Parse(str[0]) > 5) nd = "大";
                string tt = "";
                for (int j = 0; j < xiao.Length; j++)
                {
                    if (xiao[j] == nd)
                    {
                        //数据

                        //最大遗漏
                        if (i4[j] > i7[j]) i7[j] = i4[j];

                        i5[j]++;
                        i4[j] = 0;

                        dc[j]++;
                        if (nd == "小")
                        {
                            tt = (j) + ",#dc0f0f,White";

                            // The sentinels -1001 and -1002 cannot clash with a miss count, which
                            // is never negative, and are replaced by labels after the Join.
                            // Example: 小 hits while 大 had missed two draws, so i4[1] becomes 3 and
                            // the text is "小,3,0,0,0,0,0,0,0,0".
                            i6[j] = -1001;
                        }
                        if (nd == "大")
                        {
                            tt = (j) + ",#1bbb0b,White";
                            i6[j] = -1002;
                        }
                    }
                    else
                    {

                        //数据
                        i4[j]++;
                        i6[j] = i4[j];
                        //最大连续
                        if (i5[j] > i9[j]) i9[j] = i5[j];
                        i5[j] = 0;
                    }
                }
                string aa16 = string.Join<int>(",", i6);
                aa16 = aa16.Replace("-1001", "小");
                aa16 = aa16.Replace("-1002", "大");
                t1.SetText(aa16);
                t1.checkedText(tt);
                zh21.QJDX = t1;

                //二、单双
                nd = "单";
                // Even values are 双 and odd values are 单, with the same sentinel scheme as
                // big/small.
                if (int.Parse(str[0]) % 2 == 0) nd = "双";
                tt = "";
                for (int j = 0; j < danshuang.Length; j++)
                {
                    if (danshuang[j] == nd)
                    {
                        //最大遗漏
                        if (i8[j] > ee[j]) ee[j] = i8[j];
                        bn1[j]++;
                        i8[j] = 0;

                        bn[j]++;
                        if (nd == "单")
                        {
                            tt = (j) + ",#dc0f0f,White";

                            i10[j] = -1001;
                        }
                        if (nd == "双")
                        {
                            tt = (j) + ",#1bbb0b,White";
                            i10[j] = -1002;
                        }
                    }
                    else
                    {

                        //数据
                        i8[j]++;
                        i10[j] = i8[j];
                        //最大连续
                        if (bn1[j] > jb[j]) jb[j] = bn1[j];
                        bn1[j] = 0;
                    }
                }
                aa16 = string.Join<int>(",", i10);
                aa16 = aa16.Replace("-1001", "单");
                aa16 = aa16.Replace("-1002", "双");
                t2.SetText(aa16);
                t2.checkedText(tt);
                zh21.QJDS = t2;

                //3 质合
                nd = "合";
                // The trailing comma makes "1," match only the whole token 1, never a prefix of
                // 10.
                if (nn2.IndexOf(str[0] + ",") >= 0) nd = "质";
                tt = "";
                for (int j = 0; j < zh.Length; j++)
                {
                    if (zh[j] == nd)
                    {
                        //最大遗漏
                        if (i12[j] > i14[j]) i14[j] = i12[j];
                        i13[j]++;
                        i12[j] = 0;

                        i15[j]++;
                        if (nd == "质")
                        {
                            tt = (j) + ",#dc0f0f,White";

                            i11[j] = -1001;
                        }
                        if (nd == "合")
                        {
                            tt = (j) + ",#1bbb0b,White";
                            i11[j] = -1002;
                        }
                    }
                    else
                    {

                        //数据
                        i12[j]++;
                        i11[j] = i12[j];
                        //最大连续
                        if (i13[j] > qj1[j]) qj1[j] = i13[j];
                        i13[j] = 0;
                    }
                }
                aa16 = string.Join<int>(",", i11);
                aa16 = aa16.Replace("-1001", "质");
                aa16 = aa16.Replace("-1002", "合");
                t3.SetText(aa16);
                t3.checkedText(tt);
                zh21.QJZH = t3;

                //4、012路
                int nd2 = int.Parse(str[0]) % 3;
                tt ="";
                for (int j = 0; j < y.Length; j++)
                {
                    if (y[j] == nd2)
                    {
                        //最大遗漏
                        if (i16[j] > fj1[j]) fj1[j] = i16[j];
                        i17[j]++;
                        i16[j] = 0;

                        //数据
                        dx[j] = j;
                        i18[j]++;
                        if (nd2 == 0)
                        {
                            tt = (j) + ",#dc0f0f,White";
                        }
                        if (nd2 == 1)
                        {
                            tt = (j) + ",#1bbb0b,White";
                        }
                        // Route 0 is red, 1 green and 2 blue. The j == 2 test only runs inside the
                        // hit branch, so it fires only when nd2 is 2.
                        if (j==2)
                        tt = (j) + ",#1139a4,White";
                    }
                    else
                    {

                        //数据

                        i16[j]++;
                        dx[j] = i16[j];
                        //最大连续
                        if (i17[j] > i19[j]) i19[j] = i17[j];
                        i17[j] = 0;
                    }
                }
                aa16 = string.Join<int>(",", dx);
                t4.SetText(aa16);
                t4.checkedText(tt);
                zh21.QJ012 = t4;

                // Remainders 4 to 9 are stored as plain text, with no miss or streak tracking.
                zh21.QJC4 = "" + int.Parse(str[0]) % 4;
                zh21.QJC5 = "" + int.Parse(str[0]) % 5;
                zh21.QJC6 = "" + int.Parse(str[0]) % 6;
                zh21.QJC7 = "" + int.Parse(str[0]) % 7;
                zh21.QJC8 = "" + int.Parse(str[0]) % 8;
                zh21.QJC9 = "" + int.Parse(str[0]) % 9;

                zh12list.Add(zh21);

            }
            //当前
            Zh21 zh21_c = new Zh21();
            // An empty row that separates the draw rows from the summary rows.
            zh12list.Add(zh21_c);

            //出现次数
            Zh21 zh21_cycs = new Zh21();
            zh21_cycs.Qs = "出现次数";
            TextBlockTValue t0_cycs = new TextBlockTValue();
            //总期数
            int num = result.Count;
            t0_cycs.SetText(string.Join<int>(",", i2));
            t0_cycs.SetTjForegroud();
            zh21_cycs.N10Fb = t0_cycs;
            TextBlockTValue t1_cycs = new TextBlockTValue();
            t1_cycs.SetText(string.Join<int>(",", dc));
            t1_cycs.SetTjForegroud();
            zh21_cycs.QJDX = t1_cycs;

            TextBlockTValue t2_cycs = new TextBlockTValue();
            t2_cycs.SetText(string.Join<int>(",", bn));
            t2_cycs.SetTjForegroud();
            zh21_cycs.QJDS = t2_cycs;

            TextBlockTValue t3_cycs = new TextBlockTValue();
            t3_cycs.SetText(string.Join<int>(",", i15));
            t3_cycs.SetTjForegroud();
            zh21_cycs.QJZH = t3_cycs;

            TextBlockTValue t4_cycs = new TextBlockTValue();
            t4_cycs.SetText(string.Join<int>(",", i18));
            t4_cycs.SetTjForegroud();
            zh21_cycs.QJ012 = t4_cycs;

            zh12list.Add(zh21_cycs);

            //平均遗漏
            Zh21 zh21_tj = new Zh21();
            zh21_tj.Qs = "平均遗漏";
            TextBlockTValue t0_tj = new TextBlockTValue();
            int[] a = TjfxUtil.Pjyl_Util(i2, num);

            t0_tj.SetText(string.Join<int>(",", a));
            t0_tj.SetTjForegroud();
            zh21_tj.N10Fb = t0_tj;
            TextBlockTValue t1_tj = new TextBlockTValue();
            a = TjfxUtil.Pjyl_Util(dc, num);

            t1_tj.SetText(string.Join<int>(",", a));
            t1_tj.SetTjForegroud();
            zh21_tj.QJDX = t1_tj;

            TextBlockTValue t2_tj = new TextBlockTValue();
            a = TjfxUtil.Pjyl_Util(bn, num);

            t2_tj.SetText(string.Join<int>(",",a));
            t2_tj.SetTjForegroud();
            zh21_tj.QJDS = t2_tj;

            TextBlockTValue t3_tj = new TextBlockTValue();
            a = TjfxUtil.Pjyl_Util(i15, num);
            t3_tj.SetText(string.Join<int>(",", a));
            t3_tj.SetTjForegroud();
            zh21_tj.QJZH = t3_tj;

            TextBlockTValue t4_tj = new TextBlockTValue();
            a = TjfxUtil.Pjyl_Util(i18, num);

            t4_tj.SetText(string.Join<int>(",",a));
            t4_tj.SetTjForegroud();
            zh21_tj.QJ012 = t4_tj;

            zh12list.Add(zh21_tj);


            //最大遗漏
            Zh21 zh21_zd = new Zh21();
            zh21_zd.Qs = "最大遗漏";
            // Maximum misses are only updated on a hit, so a miss still running at the last draw
            // is folded in here. Example: a number missing for the last 12 draws, with an earlier
            // maximum of 9, shows 12.
            for (int i = 0; i < i0.Length; i++)
            {
                // 当前遗漏 大于 最大遗漏
                if (i0[i] < i1[i]) i0[i] = i1[i];
            }
            TextBlockTValue t0_zd = new TextBlockTValue();
            t0_zd.SetText(string.Join<int>(",", i0));
            t0_zd.SetTjForegroud();
            zh21_zd.N10Fb = t0_zd;
            for (int i = 0; i < i7.Length; i++)
            {
                // 当前遗漏 大于 最大遗漏
                if (i7[i] < i4[i]) i7[i] = i4[i];
            }
            TextBlockTValue t1_zd = new TextBlockTValue();

            t1_zd.SetText(string.Join<int>(",", i7));
            t1_zd.SetTjForegroud();
            zh21_zd.QJDX = t1_zd;

            for (int i = 0; i < ee.Length; i++)
            {
                // 当前遗漏 大于 最大遗漏
                if (ee[i] < i8[i]) ee[i] = i8[i];
            }
            TextBlockTValue t2_zd = new TextBlockTValue();
            t2_zd.SetText(string.Join<int>(",", ee));
            t2_zd.SetTjForegroud();
            zh21_zd.QJDS = t2_zd;

            for (int i = 0; i < i14.Length; i++)
            {
                // 当前遗漏 大于 最大遗漏
                if (i14[i] < i12[i]) i14[i] = i12[i];
            }

            TextBlockTValue t3_zd = new TextBlockTValue();
            t3_zd.SetText(string.Join<int>(",", i14));
            t3_zd.SetTjForegroud();
            zh21_zd.QJZH = t3_zd;
            for (int i = 0; i < fj1.Length; i++)
            {
                // 当前遗漏 大于 最大遗漏
                if (fj1[i] < i16[i]) fj1[i] = i16[i];
            }
            TextBlockTValue t4_zd = new TextBlockTValue();
            t4_zd.SetText(string.Join<int>(",", fj1));
            t4_zd.SetTjForegroud();
            zh21_zd.QJ012 = t4_zd;


            zh12list.Add(zh21_zd);


            //最大连续
            Zh21 zh21_zdlx = new Zh21();
            // Maximum streaks are only updated on a miss, so a streak still running at the last
            // draw is folded in here, as for 最大遗漏.
            zh21_zdlx.Qs = "最大连续";
            for (int i = 0; i < cj.Length; i++)
            {
                if (cj[i] < nn1[i]) cj[i] = nn1[i];
            }
            for (int i = 0; i < i9.Length; i++)
            {
                if (i9[i] < i5[i]) i9[i] = i5[i];
            }
            for (int i = 0; i < jb.Length; i++)
            {
                if (jb[i] < bn1[i]) jb[i] = bn1[i];
            }
            for (int i = 0; i < qj1.Length; i++)
            {
                if (qj1[i] < i13[i]) qj1[i] = i13[i];
            }
            for (int i = 0; i < i19.Length; i++)
            {
                if (i19[i] < i17[i]) i19[i] = i17[i];
            }
            TextBlockTValue t0_zdlx = new TextBlockTValue();
            t0_zdlx.SetText(string.Join<int>(",", cj));
            t0_zdlx.SetTjForegroud();
            zh21_zdlx.N10Fb = t0_zdlx;
            TextBlockTValue t1_zdlx = new TextBlockTValue();
            t1_zdlx.SetText(string.Join<int>(",", i9));
            t1_zdlx.SetTjForegroud();
            zh21_zdlx.QJDX = t1_zdlx;

            TextBlockTValue t2_zdlx = new TextBlockTValue();
            t2_zdlx.SetText(string.Join<int>(",", jb));
            t2_zdlx.SetTjForegroud();
            zh21_zdlx.QJDS = t2_zdlx;

            TextBlockTValue t3_zdlx = new TextBlockTValue();
            t3_zdlx.SetText(string.Join<int>(",", qj1));
            t3_zdlx.SetTjForegroud();
            zh21_zdlx.QJZH = t3_zdlx;

            TextBlockTValue t4_zdlx = new TextBlockTValue();
            t4_zdlx.SetText(string.Join<int>(",", i19));
            t4_zdlx.SetTjForegroud();
            zh21_zdlx.QJ012 = t4_zdlx;

            zh12list.Add(zh21_zdlx);


            //当前遗漏
            Zh21 zh21_dqyl = new Zh21();
            // Current miss counts as they stand after the last draw.
            zh21_dqyl.Qs = "当前遗漏";
            TextBlockTValue t0_dqyl = new TextBlockTValue();
            t0_dqyl.SetText(string.Join<int>(",", i1));
            t0_dqyl.SetTjForegroud();
            zh21_dqyl.N10Fb = t0_dqyl;
            TextBlockTValue t1_dqyl = new TextBlockTValue();
            t1_dqyl.SetText(string.Join<int>(",",i4));
            t1_dqyl.SetTjForegroud();
            zh21_dqyl.QJDX = t1_dqyl;

            TextBlockTValue t2_dqyl = new TextBlockTValue();
            t2_dqyl.SetText(string.Join<int>(",", i8));
            t2_dqyl.SetTjForegroud();
            zh21_dqyl.QJDS = t2_dqyl;

            TextBlockTValue t3_dqyl = new TextBlockTValue();
            t3_dqyl.SetText(string.Join<int>(",", i12));
            t3_dqyl.SetTjForegroud();
            zh21_dqyl.QJZH = t3_dqyl;

            TextBlockTValue t4_dqyl = new TextBlockTValue();
            t4_dqyl.SetText(string.Join<int>(",", i16));
            t4_dqyl.SetTjForegroud();
            zh21_dqyl.QJ012 = t4_dqyl;

            zh12list.Add(zh21_dqyl);


            //当前连续
            Zh21 zh21_dqlx = new Zh21();
            // Current streak lengths as they stand after the last draw.
            zh21_dqlx.Qs = "当前连续";
            TextBlockTValue t0_dqlx = new TextBlockTValue();
            t0_dqlx.SetText(string.Join<int>(",", nn1));
            t0_dqlx.SetTjForegroud();
            zh21_dqlx.N10Fb = t0_dqlx;
            TextBlockTValue t1_dqlx = new TextBlockTValue();
            t1_dqlx.SetText(string.Join<int>(",", i5));
            t1_dqlx.SetTjForegroud();
            zh21_dqlx.QJDX = t1_dqlx;

            TextBlockTValue t2_dqlx = new TextBlockTValue();
            t2_dqlx.SetText(string.Join<int>(",", bn1));
            t2_dqlx.SetTjForegroud();
            zh21_dqlx.QJDS = t2_dqlx;

            TextBlockTValue t3_dqlx = new TextBlockTValue();
            t3_dqlx.SetText(string.Join<int>(",", i13));
            t3_dqlx.SetTjForegroud();
            zh21_dqlx.QJZH = t3_dqlx;

            TextBlockTValue t4_dqlx = new TextBlockTValue();
            t4_dqlx.SetText(string.Join<int>(",", i17));
            t4_dqlx.SetTjForegroud();
            zh21_dqlx.QJ012 = t4_dqlx;

            zh12list.Add(zh21_dqlx);
        }

        /// <summary>
        /// The header TextBlockTJ10 that carries the adorner. Once found it is kept, and the header
        /// is never searched again.
        /// </summary>
        TextBlockTJ10 t9;

        /// <summary>
        /// On the first run, while t9 is still unset, it waits 50 ms so the newly bound grid can
        /// build its header visuals before ddfunction looks for them.
        /// </summary>
        private async void ddfunction1()
        {
            int yanc = 0;
            if (t9 == null) yanc = 50;
            var slowTask1 = Task.Delay(yanc);
            await slowTask1;

            
            ddfunction();
            // Items is never empty here, because main_jishu always appends seven rows. Scrolling
            // to the last item brings the summary rows into view.
            gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
            this.UpdateLayout();
        }

        int headxscolun = 3;
        TexAdorner tex2;
        int[] xlist;
        /// <summary>
        /// Finds the header text block once, then replaces any existing TexAdorner with a new one
        /// built from the current xlist, so only one overlay is ever attached.
        /// </summary>
        public void ddfunction()
        {

            if (t9 == null)
            {
                DataGridColumnHeader t10 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun);
                if (t10 != null)
                { t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ10>(t10, "Text_tj"); }
            }


            if (t9 != null)
            {
                AdornerLayer layer = AdornerLayer.GetAdornerLayer(t9);
                // The layer is stretched to the grid's current width, with a 26 left and 15 right
                // margin, and this is redone on each rebuild.
                layer.Margin = new Thickness(26, 0, 15, 0);
                layer.Width = gridList.ActualWidth;

                if (tex2 != null && layer != null)
                {
                    // The old adorner is removed before the new one is added; otherwise the
                    // overlays would stack.
                    layer.Remove(tex2);
                    tex2 = null;
                }
                if (tex2 == null && layer != null)
                {
                    tex2 = new TexAdorner(t9, xlist, 10 );
                    tex2.gridd = gridList;
                    tex2.Andor = layer;
                    layer.Add(tex2);
                    if (tex2 != null)
                    {
                        // Restores the previous scroll position, measured from the end. Example:
                        // 57 rows at offset 20 store 37, and a rebuild with 57 rows passes 20
                        // again. With 60 rows it passes 23, keeping the same distance from the
                        // bottom.
                        if (datagridscrool >0)
                        {
                            double _tt = zh12list.Count - datagridscrool;
                            tex2.setsroll(_tt);
                        }
                        
                    }

                }
            }
        }

        /// <summary>
        /// Row headers show 1-based positions, counting the summary rows too.
        /// </summary>
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// Row count minus the last vertical offset. 0 means no scroll has been seen yet, so
        /// ddfunction skips restoring.
        /// </summary>
        double datagridscrool = 0;
        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // The raw vertical offset is passed straight to the adorner, so the chart moves
            // together with the rows.
            double gdgj = e.VerticalOffset;
            datagridscrool = zh12list.Count - gdgj;
            if (tex2 != null)
                tex2.setsroll(gdgj);
        }
    }

    /// <summary>
    /// One grid row: Qs is the draw number or a summary label, and Kjsj is the formatted draw. The
    /// TextBlockTValue cells hold comma-joined values with highlights, and QJC4 to QJC9 hold
    /// remainders by 4 to 9.
    /// </summary>
    public class Zh21
    {
        public string  Qs { get; set; }
        public string Kjsj { get; set; }
        public TextBlockTValue N10Fb { get; set; }
        public TextBlockTValue QJDX { get; set; }
        public TextBlockTValue QJDS { get; set; }
        public TextBlockTValue QJZH { get; set; }
        public TextBlockTValue QJ012 { get; set; }
        public string QJC4 { get; set; }
        public string QJC5 { get; set; }
        public string QJC6 { get; set; }
        public string QJC7 { get; set; }
        public string QJC8 { get; set; }
        public string QJC9 { get; set; }
    }
}
