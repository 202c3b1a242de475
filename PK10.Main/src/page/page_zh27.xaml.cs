/*
 * Builds the trend table for one draw position. load_data runs the history query on a worker
 * thread. main_jishu then walks the draws in order and turns each one into a Zh21 row. Each row's
 * cells show either the hit or the running gap for the ten numbers, big/small, odd/even,
 * prime/composite and remainder-by-3 groups, and summary rows are appended at the end. zh12list
 * and xlist are fields filled by main_jishu on the UI thread, so the grid and the trend lines
 * only read them after the query's await. ddfunction1 then attaches a TexAdorner built from xlist
 * over the header of column headxscolun, and the scroll handler keeps that adorner in step with
 * the grid.
 */
using PK10.Main.Util;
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
    /// Interaction logic for page_zh27.xaml
    /// </summary>
    public partial class Page_zh27 : Page
    {
        /// <summary>
        /// Rows bound to gridList: one per draw in the order the query returns them, then a blank
        /// row and six summary rows. main_jishu fills it on the UI thread, and a fresh list is
        /// built on every requery.
        /// </summary>
        List<Zh21> zh12list = new List<Zh21>();

        #region 属性
        /// <summary>
        /// 选中的期数
        /// </summary>
        int Yanchi_qs = -1;
        /// <summary>
        /// 统计期数
        /// </summary>
        int Tongji_qs = -1;
        /// <summary>
        /// 是否显示开奖步骤
        /// </summary>
        int Is_showkj = -1;
        /// <summary>
        /// 条状滚动条坐标
        /// </summary>
        private double datagridscrool = 0;
        /// <summary>
        /// 标题文本所占列数
        /// </summary>
        private int headxscolun = 3;
        #endregion

        /// <summary>
        /// 再打开加载
        /// </summary>
        public Page_zh27()
        {
            InitializeComponent();
            // Gives each row header a 1-based number as rows are generated, so the summary rows
            // are numbered too.
            gridList.LoadingRow += DataGridSoftware_LoadingRow;
        }

        /// <summary>
        /// 加载数据，先判断参数是否相同！相同就不处理，不相同重新查表
        /// </summary>
        /// <param name="Yanchi_qs_in"></param>
        /// <param name="Tongji_qs_in"></param>
        /// <param name="Is_showkj_in"></param>
        /// <param name="Is_showkjfb_in"></param>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {
            //C#如果判断当前预加载的列表中如果存在，就不向数据库提取
            if (Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && Is_showkj == Is_showkj_in) return;

            // Only the draw-column visibility changed. On the first call Is_showkj is still -1, so
            // this branch always runs once; with the list still empty it then falls through to the
            // query.
            if (Is_showkj != Is_showkj_in)
            {
                //显示开奖修改已经加载的列表
                Is_showkj = Is_showkj_in;
                if (Is_showkj == 1)
                {
                    gridList.Columns[1].Visibility = Visibility.Visible;
                }
                else
                {
                    gridList.Columns[1].Visibility = Visibility.Collapsed;
                    // Collapsing column 1 moves the header index that ddfunction looks up to find
                    // the control the trend lines attach to.
                    headxscolun--;
                }
                // When rows are already loaded and the counts are unchanged, the visibility change
                // is all that happens: the same rows stay bound and no query runs.
                if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in) return;
            }

            // The new parameters are stored before the query, so a later call with the same values
            // returns at the first check.
            Yanchi_qs = Yanchi_qs_in;

            Tongji_qs = Tongji_qs_in;

            // The history query runs on a thread-pool thread with the fixed arguments 7, 7 and the
            // two stored counts, keeping the UI thread free while it waits.
            var slowTask = Task<List<PK10.Main.enty.Pk10_Enty>>.Factory.StartNew(() => PK10.Main.Util.pk10DB.Getpk10_p_history_ws(7, 7, Yanchi_qs, Tongji_qs));

            await slowTask;
            List<PK10.Main.enty.Pk10_Enty> result = slowTask.Result;

            // Back on the UI thread, main_jishu fills a fresh zh12list and xlist; the bound list
            // stays untouched until the rebind below.
            zh12list = new List<Zh21>();
            main_jishu(result);
            try
            {
                // Assigning an empty list first makes the next assignment a real change, so the
                // grid rebuilds its rows even when it already holds the same zh12list instance.
                gridList.ItemsSource = new List<Zh21>();
                gridList.ItemsSource = zh12list;
                // Adds the trend lines and scrolls to the bottom once the rows are bound.
                ddfunction1();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 主算法
        /// </summary>
        private void main_jishu(List<PK10.Main.enty.Pk10_Enty> result)
        {
            // Each group keeps six parallel arrays indexed by slot: current gap, value shown in
            // the cell, hit count, longest gap, current streak and longest streak. They are local,
            // so every load recomputes everything from the first draw.
            int[] apanisong = new int[10];   //号码当前遗漏
            int[] apanisong2 = new int[10];   //号码分布显示值
            int[] apanisong3 = new int[10];   //号码出现次数
            int[] apanisong4 = new int[10];   //号码最大遗漏
            int[] apanisong5 = new int[10];   //号码当前连出
            int[] apanisong6 = new int[10];   //号码最大连出
            int[] apanisong7 = new int[10];   //大小当前遗漏
            int[] apanisong8 = new int[10];   //大小显示值
            int[] apanisong9 = new int[10];   //大小出现次数
            int[] apanisong10 = new int[10];   //大小最大遗漏
            int[] apanisong11 = new int[10];   //大小当前连出
            int[] apanisong12 = new int[10];   //大小最大连出
            // For odd/even only slots 0 (单) and 1 (双) are ever read or written.
            int[] bpanisong = new int[9];   //单双当前遗漏
            int[] bpanisong2 = new int[9];   //单双显示值
            int[] bpanisong3 = new int[9];   //单双出现次数
            int[] bpanisong4 = new int[9];   //单双最大遗漏
            int[] bpanisong5 = new int[10];   //单双当前连出
            int[] bpanisong6 = new int[9];   //单双最大连出
            int[] bpanisong7 = new int[3];   //质合当前遗漏
            int[] bpanisong8 = new int[3];   //质合显示值
            int[] bpanisong9 = new int[3];   //质合出现次数
            int[] bpanisong10 = new int[3];   //质合最大遗漏
            int[] bpanisong11 = new int[3];   //质合当前连出
            int[] bpanisong12 = new int[3];   //质合最大连出
            int[] bpanisong13 = new int[3];   //012路当前遗漏
            int[] bpanisong14 = new int[3];   //012路显示值
            int[] bpanisong15 = new int[3];   //012路出现次数
            int[] bpanisong16 = new int[3];   //012路最大遗漏
            int[] bpanisong17 = new int[3];   //012路当前连出
            int[] bpanisong18 = new int[3];   //012路最大连出
            // Receives one zero-based hit number per hit, in draw order; TexAdorner draws its
            // lines from this array.
            xlist = new int[result.Count]; //定义新的闪动数字
            // Slot order in each group follows these arrays. For example, big/small slot 0 is 小
            // and slot 1 is 大.
            string[] Txmx_arr = { "小", "大" };
            string[] Txmx_arr2 = { "单", "双" };
            string[] Txmx_arr3 = { "质", "合" };
            int[] Txmx_arr4 = { 0, 1, 2 };
            string ms = "1,2,3,5,7,";
            int no = 0;

            // Draws are processed in the order returned, so gaps and streaks are counted forward
            // from the first row, and the summary rows describe the state after the last draw.
            foreach (PK10.Main.enty.Pk10_Enty row in result)
            {
                Zh21 dsf = new Zh21();
                dsf.Qs = row.Qh;
                dsf.Kjsj = ProcessZh.Formatstrout(row.Zjhm);
                PK10.Main.enty.TextBlockTValue tbv = new PK10.Main.enty.TextBlockTValue();
                PK10.Main.enty.TextBlockTValue tbv2 = new PK10.Main.enty.TextBlockTValue();
                PK10.Main.enty.TextBlockTValue tbv3 = new PK10.Main.enty.TextBlockTValue();
                PK10.Main.enty.TextBlockTValue tbv4 = new PK10.Main.enty.TextBlockTValue();
                PK10.Main.enty.TextBlockTValue tbv5 = new PK10.Main.enty.TextBlockTValue();
                // The draw string is split on commas. jj[0] drives every group except the
                // ten-number distribution, which scans all entries.
                string[] jj = row.Zjhm.Split(',');
                string sl = "";
                List<string> hli = new List<string>();

                int hi;
                // For each number 1..10, slot i-1 is compared against every drawn value.
                for (int i = 1; i <= 10; i++)
                {
                    bool index = false;
                    for (int j = 0; j < jj.Length; j++) 
                    {
                        if (int.Parse(jj[j]) == i)
                        {
                            // On a hit, the gap that just ended is checked against the longest gap
                            // before it is reset. Example: number 4 misses two draws and then
                            // hits; apanisong[3] goes 1, 2, that 2 becomes a candidate maximum,
                            // and the cell shows 4 instead of a gap.
                            hi = apanisong[i - 1];
                            if (hi > apanisong4[i - 1]) apanisong4[i - 1] = hi;
                            apanisong5[i - 1]++;

                            // no advances once per hit across all draws, which gives xlist its
                            // order.
                            xlist[no] = (i - 1);
                            no++;

                            apanisong[i - 1] = 0;
                            apanisong2[i - 1] = i;
                            // Highlight spec passed to checkedText: slot index, background colour,
                            // text colour.
                            hli.Add((i - 1) + ",#dc0f0f,White");
                            apanisong3[i - 1]++;
                            index = true;
                        }
                    }
                    if (!index)
                    {
                        // On a miss the cell shows the running gap, and the streak that just ended
                        // is folded into the longest streak before being reset. Example: hits in
                        // three draws followed by a miss store 3 in apanisong6 if 3 is larger.
                        apanisong[i - 1]++;
                        apanisong2[i - 1] = apanisong[i - 1];
                        hi = apanisong5[i - 1];
                        if (hi > apanisong6[i - 1]) apanisong6[i - 1] = hi;
                        apanisong5[i - 1] = 0;
                    }
                }
                // The ten cells are joined into one comma string, and each hit slot collected in
                // hli is then highlighted.
                tbv.SetText(string.Join(",", apanisong2));
                foreach (string hliu in hli)
                {
                    tbv.checkedText(hliu);
                }
                dsf.N10Fb = tbv;
                //大小
                string b = "小";
                // Values above 5 are 大; 5 and below are 小.
                if (int.Parse(jj[0]) > 5) b = "大";
                string lig = "";
                for (int i = 0; i < Txmx_arr.Length; i++)
                {
                    if (Txmx_arr[i] == b)
                    {
                        hi = apanisong7[i];
                        if (hi > apanisong10[i]) apanisong10[i] = hi;
                        apanisong11[i]++;
                        apanisong7[i] = 0;
                        apanisong9[i]++;
                        if (b == "小")
                        {
                            lig = i + ",#dc0f0f,White";
                            // -1001 and -1002 mark the hit slot so the joined string can swap them
                            // for the group's label. Gaps are never negative, so the replace
                            // cannot touch a real count.
                            apanisong8[i] = -1001;
                        }
                        if (b == "大")
                        {
                            lig = i + ",#1bbb0b,White";
                            apanisong8[i] = -1002;
                        }
                    }
                    else
                    {
                        apanisong7[i]++;
                        apanisong8[i] = apanisong7[i];
                        hi = apanisong11[i];
                        if (hi > apanisong12[i]) apanisong12[i] = hi;
                        apanisong11[i] = 0;
                    }
                }
                sl = string.Join(",", apanisong8);
                sl = sl.Replace("-1001", "小");
                sl = sl.Replace("-1002", "大");
                tbv2.SetText(sl);
                // Only one slot can hit per draw in this group, so lig holds a single highlight:
                // red for the first label, green for the second.
                tbv2.checkedText(lig);
                dsf.QJDX = tbv2;
                //0为单  1为双
                string a = "单";
                // Even values are 双 and odd values are 单.
                if (int.Parse(jj[0]) % 2 == 0) a = "双";
                lig = "";
                for (int i = 0; i < Txmx_arr2.Length; i++)
                {
                    if (Txmx_arr2[i] == a)
                    {
                        hi = bpanisong[i];
                        if (hi > bpanisong4[i]) bpanisong4[i] = hi;
                        bpanisong5[i]++;
                        bpanisong[i] = 0;
                        bpanisong3[i]++;
                        if (a == "单")
                        {
                            lig = i + ",#dc0f0f,White";
                            bpanisong2[i] = -1001;
                        }
                        if (a == "双")
                        {
                            lig = i + ",#1bbb0b,White";
                            bpanisong2[i] = -1002;
                        }
                    }
                    else
                    {
                        bpanisong[i]++;
                        bpanisong2[i] = bpanisong[i];
                        hi = bpanisong5[i];
                        if (hi > bpanisong6[i]) bpanisong6[i] = hi;
                        bpanisong5[i] = 0;
                    }
                }
                sl = string.Join(",", bpanisong2);
                sl = sl.Replace("-1001", "单");
                sl = sl.Replace("-1002", "双");
                tbv3.SetText(sl);
                tbv3.checkedText(lig);
                dsf.QJDS = tbv3;
                //质合
                string c = "合";
                // A value is 质 when its text followed by a comma occurs in ms; any other value is
                // 合.
                if (ms.IndexOf(jj[0] + ",") >= 0) c = "质";
                lig = "";
                for (int i = 0; i < Txmx_arr3.Length; i++)
                {
                    if (Txmx_arr3[i] == c)
                    {
                        hi = bpanisong7[i];
                        if (hi > bpanisong10[i]) bpanisong10[i] = hi;
                        bpanisong11[i]++;
                        bpanisong7[i] = 0;
                        bpanisong9[i]++;
                        if (c == "质")
                        {
                            lig = i + ",#dc0f0f,White";
                            bpanisong8[i] = -1001;
                        }
                        if (c == "合")
                        {
                            lig = i + ",#1bbb0b,White";
                            bpanisong8[i] = -1002;
                        }
                    }
                    else
                    {
                        bpanisong7[i]++;
                        bpanisong8[i] = bpanisong7[i];
                        hi = bpanisong11[i];
                        if (hi > bpanisong12[i]) bpanisong12[i] = hi;
                        bpanisong11[i] = 0;
                    }
                }
                sl = string.Join(",", bpanisong8);
                sl = sl.Replace("-1001", "质");
                sl = sl.Replace("-1002", "合");
                tbv4.SetText(sl);
                tbv4.checkedText(lig);
                dsf.QJZH = tbv4;
                //012路
                int zyz = int.Parse(jj[0]) % 3;
                lig = "";
                for (int i = 0; i < Txmx_arr4.Length; i++)
                {
                    if (Txmx_arr4[i] == zyz)
                    {
                        hi = bpanisong13[i];
                        if (hi > bpanisong16[i]) bpanisong16[i] = hi;
                        bpanisong17[i]++;
                        bpanisong13[i] = 0;
                        // The hit cell shows the remainder itself instead of a marker, so this
                        // group's string needs no replacement.
                        bpanisong14[i] = i;
                        bpanisong15[i]++;
                        if (zyz == 0)
                        {
                            lig = i + ",#dc0f0f,White";
                        }
                        if (zyz == 1)
                        {
                            lig = i + ",#1bbb0b,White";
                        }
                        // Colour by slot: remainder 0 is red, 1 is green and 2 is blue.
                        if (i == 2) lig = i + ",#1139a4,White";
                    }
                    else
                    {
                        bpanisong13[i]++;
                        bpanisong14[i] = bpanisong13[i];
                        hi = bpanisong17[i];
                        if (hi > bpanisong18[i]) bpanisong18[i] = hi;
                        bpanisong17[i] = 0;
                    }
                }
                sl = string.Join(",", bpanisong14);
                tbv5.SetText(sl);
                tbv5.checkedText(lig);
                dsf.QJ012 = tbv5;

                //除4到除9的余数
                dsf.QJC4 = int.Parse(jj[0]) % 4 + "";
                // The remainders by 4 through 9 are stored as plain strings, with no gap or streak
                // tracking.
                dsf.QJC5 = int.Parse(jj[0]) % 5 + "";
                dsf.QJC6 = int.Parse(jj[0]) % 6 + "";
                dsf.QJC7 = int.Parse(jj[0]) % 7 + "";
                dsf.QJC8 = int.Parse(jj[0]) % 8 + "";
                dsf.QJC9 = int.Parse(jj[0]) % 9 + "";
                zh12list.Add(dsf);

            }

            // An empty row separates the draws from the summary rows.
            Zh21 dsf21 = new Zh21();
            zh12list.Add(dsf21);
            //-----遗漏统计------------------------
            Zh21 dsf13 = new Zh21();
            dsf13.Qs = "出现次数";
            PK10.Main.enty.TextBlockTValue tbv13 = new PK10.Main.enty.TextBlockTValue();
            // The number of draws, passed with each group's hit counts when average gaps are
            // computed.
            int half = result.Count;
            tbv13.SetText(string.Join(",", apanisong3));
            tbv13.SetTjForegroud();
            dsf13.N10Fb = tbv13;

            PK10.Main.enty.TextBlockTValue tbv14 = new PK10.Main.enty.TextBlockTValue();
            tbv14.SetText(string.Join(",", apanisong9));
            tbv14.SetTjForegroud();
            dsf13.QJDX = tbv14;
            PK10.Main.enty.TextBlockTValue tbv15 = new PK10.Main.enty.TextBlockTValue();
            tbv15.SetText(string.Join(",", bpanisong3));
            tbv15.SetTjForegroud();
            dsf13.QJDS = tbv15;
            PK10.Main.enty.TextBlockTValue tbv16 = new PK10.Main.enty.TextBlockTValue();
            tbv16.SetText(string.Join(",", bpanisong9));
            tbv16.SetTjForegroud();
            dsf13.QJZH = tbv16;
            PK10.Main.enty.TextBlockTValue tbv17 = new PK10.Main.enty.TextBlockTValue();
            tbv17.SetText(string.Join(",", bpanisong15));
            tbv17.SetTjForegroud();
            dsf13.QJ012 = tbv17;
            zh12list.Add(dsf13);

            Zh21 dsf11 = new Zh21();
            dsf11.Qs = "平均遗漏";
            PK10.Main.enty.TextBlockTValue tbv11 = new PK10.Main.enty.TextBlockTValue();
            // Pjyl_Util takes the hit counts per slot and the draw count, and its per-slot result
            // fills the average-gap row.
            int[] endxx13 = Util.TjfxUtil.Pjyl_Util(apanisong3, half);
            tbv11.SetText(string.Join(",", endxx13));
            tbv11.SetTjForegroud();
            dsf11.N10Fb = tbv11;

            PK10.Main.enty.TextBlockTValue tbv12 = new PK10.Main.enty.TextBlockTValue();
            endxx13 = Util.TjfxUtil.Pjyl_Util(apanisong9, half);
            tbv12.SetText(string.Join(",", endxx13));
            tbv12.SetTjForegroud();
            dsf11.QJDX = tbv12;
            PK10.Main.enty.TextBlockTValue tbv6 = new PK10.Main.enty.TextBlockTValue();
            endxx13 = Util.TjfxUtil.Pjyl_Util(bpanisong3, half);
            tbv6.SetText(string.Join(",", endxx13));
            tbv6.SetTjForegroud();
            dsf11.QJDS = tbv6;
            PK10.Main.enty.TextBlockTValue tbv7 = new PK10.Main.enty.TextBlockTValue();
            endxx13 = Util.TjfxUtil.Pjyl_Util(bpanisong9, half);
            tbv7.SetText(string.Join(",", endxx13));
            tbv7.SetTjForegroud();
            dsf11.QJZH = tbv7;
            PK10.Main.enty.TextBlockTValue tbv8 = new PK10.Main.enty.TextBlockTValue();
            endxx13 = Util.TjfxUtil.Pjyl_Util(bpanisong15, half);
            tbv8.SetText(string.Join(",", endxx13));
            tbv8.SetTjForegroud();
            dsf11.QJ012 = tbv8;

            zh12list.Add(dsf11);


            Zh21 dsf4 = new Zh21();
            dsf4.Qs = "最大遗漏";
            PK10.Main.enty.TextBlockTValue tbv41 = new PK10.Main.enty.TextBlockTValue();
            // The longest-gap values also take the still-open gap into account. Example: a number
            // missing for the last 12 draws, with an earlier longest gap of 9, shows 12.
            for (int i = 0; i < apanisong4.Length; i++)
            {
                if (apanisong4[i] < apanisong[i]) apanisong4[i] = apanisong[i];

            }
            tbv41.SetText(string.Join(",", apanisong4));
            tbv41.SetTjForegroud();
            dsf4.N10Fb = tbv41;


            for (int i = 0; i < apanisong10.Length; i++)
            {
                if (apanisong10[i] < apanisong7[i]) apanisong10[i] = apanisong7[i];

            }
            PK10.Main.enty.TextBlockTValue tbv42 = new PK10.Main.enty.TextBlockTValue();
            tbv42.SetText(string.Join(",", apanisong10));
            tbv42.SetTjForegroud();
            dsf4.QJDX = tbv42;


            for (int i = 0; i < bpanisong4.Length; i++)
            {
                if (bpanisong4[i] < bpanisong[i]) bpanisong4[i] = bpanisong[i];

            }
            PK10.Main.enty.TextBlockTValue tbv43 = new PK10.Main.enty.TextBlockTValue();
            tbv43.SetText(string.Join(",", bpanisong4));
            tbv43.SetTjForegroud();
            dsf4.QJDS = tbv43;
            for (int i = 0; i < bpanisong10.Length; i++)
            {
                if (bpanisong10[i] < bpanisong7[i]) bpanisong10[i] = bpanisong7[i];

            }
            PK10.Main.enty.TextBlockTValue tbv44 = new PK10.Main.enty.TextBlockTValue();
            tbv44.SetText(string.Join(",", bpanisong10));
            tbv44.SetTjForegroud();
            dsf4.QJZH = tbv44;
            for (int i = 0; i < bpanisong16.Length; i++)
            {
                if (bpanisong16[i] < bpanisong13[i]) bpanisong16[i] = bpanisong13[i];

            }

            PK10.Main.enty.TextBlockTValue tbv45 = new PK10.Main.enty.TextBlockTValue();
            tbv45.SetText(string.Join(",", bpanisong16));
            tbv45.SetTjForegroud();
            dsf4.QJ012 = tbv45;
            zh12list.Add(dsf4);


            Zh21 dsf5 = new Zh21();
            dsf5.Qs = "最大连续";
            // Maximum streaks are only updated on a miss, so a streak still running at the last
            // draw is folded in here, as for 最大遗漏.
            for (int i = 0; i < apanisong6.Length; i++)
            {
                if (apanisong6[i] < apanisong5[i]) apanisong6[i] = apanisong5[i];
            }
            for (int i = 0; i < apanisong12.Length; i++)
            {
                if (apanisong12[i] < apanisong11[i]) apanisong12[i] = apanisong11[i];
            }
            for (int i = 0; i < bpanisong6.Length; i++)
            {
                if (bpanisong6[i] < bpanisong5[i]) bpanisong6[i] = bpanisong5[i];
            }
            for (int i = 0; i < bpanisong12.Length; i++)
            {
                if (bpanisong12[i] < bpanisong11[i]) bpanisong12[i] = bpanisong11[i];
            }
            for (int i = 0; i < bpanisong18.Length; i++)
            {
                if (bpanisong18[i] < bpanisong17[i]) bpanisong18[i] = bpanisong17[i];
            }
            PK10.Main.enty.TextBlockTValue tbv51 = new PK10.Main.enty.TextBlockTValue();
            tbv51.SetText(string.Join(",", apanisong6));
            tbv51.SetTjForegroud();
            dsf5.N10Fb = tbv51;
            PK10.Main.enty.TextBlockTValue tbv52 = new PK10.Main.enty.TextBlockTValue();
            tbv52.SetText(string.Join(",", apanisong12));
            tbv52.SetTjForegroud();
            dsf5.QJDX = tbv52;
            PK10.Main.enty.TextBlockTValue tbv53 = new PK10.Main.enty.TextBlockTValue();
            tbv53.SetText(string.Join(",", bpanisong6));
            tbv53.SetTjForegroud();
            dsf5.QJDS = tbv53;
            PK10.Main.enty.TextBlockTValue tbv54 = new PK10.Main.enty.TextBlockTValue();
            tbv54.SetText(string.Join(",", bpanisong12));
            tbv54.SetTjForegroud();
            dsf5.QJZH = tbv54;
            PK10.Main.enty.TextBlockTValue tbv55 = new PK10.Main.enty.TextBlockTValue();
            tbv55.SetText(string.Join(",", bpanisong18));
            tbv55.SetTjForegroud();
            dsf5.QJ012 = tbv55;
            zh12list.Add(dsf5);


            Zh21 dsf2 = new Zh21();
            dsf2.Qs = "当前遗漏";
            PK10.Main.enty.TextBlockTValue tbv21 = new PK10.Main.enty.TextBlockTValue();
            // Current gaps after the last draw; a slot hit in the last draw shows 0.
            tbv21.SetText(string.Join(",", apanisong));
            tbv21.SetTjForegroud();
            dsf2.N10Fb = tbv21;
            PK10.Main.enty.TextBlockTValue tbv22 = new PK10.Main.enty.TextBlockTValue();
            tbv22.SetText(string.Join(",", apanisong7));
            tbv22.SetTjForegroud();
            dsf2.QJDX = tbv22;
            PK10.Main.enty.TextBlockTValue tbv233 = new PK10.Main.enty.TextBlockTValue();
            tbv233.SetText(string.Join(",", bpanisong));
            tbv233.SetTjForegroud();
            dsf2.QJDS = tbv233;
            PK10.Main.enty.TextBlockTValue tbv23 = new PK10.Main.enty.TextBlockTValue();
            tbv23.SetText(string.Join(",", bpanisong7));
            tbv23.SetTjForegroud();
            dsf2.QJZH = tbv23;
            PK10.Main.enty.TextBlockTValue tbv24 = new PK10.Main.enty.TextBlockTValue();
            tbv24.SetText(string.Join(",", bpanisong13));
            tbv24.SetTjForegroud();
            dsf2.QJ012 = tbv24;

            zh12list.Add(dsf2);


            Zh21 dsf3 = new Zh21();
            dsf3.Qs = "当前连续";
            PK10.Main.enty.TextBlockTValue tbv31 = new PK10.Main.enty.TextBlockTValue();
            // Current streaks: the number of consecutive draws up to the last one that hit each
            // slot, or 0 if the last draw missed it.
            tbv31.SetText(string.Join(",", apanisong5));
            tbv31.SetTjForegroud();
            dsf3.N10Fb = tbv31;
            PK10.Main.enty.TextBlockTValue tbv32 = new PK10.Main.enty.TextBlockTValue();
            tbv32.SetText(string.Join(",", apanisong11));
            tbv32.SetTjForegroud();
            dsf3.QJDX = tbv32;
            PK10.Main.enty.TextBlockTValue tbv33 = new PK10.Main.enty.TextBlockTValue();
            tbv33.SetText(string.Join(",", bpanisong5));
            tbv33.SetTjForegroud();
            dsf3.QJDS = tbv33;
            PK10.Main.enty.TextBlockTValue tbv34 = new PK10.Main.enty.TextBlockTValue();
            tbv34.SetText(string.Join(",", bpanisong11));
            tbv34.SetTjForegroud();
            dsf3.QJZH = tbv34;
            PK10.Main.enty.TextBlockTValue tbv35 = new PK10.Main.enty.TextBlockTValue();
            tbv35.SetText(string.Join(",", bpanisong17));
            tbv35.SetTjForegroud();
            dsf3.QJ012 = tbv35;

            // This is the final row of the list, the one ddfunction1 scrolls into view.
            zh12list.Add(dsf3);

        }
        /// <summary>
        /// Waits 50 ms only while the header control has not been found yet, giving the grid time
        /// to create its header visuals. It then draws the lines and scrolls to the last row, which
        /// always exists because main_jishu adds seven summary rows.
        /// </summary>
        async void ddfunction1()
        {

            int yanc = 0;
            if (t9 == null) yanc = 50;
            //滚动条竖滚动到最底部

            var slowTask2 = Task.Delay(yanc);
            await slowTask2;
            ddfunction();

            // If this moves the view, gridList_ScrollChanged passes the new offset on to the
            // adorner.
            gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
            this.UpdateLayout();

        }

        /// <summary>
        /// Header control the trend lines attach to; it is found once and reused across reloads.
        /// </summary>
        pk10UI.Controls.TextBlockTJ10 t9;
        /// <summary>
        /// The trend-line adorner currently in the layer; it is replaced on every ddfunction call.
        /// </summary>
        TexAdorner tex2;
        int[] xlist;
        /// <summary>
        /// On first use, finds the header of column headxscolun and its child named Text_tj. It
        /// then replaces any previous adorner with a new TexAdorner over the current xlist and
        /// restores the saved scroll position.
        /// </summary>
        public void ddfunction()
        {
            if (t9 == null)
            {
                var cc = PK10.Main.Util.DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun);
                if (cc != null)
                {
                    t9 = PK10.Main.Util.DataGridPlus.FindVisualChildByName<pk10UI.Controls.TextBlockTJ10>(cc, "Text_tj");
                }
            }


            if (t9 != null)
            {
                var adorners = AdornerLayer.GetAdornerLayer(t9);
                // The adorner layer gets fixed side margins and the grid's current width before
                // the lines are added.
                adorners.Margin = new Thickness(26, 0, 15, 0);
                adorners.Width = gridList.ActualWidth;
                if (tex2 != null && adorners != null)
                {
                    // The old adorner is removed first, so only one set of lines is shown after a
                    // reload.
                    adorners.Remove(tex2);
                    tex2 = null;
                }
                if (tex2 == null && adorners != null)
                {
                    tex2 = new TexAdorner(t9, xlist, 10);
                    tex2.gridd = gridList;
                    tex2.Andor = adorners;
                    adorners.Add(tex2);

                    if (tex2 != null && datagridscrool > 0)
                    {
                        // datagridscrool holds the distance from the bottom, so Count minus it
                        // gives an offset. Example: 60 rows scrolled to offset 20 store 40; a
                        // reload with 60 rows puts the adorner back at 20, and one with 65 rows
                        // puts it at 25.
                        double value = zh12list.Count - datagridscrool;
                        tex2.setsroll(value);

                    }
                }
            }
        }

        #region datagrid控件的方法
        /// <summary>
        /// datagrid加载时行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 控件滚动动态的方法，处理滚动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            //对滚动时间进行监听，发生滚动时，会动态触发该方法响应
            double value = e.VerticalOffset;
            // Stores the distance from the bottom rather than the raw offset, so it stays
            // meaningful when a reload changes the row count.
            datagridscrool = zh12list.Count - value;
            // The adorner is moved on every scroll so its lines stay over the matching rows.
            if (tex2 != null) tex2.setsroll(value);
        }
        #endregion
    }
}
