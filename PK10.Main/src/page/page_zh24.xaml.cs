/*
 * Builds a statistics grid over past draws. load_data fetches the history on a background task,
 * runs main_jishu, then binds the rows and calls ddfunction1, which scrolls to the bottom and
 * attaches a chart adorner. main_jishu walks the draws in the order returned and keeps running gap
 * and streak counters in local arrays. It emits one Zh21 row per draw, then a blank row and six
 * summary rows. The fields Yanchi_qs, Tongji_qs and Is_showkj remember the last request, so
 * repeated calls with the same arguments do nothing, and datagridscrool, kept by the scroll
 * handler, lets a rebuilt adorner resume at the previous scroll position.
 */
using PK10.Main.enty;
using PK10.Main.Util;
using pk10UI.Controls;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace PK10.Main.page
{
    /// <summary>
    /// Page_zh24.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh24 : Page
    {
        /// <summary>
        /// Rows bound to the grid: one per draw, then a blank separator and the summary rows. A
        /// fresh list is built on every reload.
        /// </summary>
        List<Zh21> zh12list = new List<Zh21>();
        /// <summary>
        /// Last requested parameters. The -1 start value differs from any real request, so the
        /// first load_data call always loads.
        /// </summary>
        int Yanchi_qs = -1;
        int Tongji_qs = -1;
        int Is_showkj = -1;
        /// <summary>
        /// Header text element found inside the column header at headxscolun. It is located once,
        /// cached, and anchors the chart adorner.
        /// </summary>
        TextBlockTJ10 t9;
        /// <summary>
        /// Current chart adorner; ddfunction removes and rebuilds it on every call.
        /// </summary>
        TexAdorner tex2;
        /// <summary>
        /// Zero-based number indexes collected by main_jishu in draw order and handed to TexAdorner
        /// for the chart.
        /// </summary>
        int[] xlist;
        /// <summary>
        /// Row count minus the last vertical offset, i.e. the distance from the end of the list. It
        /// lets a new adorner restore the scroll position after a reload.
        /// </summary>
        double datagridscrool = 0;
        /// <summary>
        /// Column index whose header hosts the chart; it is lowered by one whenever column 1 is
        /// collapsed.
        /// </summary>
        int headxscolun=3;
        public Page_zh24()
        {
            InitializeComponent();
            this.gridList.LoadingRow +=
                    new EventHandler<DataGridRowEventArgs>(this.DataGridSoftware_LoadingRow);
        }
        /// <summary>
        /// Reloads only when a parameter differs from the previous call. A change of Is_showkj
        /// alone just toggles column 1, and returns early if rows already exist. Otherwise the
        /// fetch runs on a thread-pool task; the await resumes on the UI thread before the grid is
        /// touched.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in,int Is_showkj_in,int Is_showkjfb_in)
        {
            if (this.Yanchi_qs != Yanchi_qs_in || this.Tongji_qs != Tongji_qs_in|| this.Is_showkj != Is_showkj_in)
            {
                if (this.Is_showkj != Is_showkj_in)
                {
                    this.Is_showkj = Is_showkj_in;
                    //修改显示第二列
                    if (this.Is_showkj == 1)
                    {
                        this.gridList.Columns[1].Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.gridList.Columns[1].Visibility = Visibility.Collapsed;
                        headxscolun -= 1;
                    }
                    // Only the visibility changed and the existing rows are still valid, so
                    // nothing is refetched. On the first call the list is empty, so execution
                    // continues into the load.
                    if (this.zh12list.Count > 0 && this.Yanchi_qs == Yanchi_qs_in && this.Tongji_qs == Tongji_qs_in) return;
                }
                this.Yanchi_qs = Yanchi_qs_in;
                this.Tongji_qs = Tongji_qs_in;

                // The lambda reads the Yanchi_qs and Tongji_qs fields, which is why they are
                // assigned just above before the task starts.
                Task<List<Pk10_Enty>> slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(4, 4, Yanchi_qs, Tongji_qs));
                await slowTask;
                List<Pk10_Enty> result = slowTask.Result;

                // main_jishu writes into a fresh zh12list and xlist on the UI thread, so rows from
                // the previous parameters never mix with new ones and the bound list stays untouched.
                this.zh12list = new List<Zh21>();
                main_jishu(result);
                try
                {
                    // Switching to an empty list first forces the grid to rebuild its rows.
                    this.gridList.ItemsSource = new List<Zh21>();
                    this.gridList.ItemsSource = zh12list;
                    ddfunction1();
                }
                catch (Exception e)
                {

                }
            }
        }

        /// <summary>
        /// Every grouping uses the same counter scheme. The gap array holds draws since the last
        /// hit, and the out array keeps the largest gap closed by a hit. The count array holds the
        /// current run of hits, out2 keeps the longest run ended by a miss, and in totals the hits.
        /// A display array holds, per cell, either the current gap or a marker for the cell hit in
        /// this draw.
        /// </summary>
        void main_jishu(List<Pk10_Enty> result)
        {
            int[] fb_in = new int[10];
            int[] fb_lxcs = new int[10];
            int[] fb_out = new int[10];
            int[] fb_count = new int[10];
           
            int[] fb_crystr_in = new int[10];
            int[] fb_crystr_out = new int[10];

            //大小奇偶单双
            int[] qj_dx = new int[10];
            int[] qj_dx_in = new int[10];
            int[] qj_dx_out = new int[10];
            int[] qj_dx_out2 = new int[10];
            int[] qj_dx_count = new int[10];
            int[] qj_dx_dqlx = new int[9];

            int[] qj_ds_dqlx = new int[9];
            int[] qj_ds_count = new int[10];
            int[] qj_ds_out2 = new int[9];
            int[] qj_ds_out = new int[9];
            int[] qj_ds_in = new int[9];
            int[] qj_ds = new int[10];

            //质合
            int[] qj_zh = new int[3];
            int[] qj_zh_in = new int[3];
            int[] qj_zh_out = new int[3];
            int[] qj_zh_count = new int[3];
            int[] qj_zh_out2 = new int[3];
            int[] qj_zh_dqlx = new int[3];

            int[] qj_012 = new int[3];
            int[] qj_012_in = new int[3];
            int[] qj_012_out = new int[3];
            int[] qj_012_count = new int[3];
            int[] qj_012_out2 = new int[3];
            int[] qj_012_dqlx = new int[3];
            xlist = new int[result.Count];
            string[] names_dx = new string[] { "小", "大" };
            string[] names_ds = new string[] {"单", "双" };

            string[] names = new string[] { "质", "合" };
            int[] names_012 = new int[] { 0,1,2};
            string names_zh = "1,2,3,5,7,";
            int xlistnum = 0;
            foreach (var en in result)
            {
                Zh21 zh21 = new Zh21();
                zh21.Qs = en.Qh;
                zh21.Kjsj = ProcessZh.Formatstrout(en.Zjhm);
           
                TextBlockTValue ms = new TextBlockTValue();
                TextBlockTValue ds = new TextBlockTValue();
                TextBlockTValue zh = new TextBlockTValue();
                TextBlockTValue nl = new TextBlockTValue();
                TextBlockTValue lx = new TextBlockTValue();
                
                // Only num[0], the first number, drives the big/small, odd/even, prime/composite
                // and remainder groupings below.
                string[] num = en.Zjhm.Split(',');

                List<string> mslist = new List<string>();

                // For each number 1 to 10, a hit resets its gap, extends its run, appends its
                // index to xlist and shows the number itself. A miss grows the gap, shows the gap,
                // and ends the run.
                for (int i = 1; i <= 10; i++)
                {
                    Boolean iscs = false;
                    foreach (string n in num)
                    {
                        if (int.Parse(n) == i)
                        {
                            //计算出遗漏值
                            int fb_out_tm = fb_out[i - 1];
                            // A hit closes the gap counted so far, so this is where the maximum
                            // gap is updated.
                            if (fb_out_tm > fb_crystr_out[i - 1])
                                fb_crystr_out[i - 1] = fb_out_tm;

                            //出现出输赢的连续次数
                            fb_crystr_in[i - 1] += 1;

                            xlist[xlistnum] = i - 1;
                            xlistnum++;

                            fb_out[i - 1] = 0;
                            // On a hit the cell shows the number itself, e.g. 3 when 3 was drawn.
                            fb_in[i - 1] = i;
                            mslist.Add((i - 1) + ",#dc0f0f,White");
                            //计算出现次数
                            fb_count[i - 1] += 1;
                            iscs = true;
                        }
                    }
                    if (!iscs)
                    {
                        //未出现输
                        fb_out[i - 1] += 1;
                        // On a miss the cell shows the current gap, e.g. 2 when 5 has been absent
                        // for the last two draws.
                        fb_in[i - 1] = fb_out[i - 1];
                        //计算出现次数的最大连续值
                        int fb_crystr_tm = fb_crystr_in[i - 1];
                        if (fb_crystr_tm > fb_lxcs[i - 1])
                            fb_lxcs[i - 1] = fb_crystr_tm;
                        // The run ends here; its length was compared with the longest run just
                        // above.
                        fb_crystr_in[i - 1] = 0;
                    }
                }

                // The row text is the comma-joined cells; each hit cell is then highlighted by
                // checkedText with an entry made of the index and two colour values.
                ms.SetText(string.Join<int>(",", fb_in));
                foreach (string _str in mslist)
                {
                    ms.checkedText(_str);
                }
                zh21.N10Fb = ms;
                
                string ss = names_dx[0];
                // 大 when the first number is above 5 (6 to 10), otherwise 小; e.g. 5 gives 小 and 6
                // gives 大.
                if (int.Parse(num[0]) >5)
                    ss = names_dx[1];

                string forestr = "";
                //大小根据规则
                for (int i = 0; i < names_dx.Length; i++)
                {
                    if (names_dx[i] == ss)
                    {
                        //计算出遗漏值
                        int fb_out_tm = qj_dx[i];
                        if (fb_out_tm > qj_dx_out[i])
                            qj_dx_out[i] = fb_out_tm;
                        //出现出输赢的连续次数
                        qj_dx_count[i] += 1;

                        qj_dx[i] = 0;
                        qj_dx_in[i] += 1;
                        if (ss == "小")
                        {
                            forestr = i + ",#dc0f0f,White";
                            // The hit cell gets a -1001 or -1002 marker so that, after joining,
                            // Replace turns it into the label while the other cell keeps its gap;
                            // qj_ds serves only as this grouping's display array.
                            qj_ds[i] = -1001;
                        }
                        if (ss == "大")
                        {
                            forestr = i + ",#1bbb0b,White";
                            qj_ds[i] = -1002;
                        }
                    }
                    else
                    {
                        //未出现输
                        qj_dx[i] += 1;
                        qj_ds[i] = qj_dx[i];
                        //计算出现次数的最大连续值
                        int fb_crystr_tm = qj_dx_count[i];
                        if (fb_crystr_tm > qj_dx_out2[i])
                            qj_dx_out2[i] = fb_crystr_tm;
                        qj_dx_count[i] = 0;
                    }
                }

                // Example: 大 is drawn while 小 has been missing for 3 draws, so the array joins to
                // "3,-1002" and is shown as "3,大".
                string tempstr = string.Join<int>(",", qj_ds);
                tempstr = tempstr.Replace("-1001", "小");
                tempstr = tempstr.Replace("-1002", "大");
                ds.SetText(tempstr);

                ds.checkedText(forestr);
                zh21.QJDX = ds;

                ss = names_ds[0];
                // 双 for an even first number, 单 for an odd one.
                if ((int.Parse(num[0])) % 2 == 0)
                    ss = names_ds[1];
                forestr = "";
                //单双根据规则
                for (int i = 0; i < names_ds.Length; i++)
                {
                    if (names_ds[i] == ss)
                    {
                        //计算出遗漏值
                        int fb_out_tm = qj_ds_dqlx[i];
                        if (fb_out_tm > qj_ds_out[i])
                            qj_ds_out[i] = fb_out_tm;
                        //出现出输赢的连续次数
                        qj_ds_count[i] += 1;

                        qj_ds_dqlx[i] = 0;
                        qj_ds_in[i] += 1;
                        if (ss == "单")
                        {
                            forestr = i + ",#dc0f0f,White";
                            qj_dx_dqlx[i] = -1001;
                        }
                        if (ss == "双")
                        {
                            forestr = i + ",#1bbb0b,White";
                            qj_dx_dqlx[i] = -1002;
                        }
                    }
                    else
                    {
                        //未出现输
                        qj_ds_dqlx[i] += 1;
                        qj_dx_dqlx[i] = qj_ds_dqlx[i];
                        //计算出现次数的最大连续值
                        int fb_crystr_tm = qj_ds_count[i];
                        if (fb_crystr_tm > qj_ds_out2[i])
                            qj_ds_out2[i] = fb_crystr_tm;
                        qj_ds_count[i] = 0;
                    }
                }
                tempstr= string.Join<int>(",", qj_dx_dqlx);
                tempstr = tempstr.Replace("-1001", "单");
                tempstr = tempstr.Replace("-1002", "双");
                lx.SetText(tempstr);

                lx.checkedText(forestr);
                zh21.QJDS = lx;


                ss = names[1];
                // 质 when the first number followed by a comma occurs in names_zh; the comma keeps
                // entries distinct, so "7" finds "7," but "10" finds no "10," and counts as 合.
                if (!(names_zh.IndexOf(num[0] + ",") < 0))
                {
                    ss = names[0];
                }

                forestr = "";
                //质合根据规则
                for (int i = 0; i < names.Length; i++)
                {
                    if (names[i] == ss)
                    {
                        //计算出遗漏值
                        int fb_out_tm = qj_zh[i];
                        if (fb_out_tm > qj_zh_out[i])
                            qj_zh_out[i] = fb_out_tm;
                        //出现出输赢的连续次数
                        qj_zh_count[i] += 1;

                        qj_zh[i] = 0;
                        qj_zh_in[i] += 1;
                        if (ss == "质")
                        {
                            forestr = i + ",#dc0f0f,White";
                            qj_zh_dqlx[i] = -1001;
                        }
                        if (ss == "合")
                        {
                            forestr = i + ",#1bbb0b,White";
                            qj_zh_dqlx[i] = -1002;
                        }
                    }
                    else
                    {
                        //未出现输
                        qj_zh[i] += 1;
                        qj_zh_dqlx[i] = qj_zh[i];
                        //计算出现次数的最大连续值
                        int fb_crystr_tm = qj_zh_count[i];
                        if (fb_crystr_tm > qj_zh_out2[i])
                            qj_zh_out2[i] = fb_crystr_tm;
                        qj_zh_count[i] = 0;
                    }
                }
                tempstr= string.Join<int>(",", qj_zh_dqlx);
                tempstr = tempstr.Replace("-1001", "质");
                tempstr = tempstr.Replace("-1002", "合");
                zh.SetText(tempstr);
                zh.checkedText(forestr);
                zh21.QJZH = zh;
                
                // The remainder 0, 1 or 2 of the first number selects which of the three cells is
                // hit.
                int num_tm = int.Parse(num[0]) % 3;
                forestr = "";
                //012根据规则
                for (int i = 0; i < names_012.Length; i++)
                {                    
                    if (names_012[i]== num_tm)
                    {
                        //计算出遗漏值
                        int fb_out_tm = qj_012[i];
                        if (fb_out_tm > qj_012_out[i])
                            qj_012_out[i] = fb_out_tm;
                        //出现出输赢的连续次数
                        qj_012_count[i] += 1;

                        qj_012[i] = 0;
                        // The hit cell shows its own remainder value rather than a label, so no
                        // marker replacement is needed after joining.
                        qj_012_dqlx[i] = i;
                        qj_012_in[i] += 1;
                        // Colour follows the remainder: 0 red, 1 green, 2 blue; the i == 2 test
                        // can only hold when i equals num_tm, because this branch runs only for
                        // the hit cell.
                        if (num_tm == 0)
                        {
                            forestr = i + ",#dc0f0f,White";
                        }
                        if (num_tm == 1)
                        {
                            forestr = i + ",#1bbb0b,White";
                        }
                        if (i == 2)
                            forestr = i + ",#1139a4,White";
                    }
                    else
                    {
                        //未出现输
                        qj_012[i] += 1;
                        qj_012_dqlx[i] = qj_012[i];
                        //计算出现次数的最大连续值
                        int fb_crystr_tm = qj_012_count[i];
                        if (fb_crystr_tm > qj_012_out2[i])
                            qj_012_out2[i] = fb_crystr_tm;
                        qj_012_count[i] = 0;
                    }
                }
                tempstr= string.Join<int>(",", qj_012_dqlx);
                nl.SetText(tempstr);
                nl.checkedText(forestr);
                zh21.QJ012 = nl;
                
                // Remainders by 4 to 9 are stored as plain text with no gap or run counters.
                zh21.QJC4 = "" + ((int.Parse(num[0])) % 4);
                zh21.QJC5 = "" + ((int.Parse(num[0])) % 5);
                zh21.QJC6 = "" + ((int.Parse(num[0])) % 6);
                zh21.QJC7 = "" + ((int.Parse(num[0])) % 7);
                zh21.QJC8 = "" + ((int.Parse(num[0])) % 8);
                zh21.QJC9 = "" + ((int.Parse(num[0])) % 9);

                zh12list.Add(zh21);
            }
            // Empty row separating the per-draw rows from the summary rows.
            Zh21 zh12 = new Zh21();
            zh12list.Add(zh12);
            Zh21 z2 = new Zh21();
            z2.Qs = "出现次数";

            TextBlockTValue cxcs_n10fb = new TextBlockTValue();
            // The total number of draws is passed with each hit-count array to Pjyl_Util for the
            // average-gap row.
            int total_history_num = result.Count;
            cxcs_n10fb.SetText( string.Join<int>(",", fb_count));
            // Every summary cell gets SetTjForegroud, which sets them apart from per-draw cells.
            cxcs_n10fb.SetTjForegroud();
            z2.N10Fb = cxcs_n10fb;

            TextBlockTValue cxcs_qjdx = new TextBlockTValue();
            cxcs_qjdx.SetText( string.Join<int>(",", qj_dx_in));
            cxcs_qjdx.SetTjForegroud();
            z2.QJDX = cxcs_qjdx;

            TextBlockTValue cxcs_qjds = new TextBlockTValue();
            cxcs_qjds.SetText( string.Join<int>(",", qj_ds_in));
            cxcs_qjds.SetTjForegroud();
            z2.QJDS = cxcs_qjds;

            TextBlockTValue cxcs_qjzh = new TextBlockTValue();
            cxcs_qjzh.SetText(string.Join<int>(",", qj_zh_in));
            cxcs_qjzh.SetTjForegroud();
            z2.QJZH = cxcs_qjzh;

            TextBlockTValue cxcs_qj012 = new TextBlockTValue();
            cxcs_qj012.SetText(string.Join<int>(",", qj_012_in));
            cxcs_qj012.SetTjForegroud();
            z2.QJ012 = cxcs_qj012;
            zh12list.Add(z2);
            
            Zh21 z3 = new Zh21();
            z3.Qs = "平均遗漏";
            TextBlockTValue pjyl_n10fb = new TextBlockTValue();
            int[] pjyl = TjfxUtil.Pjyl_Util(fb_count, total_history_num);
            pjyl_n10fb.SetText(string.Join<int>(",", pjyl));
            pjyl_n10fb.SetTjForegroud();
            z3.N10Fb = pjyl_n10fb;

            TextBlockTValue pjyl_qjdx = new TextBlockTValue();
            pjyl = TjfxUtil.Pjyl_Util(qj_dx_in, total_history_num);
            pjyl_qjdx.SetText(string.Join<int>(",", pjyl));
            pjyl_qjdx.SetTjForegroud();
            z3.QJDX = pjyl_qjdx;

            TextBlockTValue pjyl_qjds = new TextBlockTValue();
            pjyl = TjfxUtil.Pjyl_Util(qj_ds_in, total_history_num);
            pjyl_qjds.SetText(string.Join<int>(",", pjyl));
            pjyl_qjds.SetTjForegroud();
            z3.QJDS = pjyl_qjds;

            TextBlockTValue pjyl_qjzh = new TextBlockTValue();
            pjyl = TjfxUtil.Pjyl_Util(qj_zh_in, total_history_num);
            pjyl_qjzh.SetText(string.Join<int>(",", pjyl));
            pjyl_qjzh.SetTjForegroud();
            z3.QJZH = pjyl_qjzh;
            TextBlockTValue pjyl_qj012 = new TextBlockTValue();
            pjyl = TjfxUtil.Pjyl_Util(qj_012_in, total_history_num);
            pjyl_qj012.SetText(string.Join<int>(",", pjyl));
            pjyl_qj012.SetTjForegroud();
            z3.QJ012 = pjyl_qj012;
            zh12list.Add(z3);



            Zh21 z4 = new Zh21();
            z4.Qs = "最大遗漏";
            // Maximum gaps are updated only when a hit closes a gap, so gaps still open after the
            // last draw are folded in here. Example: a number absent for all 30 draws has
            // fb_crystr_out 0 and fb_out 30, giving 30.
            for (int i=0;i<fb_crystr_out.Length;i++)
            {
                if (fb_crystr_out[i] < fb_out[i])
                    fb_crystr_out[i] = fb_out[i];
            }
            TextBlockTValue cxcs_n10fb1 = new TextBlockTValue();
            cxcs_n10fb1.SetText(string.Join<int>(",", fb_crystr_out));
            cxcs_n10fb1.SetTjForegroud();
            z4.N10Fb = cxcs_n10fb1;
            for (int i = 0; i < qj_dx_out.Length; i++)
            {
                if (qj_dx_out[i] < qj_dx[i])
                    qj_dx_out[i] = qj_dx[i];
            }
            TextBlockTValue cxcs_qjdx1 = new TextBlockTValue();
            cxcs_qjdx1.SetText(string.Join<int>(",", qj_dx_out));
            cxcs_qjdx1.SetTjForegroud();
            z4.QJDX = cxcs_qjdx1;
            for (int i = 0; i < qj_ds_out.Length; i++)
            {
                if (qj_ds_out[i] < qj_ds_dqlx[i])
                    qj_ds_out[i] = qj_ds_dqlx[i];
            }
            TextBlockTValue cxcs_qjds1 = new TextBlockTValue();
            cxcs_qjds1.SetText(string.Join<int>(",", qj_ds_out));
            cxcs_qjds1.SetTjForegroud();
            z4.QJDS = cxcs_qjds1;
            for (int i = 0; i < qj_zh_out.Length; i++)
            {
                if (qj_zh_out[i] < qj_zh[i])
                    qj_zh_out[i] = qj_zh[i];
            }
            TextBlockTValue cxcs_qjzh1 = new TextBlockTValue();
            cxcs_qjzh1.SetText( string.Join<int>(",", qj_zh_out));
            cxcs_qjzh1.SetTjForegroud();
            z4.QJZH = cxcs_qjzh1;
            for (int i = 0; i < qj_012_out.Length; i++)
            {
                if (qj_012_out[i] < qj_012[i])
                    qj_012_out[i] = qj_012[i];
            }
            TextBlockTValue cxcs_qj0121 = new TextBlockTValue();
            cxcs_qj0121.SetText(string.Join<int>(",", qj_012_out));
            cxcs_qj0121.SetTjForegroud();
            z4.QJ012 = cxcs_qj0121;
            zh12list.Add(z4);



            Zh21 z5 = new Zh21();
            z5.Qs = "最大连续";
            TextBlockTValue cxcs_n10fb2 = new TextBlockTValue();
            // Longest runs as recorded whenever a miss ended a run, with the runs still going at
            // the last draw folded in.
            for (int i = 0; i < fb_lxcs.Length; i++)
            {
                if (fb_lxcs[i] < fb_crystr_in[i])
                    fb_lxcs[i] = fb_crystr_in[i];
            }
            for (int i = 0; i < qj_dx_out2.Length; i++)
            {
                if (qj_dx_out2[i] < qj_dx_count[i])
                    qj_dx_out2[i] = qj_dx_count[i];
            }
            for (int i = 0; i < qj_ds_out2.Length; i++)
            {
                if (qj_ds_out2[i] < qj_ds_count[i])
                    qj_ds_out2[i] = qj_ds_count[i];
            }
            for (int i = 0; i < qj_zh_out2.Length; i++)
            {
                if (qj_zh_out2[i] < qj_zh_count[i])
                    qj_zh_out2[i] = qj_zh_count[i];
            }
            for (int i = 0; i < qj_012_out2.Length; i++)
            {
                if (qj_012_out2[i] < qj_012_count[i])
                    qj_012_out2[i] = qj_012_count[i];
            }
            cxcs_n10fb2.SetText( string.Join<int>(",", fb_lxcs));
            cxcs_n10fb2.SetTjForegroud();
            z5.N10Fb = cxcs_n10fb2;
            TextBlockTValue cxcs_qjdx2 = new TextBlockTValue();
            cxcs_qjdx2.SetText( string.Join<int>(",", qj_dx_out2));
            cxcs_qjdx2.SetTjForegroud();
            z5.QJDX = cxcs_qjdx2;
            TextBlockTValue cxcs_qjds2 = new TextBlockTValue();
            cxcs_qjds2.SetText( string.Join<int>(",", qj_ds_out2));
            cxcs_qjds2.SetTjForegroud();
            z5.QJDS = cxcs_qjds2;
            TextBlockTValue cxcs_qjzh2 = new TextBlockTValue();
            cxcs_qjzh2.SetText( string.Join<int>(",", qj_zh_out2));
            cxcs_qjzh2.SetTjForegroud();
            z5.QJZH = cxcs_qjzh2;
            TextBlockTValue cxcs_qj0122 = new TextBlockTValue();
            cxcs_qj0122.SetText( string.Join<int>(",", qj_012_out2));
            cxcs_qj0122.SetTjForegroud();
            z5.QJ012 = cxcs_qj0122;
            zh12list.Add(z5);


            Zh21 z6 = new Zh21();
            // Current gaps: the gap counters exactly as they stand after the last draw.
            z6.Qs = "当前遗漏";
            TextBlockTValue now_n10fb = new TextBlockTValue();
            now_n10fb.SetText( string.Join<int>(",", fb_out));
            now_n10fb.SetTjForegroud();
            z6.N10Fb = now_n10fb;
            TextBlockTValue now_qjdx = new TextBlockTValue();
            now_qjdx.SetText( string.Join<int>(",", qj_dx));
            now_qjdx.SetTjForegroud();
            z6.QJDX = now_qjdx;

            TextBlockTValue now_qjds = new TextBlockTValue();
            now_qjds.SetText( string.Join<int>(",", qj_ds_dqlx));
            now_qjds.SetTjForegroud();
            z6.QJDS = now_qjds;

            TextBlockTValue now_qjzh = new TextBlockTValue();
            now_qjzh.SetText( string.Join<int>(",", qj_zh));
            now_qjzh.SetTjForegroud();
            z6.QJZH = now_qjzh;
            TextBlockTValue now_qj0122 = new TextBlockTValue();
            now_qj0122.SetText( string.Join<int>(",", qj_012));
            now_qj0122.SetTjForegroud();
            z6.QJ012 = now_qj0122;
            zh12list.Add(z6);



            Zh21 z7 = new Zh21();
            // Current runs: the run counters as they stand after the last draw.
            z7.Qs = "当前连续";

            TextBlockTValue now2_n10fb = new TextBlockTValue();
            now2_n10fb.SetText( string.Join<int>(",", fb_crystr_in));
            now2_n10fb.SetTjForegroud();
            z7.N10Fb = now2_n10fb;

            TextBlockTValue now2_qjdx = new TextBlockTValue();
            now2_qjdx.SetText( string.Join<int>(",", qj_dx_count));
            now2_qjdx.SetTjForegroud();
            z7.QJDX = now2_qjdx;

            TextBlockTValue now2_qjds = new TextBlockTValue();
            now2_qjds.SetText( string.Join<int>(",", qj_ds_count));
            now2_qjds.SetTjForegroud();
            z7.QJDS = now2_qjds;

            TextBlockTValue now2_qjzh = new TextBlockTValue();
            now2_qjzh.SetText( string.Join<int>(",", qj_zh_count));
            now2_qjzh.SetTjForegroud();
            z7.QJZH = now2_qjzh;

            TextBlockTValue now2_qj0122 = new TextBlockTValue();
            now2_qj0122.SetText( string.Join<int>(",",qj_012_count));
            now2_qj0122.SetTjForegroud();
            z7.QJ012 = now2_qj0122;
            zh12list.Add(z7);
        }
        /// <summary>
        /// On the first call no header element is cached yet, so it waits 50 ms to let the grid
        /// build its header visuals before ddfunction searches them; later calls wait 0 ms.
        /// </summary>
        async void ddfunction1()
        {
            int yanc = 0;
            if (this.t9 == null)
                yanc = 50;
            await Task.Delay(yanc);
            ddfunction();

            // main_jishu always adds at least seven rows, even with no draws, so the list is never
            // empty; this scrolls to the final summary row.
            gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);

            
            this.UpdateLayout();
        }

     /// <summary>
     /// Finds the header element once, then on every call replaces the chart adorner, so it
     /// reflects the current xlist and grid width.
     /// </summary>
     public void   ddfunction()
        {
            //更新的
            if (this.t9 == null)
            {
               DataGridColumnHeader g=DataGridPlus.GetColumnHeaderFromColumnint(this.gridList, headxscolun);
                if (g != null)
                {
                    t9 = (TextBlockTJ10)DataGridPlus.FindVisualChildByName<TextBlockTJ10>(g, "Text_tj");
                }
            }
            if (this.t9 != null)
            {
                AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(t9);
                // The layer is stretched to the grid's current width with fixed side margins.
                adornerLayer.Margin = new Thickness(26, 0, 15, 0);
                adornerLayer.Width = this.gridList.ActualWidth;

                // The old adorner is removed before the new one is added, so only one chart
                // overlay exists at a time.
                if (this.tex2 != null && adornerLayer != null)
                {
                    adornerLayer.Remove(tex2);
                    tex2 = null;
                }
                if (this.tex2 == null && adornerLayer != null)
                {
                    // TexAdorner receives the header element, xlist and 10, plus references to the
                    // grid and layer it is drawn in.
                    tex2 = new TexAdorner(t9, xlist, 10);
                    tex2.gridd = this.gridList;
                    tex2.Andor = adornerLayer;
                    adornerLayer.Add(tex2);
                    if (this.tex2 != null&& this.datagridscrool>0)
                    {
                        // Restores the earlier scroll position relative to the end. Example: 200
                        // rows scrolled to 150 stored 50, so the offset is 150 again; if the
                        // reload yields 210 rows it becomes 160, keeping the same distance from
                        // the bottom.
                        double offset = this.zh12list.Count - this.datagridscrool;
                        this.tex2.setsroll(offset);
                    }

                }
            }
        }

        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1; // +1 to start the index at 1 instead of 0
        }

        /// <summary>
        /// Stores the distance from the end for later restores, and passes the raw offset to the
        /// adorner so the chart scrolls with the grid.
        /// </summary>
        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            double offset = e.VerticalOffset;
            this.datagridscrool = (this.zh12list.Count - offset);
            if (this.tex2 != null)
                this.tex2.setsroll(offset);
        }
    }
}
