/*
 * Builds a draw-history statistics grid: load_data fetches history records on a background task,
 * main_jishu walks them oldest-first to build one Zh21 row per record plus six summary rows, and
 * ddfunction1/ddfunction then attach a TexAdorner over the header's TextBlockTJ10 to draw a trend
 * line. main_jishu also fills the shared xlist field, which the adorner uses as its data series,
 * so it must finish before ddfunction runs. The scroll handler and ddfunction share datagridscrool
 * so the overlay keeps its scroll position across reloads.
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
using System.Windows.Documents;
using System.Windows.Threading;

namespace PK10.Main.page
{
    /// <summary>
    /// 主页大小单双
    /// </summary>
    public partial class Page_zh210 : Page
    {
        /// <summary>
        /// Header control found inside the third template column's header template; it is cached
        /// after the first successful lookup so the visual-tree search happens only once.
        /// </summary>
        private TextBlockTJ10 t9 = null;
        /// <summary>
        /// The trend-line adorner currently in the adorner layer; ddfunction removes and replaces
        /// it on every reload.
        /// </summary>
        private TexAdorner tex2 = null;
        /// <summary>
        /// One slot per history record, filled in draw order with the 0-based index of each matched
        /// number; handed to TexAdorner as the plotted series.
        /// </summary>
        private int[] xlist;

        /// <summary>
        /// These three start at -1, so the first load_data call with any other values always passes
        /// the change check and loads data.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;
        private int Is_showkj = -1;


        /// <summary>
        /// Row source for the grid: per-draw rows first, then a blank separator row and six summary
        /// rows, always in that order.
        /// </summary>
        private List<Zh21> zh12list = new List<Zh21>();
        /// <summary>
        /// Distance from the bottom, stored as row count minus vertical offset, so a reload can
        /// restore the overlay's position relative to the newest rows.
        /// </summary>
        private double datagridscrool = 0;
        /// <summary>
        /// Header position passed to DataGridPlus.GetColumnHeaderFromColumnint to locate the header
        /// holding Text_tj; it shifts when the draw-numbers column is collapsed.
        /// </summary>
        private int headxscolun = 3;

        public Page_zh210()
        {
            InitializeComponent();
            

            // Row headers show 1-based row numbers, set as each row is generated.
            gridList.LoadingRow += DataGridSoftware_LoadingRow;
        }

        /// <summary>
        /// Reloads only when the delay count, stats count or show-numbers flag differs from the
        /// last call; otherwise it does nothing.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {
            if (Yanchi_qs != Yanchi_qs_in || Tongji_qs != Tongji_qs_in || Is_showkj != Is_showkj_in)
            {
                // When a row set already exists and the other two values are unchanged, a change of
                // the show-numbers flag only toggles column visibility and returns before the reload.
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
                        // One fewer visible column now precedes the Text_tj header, so its lookup
                        // position moves down by one.
                        headxscolun--;
                    }
                    if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in) return;

                }
                Yanchi_qs = Yanchi_qs_in;
                Tongji_qs = Tongji_qs_in;

                // The history query runs off the UI thread; the await resumes on the caller's
                // context, so the grid assignments below run on the UI thread.
                var slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(10, 10, Yanchi_qs, Tongji_qs));
                await slowTask;
                List<Pk10_Enty> result = slowTask.Result;



                // Rows are rebuilt from scratch into a fresh list on the UI thread; main_jishu
                // appends to it and fills xlist. The bound list stays untouched.
                zh12list = new List<Zh21>();
                main_jishu(result);

                try
                {
                    // ItemsSource is first set to a throwaway list because assigning the same list
                    // instance again would not make the grid regenerate its rows.
                    gridList.ItemsSource = new List<Zh21>();
                    gridList.ItemsSource = zh12list;
                    // Attaches the trend overlay and scrolls to the end; it needs the rows bound
                    // first.
                    ddfunction1();
                }
                catch (Exception ex)
                {


                }



            }
        }


        /// <summary>
        /// Single oldest-to-newest pass that keeps running miss and streak counters for each number
        /// and each group, records every draw's state as a row, then appends summary rows built
        /// from the final counters. Maxima for misses are updated at the moment of a hit, and
        /// maxima for streaks at the moment of a miss.
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result)
        {
            int[] num1 = new int[10];//10个号码 当前遗漏
            int[] num2 = new int[10];//10个号码 遗漏值
            int[] num4 = new int[10];//10个号码 出现次数
            int[] num31 = new int[10];//10个号码 遗漏最大
            int[] num3 = new int[10];//10个号码 当前连续
            int[] num35 = new int[10];//10个号码 连续最大

            int[] num60 = new int[10];//大小 当前遗漏
            int[] num49 = new int[10];//大小 遗漏值
            int[] num61 = new int[10];//大小 出现次数
            int[] num62 = new int[10];//大小 遗漏最大
            int[] num63 = new int[10];//大小 当前连续
            int[] num55 = new int[10];//大小 连续最大

            int[] num37 = new int[9];//单双 当前遗漏
            int[] num65 = new int[9];//单双 遗漏值
            int[] num51 = new int[9];//单双 出现次数
            int[] num57 = new int[9];//单双 遗漏最大
            int[] num68 = new int[10];//单双 当前连续
            int[] num66 = new int[9];//单双 连续最大

            int[] num70 = new int[3];//质合 当前遗漏
            int[] num71 = new int[3];//质合 遗漏值
            int[] num72 = new int[3];//质合 出现次数
            int[] num73 = new int[3];//质合 遗漏最大
            int[] num74 = new int[3];//质合 当前连续
            int[] num75 = new int[3];//质合 连续最大

            int[] num80 = new int[3];//012路 当前遗漏
            int[] num81 = new int[3];//012路 遗漏值
            int[] num82 = new int[3];//012路 出现次数
            int[] num83 = new int[3];//012路 遗漏最大
            int[] num84 = new int[3];//012路 当前连续
            int[] num85 = new int[3];//012路 连续最大


            // Rebuilt on every pass so the overlay always matches the current records.
            xlist = new int[result.Count];

            int num50 = 0;
            string[] n8 = new string[] { "小", "大" };
            string[] n9 = new string[] { "单", "双" };
            string[] n10 = new string[] { "质", "合" };
            int[] n11 = new int[] { 0, 1, 2 };
            // Numbers counted as 质; lookups search for "value," so "1" matches "1," while "10"
            // searches for "10," and is not found.
            string n12 = "1,2,3,5,7,";



            foreach (Pk10_Enty rdr in result)
            {
                Zh21 page_zhu = new Zh21();

                page_zhu.Qs = rdr.Qh;

                // The display string of the drawn numbers comes from ProcessZh.Formatstrout; the
                // raw comma-separated Zjhm string is still split below for counting.
                page_zhu.Kjsj = ProcessZh.Formatstrout(rdr.Zjhm);
                TextBlockTValue tx10Bet = new TextBlockTValue();  //号码
                TextBlockTValue tx2QJDXBet = new TextBlockTValue();//大小
                TextBlockTValue tx2QJDSBet = new TextBlockTValue();//单双
                TextBlockTValue tx2QJZHBet = new TextBlockTValue();//质合
                TextBlockTValue tx2QJ012Bet = new TextBlockTValue();


                string[] vArr = rdr.Zjhm.Split(',');
                List<string> sbejg = new List<string>();

                // Tests numbers 1 to 10 against every value in the record. Example: if number 3
                // has missed 4 draws, num1[2] is 4; on a hit, num31[2] becomes max(num31[2], 4),
                // num3[2] increases, num1[2] resets to 0 and num2[2] shows 3 itself.
                for (int j = 1; j <= 10; j++)
                {
                    bool foundA = false;
                    foreach (String vItem in vArr)
                    {
                        if (int.Parse(vItem) == j)
                        {
                            // The finished miss run is folded into the longest-miss value before
                            // the counter is reset.
                            int temp_m = num1[j - 1];
                            if (temp_m > num31[j - 1])
                            {
                                num31[j - 1] = temp_m;
                            }

                            num3[j - 1]++;
                            xlist[num50] = j - 1;
                            num50++;
                            // On a hit the display slot holds the number itself rather than a miss
                            // count, which tells hit cells apart from miss cells in the row text.
                            num1[j - 1] = 0; num2[j - 1] = j;

                            // Each hit adds an "index,color,color" entry that checkedText receives
                            // after SetText.
                            sbejg.Add((j - 1) + ",#dc0f0f,White");


                            num4[j - 1]++;
                            foundA = true;
                        }
                    }

                    // On a miss the display shows the growing miss count, and the streak that just
                    // ended is folded into the longest streak before it is reset.
                    if (!foundA)
                    {
                        num1[j - 1]++;
                        num2[j - 1] = num1[j - 1];

                        int somenum3 = num3[j - 1];
                        if (somenum3 > num35[j - 1])
                        {
                            num35[j - 1] = somenum3;
                        }
                        num3[j - 1] = 0;
                    }
                }

                // SetText must come before the checkedText calls, which address positions in the
                // text just set.
                tx10Bet.SetText(string.Join(",", num2));
                foreach (string itemObj in sbejg)
                {
                    tx10Bet.checkedText(itemObj);
                }
                page_zhu.N10Fb = tx10Bet;
                //遗漏大小(还是2位的)
                string b_11 = "小";
                // Big/small uses only the first value of the record: above 5 is 大 (index 1),
                // otherwise 小 (index 0). Example: a first value of 7 resets num60[1], stores -1002
                // in num49[1], and raises num60[0] by one.
                if (int.Parse(vArr[0]) > 5) { b_11 = "大"; }
                string t_text = "";
                for (int j = 0; j < n8.Length; j++)
                {
                    if (n8[j] == b_11)
                    {
                        int temp_m = num60[j];
                        if (temp_m > num62[j])
                        {
                            num62[j] = temp_m;
                        }

                        num63[j]++;
                        num60[j] = 0;
                        num61[j]++;
                        if (b_11 == "小")
                        {
                            t_text = j + ",#dc0f0f,White";
                            // The negative markers keep hit slots apart from miss counts in the
                            // joined string and are swapped for their labels after the join.
                            num49[j] = -1001;
                        }
                        if (b_11 == "大")
                        {
                            t_text = j + ",#1bbb0b,White";
                            num49[j] = -1002;
                        }
                    }
                    else
                    {
                        num60[j]++;
                        num49[j] = num60[j];

                        int somenum3 = num63[j];
                        if (somenum3 > num55[j])
                        {
                            num55[j] = somenum3;
                        }
                        num63[j] = 0;
                    }
                }
                // Example: when 小 has missed twice and 大 hit, "2,-1002" becomes "2,大".
                string tShow = string.Join(",", num49);
                tShow = tShow.Replace("-1001", "小");
                tShow = tShow.Replace("-1002", "大");
                tx2QJDXBet.SetText(tShow);
                tx2QJDXBet.checkedText(t_text);
                page_zhu.QJDX = tx2QJDXBet;
                //遗漏单双(还是2位的)
                b_11 = "单";
                // Odd/even also looks only at the first value; an even value counts as 双, index 1.
                if (int.Parse(vArr[0]) % 2 == 0) { b_11 = "双"; }
                t_text = "";
                for (int j = 0; j < n9.Length; j++)
                {
                    if (n9[j] == b_11)
                    {
                        int temp_m = num37[j];
                        if (temp_m > num57[j])
                        {
                            num57[j] = temp_m;
                        }

                        // Only indices 0 and 1 are touched by this loop, following n9.
                        num68[j]++;
                        num37[j] = 0;
                        num51[j]++;
                        if (b_11 == "单")
                        {
                            t_text = j + ",#dc0f0f,White";
                            num65[j] = -1001;
                        }
                        if (b_11 == "双")
                        {
                            t_text = j + ",#1bbb0b,White";
                            num65[j] = -1002;
                        }
                    }
                    else
                    {
                        num37[j]++;
                        num65[j] = num37[j];

                        int somenum3 = num68[j];
                        if (somenum3 > num66[j])
                        {
                            num66[j] = somenum3;
                        }
                        num68[j] = 0;
                    }
                }
                tShow = string.Join(",", num65);
                tShow = tShow.Replace("-1001", "单");
                tShow = tShow.Replace("-1002", "双");
                tx2QJDSBet.SetText(tShow);
                tx2QJDSBet.checkedText(t_text);
                page_zhu.QJDS = tx2QJDSBet;
                //遗漏质合
                b_11 = "合";
                // Prime/composite: 质 at index 0 when the first value is in n12, otherwise 合 at
                // index 1; the counting and marker steps mirror the two blocks above.
                if (n12.IndexOf(vArr[0] + ",") >= 0) { b_11 = "质"; }
                t_text = "";
                for (int j = 0; j < n10.Length; j++)
                {
                    if (n10[j] == b_11)
                    {
                        int temp_m = num70[j];
                        if (temp_m > num73[j])
                        {
                            num73[j] = temp_m;
                        }

                        num74[j]++;
                        num70[j] = 0;
                        num72[j]++;
                        if (b_11 == "质")
                        {
                            t_text = j + ",#dc0f0f,White";
                            num71[j] = -1001;
                        }
                        if (b_11 == "合")
                        {
                            t_text = j + ",#1bbb0b,White";
                            num71[j] = -1002;
                        }
                    }
                    else
                    {
                        num70[j]++;
                        num71[j] = num70[j];

                        int somenum3 = num74[j];
                        if (somenum3 > num75[j])
                        {
                            num75[j] = somenum3;
                        }
                        num74[j] = 0;
                    }
                }
                tShow = string.Join(",", num71);
                tShow = tShow.Replace("-1001", "质");
                tShow = tShow.Replace("-1002", "合");
                tx2QJZHBet.SetText(tShow);
                tx2QJZHBet.checkedText(t_text);

                page_zhu.QJZH = tx2QJZHBet;

                //小数字012路
                int temp50 = int.Parse(vArr[0]) % 3;
                t_text = "";
                for (int j = 0; j < n11.Length; j++)
                {
                    if (n11[j] == temp50)
                    {
                        int temp_m = num80[j];
                        if (temp_m > num83[j])
                        {
                            num83[j] = temp_m;
                        }

                        num84[j]++;
                        num80[j] = 0;
                        // Unlike the other groups, the hit slot holds the route number itself, so
                        // no marker replacement is needed after the join.
                        num81[j] = j;
                        num82[j]++;
                        if (temp50 == 0)
                        {
                            t_text = j + ",#dc0f0f,White";
                        }
                        if (temp50 == 1)
                        {
                            t_text = j + ",#1bbb0b,White";
                        }
                        // Route 2 has no earlier color branch, so this line gives it the third
                        // color; it only runs when temp50 is 2.
                        if (j == 2)//色块观察点
                            t_text = j + ",#1139a4,White";
                    }
                    else
                    {
                        num80[j]++;
                        num81[j] = num80[j];

                        int somenum3 = num84[j];
                        if (somenum3 > num85[j])
                        {
                            num85[j] = somenum3;
                        }
                        num84[j] = 0;
                    }
                }
                tShow = string.Join(",", num81);
                tx2QJ012Bet.SetText(tShow);
                tx2QJ012Bet.checkedText(t_text);
                page_zhu.QJ012 = tx2QJ012Bet;




                // Plain remainders of the first value by 4 to 9, shown as text with no miss
                // tracking. Example: 7 gives 3, 2, 1, 0, 7, 7.
                page_zhu.QJC4 = int.Parse(vArr[0]) % 4 + "";
                page_zhu.QJC5 = int.Parse(vArr[0]) % 5 + "";
                page_zhu.QJC6 = int.Parse(vArr[0]) % 6 + "";
                page_zhu.QJC7 = int.Parse(vArr[0]) % 7 + "";
                page_zhu.QJC8 = int.Parse(vArr[0]) % 8 + "";

                page_zhu.QJC9 = int.Parse(vArr[0]) % 9 + "";

                // Rows are appended in the order the query returned them, so the last draw row
                // holds the current state of every counter.
                zh12list.Add(page_zhu);
            }


            //开始计算遗漏统计最大遗漏当前遗漏平均遗漏最大连续
            Zh21 rdr_kongbai = new Zh21();
            // Empty row that sets the summary rows apart from the draw rows.
            zh12list.Add(rdr_kongbai);

            Zh21 zhu_num32 = new Zh21();
            zhu_num32.Qs = "出现次数";
            TextBlockTValue textBlockTJ10 = new TextBlockTValue();
            // The total record count is the divisor passed with each set of hit counts to
            // TjfxUtil.Pjyl_Util for the average-miss row.
            int numcf = result.Count;
            textBlockTJ10.SetText(string.Join(",", num4));
            textBlockTJ10.SetTjForegroud();
            zhu_num32.N10Fb = textBlockTJ10;
            TextBlockTValue QJDX32 = new TextBlockTValue();
            QJDX32.SetText(string.Join(",", num61));
            QJDX32.SetTjForegroud();
            zhu_num32.QJDX = QJDX32;
            TextBlockTValue QJDS32 = new TextBlockTValue();
            QJDS32.SetText(string.Join(",", num51));
            QJDS32.SetTjForegroud();
            zhu_num32.QJDS = QJDS32;
            TextBlockTValue QJZH32 = new TextBlockTValue();
            QJZH32.SetText(string.Join(",", num72));
            QJZH32.SetTjForegroud();
            zhu_num32.QJZH = QJZH32;
            TextBlockTValue QJ012_32 = new TextBlockTValue();
            QJ012_32.SetText(string.Join(",", num82));
            QJ012_32.SetTjForegroud();
            zhu_num32.QJ012 = QJ012_32;
            zh12list.Add(zhu_num32);


            Zh21 zhu_num33 = new Zh21();
            zhu_num33.Qs = "平均遗漏";
            TextBlockTValue textBlockTJ11 = new TextBlockTValue();
            // TjfxUtil.Pjyl_Util returns one value per group slot, computed from that slot's hit
            // count and the total record count.
            int[] intlist = TjfxUtil.Pjyl_Util(num4, numcf);
            textBlockTJ11.SetText(string.Join(",", intlist));
            textBlockTJ11.SetTjForegroud();
            zhu_num33.N10Fb = textBlockTJ11;
            TextBlockTValue QJDX33 = new TextBlockTValue();
            intlist = TjfxUtil.Pjyl_Util(num61, numcf);
            QJDX33.SetText(string.Join(",", intlist));
            QJDX33.SetTjForegroud();
            zhu_num33.QJDX = QJDX33;
            TextBlockTValue QJDS33 = new TextBlockTValue();
            intlist = TjfxUtil.Pjyl_Util(num51, numcf);
            QJDS33.SetText(string.Join(",", intlist));
            QJDS33.SetTjForegroud();
            zhu_num33.QJDS = QJDS33;
            TextBlockTValue QJZH33 = new TextBlockTValue();
            intlist = TjfxUtil.Pjyl_Util(num72, numcf);
            QJZH33.SetText(string.Join(",", intlist));
            QJZH33.SetTjForegroud();
            zhu_num33.QJZH = QJZH33;
            TextBlockTValue QJ012_33 = new TextBlockTValue();
            intlist = TjfxUtil.Pjyl_Util(num82, numcf);
            QJ012_33.SetText(string.Join(",", intlist));
            QJ012_33.SetTjForegroud();
            zhu_num33.QJ012 = QJ012_33;
            zh12list.Add(zhu_num33);


            Zh21 zhu_num34 = new Zh21();
            zhu_num34.Qs = "最大遗漏";

            //num1,遗漏最大
            for (int i = 0; i < num31.Length; i++)
            {
                int temp_99 = num1[i];
                if (temp_99 > num31[i])
                {
                    num31[i] = temp_99;
                }
            }

            TextBlockTValue textBlockTJ12 = new TextBlockTValue();
            textBlockTJ12.SetText(string.Join(",", num31));
            textBlockTJ12.SetTjForegroud();
            zhu_num34.N10Fb = textBlockTJ12;
            //num60遗漏最大
            for (int i = 0; i < num62.Length; i++)
            {
                int temp_99 = num60[i];
                if (temp_99 > num62[i])
                {
                    num62[i] = temp_99;
                }
            }
            TextBlockTValue QJDX34 = new TextBlockTValue();
            QJDX34.SetText(string.Join(",", num62));
            QJDX34.SetTjForegroud();
            zhu_num34.QJDX = QJDX34;
            //num37遗漏最大
            for (int i = 0; i < num57.Length; i++)
            {
                int temp_99 = num37[i];
                if (temp_99 > num57[i])
                {
                    num57[i] = temp_99;
                }
            }
            TextBlockTValue QJDS34 = new TextBlockTValue();
            QJDS34.SetText(string.Join(",", num57));
            QJDS34.SetTjForegroud();
            zhu_num34.QJDS = QJDS34;
            //num70遗漏最大
            for (int i = 0; i < num73.Length; i++)
            {
                int temp_99 = num70[i];
                if (temp_99 > num73[i])
                {
                    num73[i] = temp_99;
                }
            }
            TextBlockTValue QJZH34 = new TextBlockTValue();
            QJZH34.SetText(string.Join(",", num73));
            QJZH34.SetTjForegroud();
            zhu_num34.QJZH = QJZH34;
            //num80遗漏最大
            for (int i = 0; i < num83.Length; i++)
            {
                int temp_99 = num80[i];
                if (temp_99 > num83[i])
                {
                    num83[i] = temp_99;
                }
            }
            TextBlockTValue QJ012_34 = new TextBlockTValue();
            QJ012_34.SetText(string.Join(",", num83));
            QJ012_34.SetTjForegroud();
            zhu_num34.QJ012 = QJ012_34;
            zh12list.Add(zhu_num34);


            // Longest streaks combine the arrays updated at each miss with the streaks still running.
            for (int i = 0; i < num35.Length; i++)
            {
                if (num35[i] < num3[i])
                    num35[i] = num3[i];
            }
            for (int i = 0; i < num55.Length; i++)
            {
                if (num55[i] < num63[i])
                    num55[i] = num63[i];
            }
            for (int i = 0; i < num66.Length; i++)
            {
                if (num66[i] < num68[i])
                    num66[i] = num68[i];
            }
            for (int i = 0; i < num75.Length; i++)
            {
                if (num75[i] < num74[i])
                    num75[i] = num74[i];
            }
            for (int i = 0; i < num85.Length; i++)
            {
                if (num85[i] < num84[i])
                    num85[i] = num84[i];
            }
            Zh21 zhu_num35 = new Zh21();
            zhu_num35.Qs = "最大连续";
            TextBlockTValue textBlockTJ13 = new TextBlockTValue();
            textBlockTJ13.SetText(string.Join(",", num35));
            textBlockTJ13.SetTjForegroud();
            zhu_num35.N10Fb = textBlockTJ13;
            TextBlockTValue QJDX35 = new TextBlockTValue();
            QJDX35.SetText(string.Join(",", num55));
            QJDX35.SetTjForegroud();
            zhu_num35.QJDX = QJDX35;
            TextBlockTValue QJDS35 = new TextBlockTValue();
            QJDS35.SetText(string.Join(",", num66));
            QJDS35.SetTjForegroud();
            zhu_num35.QJDS = QJDS35;
            TextBlockTValue QJZH35 = new TextBlockTValue();
            QJZH35.SetText(string.Join(",", num75));
            QJZH35.SetTjForegroud();
            zhu_num35.QJZH = QJZH35;
            TextBlockTValue QJ012_35 = new TextBlockTValue();
            QJ012_35.SetText(string.Join(",", num85));
            QJ012_35.SetTjForegroud();
            zhu_num35.QJ012 = QJ012_35;
            zh12list.Add(zhu_num35);



            Zh21 zhu_num40 = new Zh21();
            // The counters as they stand after the newest record, i.e. how long each slot has gone
            // without a hit.
            zhu_num40.Qs = "当前遗漏";
            TextBlockTValue tx50 = new TextBlockTValue();
            tx50.SetText(string.Join(",", num1));
            tx50.SetTjForegroud();
            zhu_num40.N10Fb = tx50;
            TextBlockTValue tx60 = new TextBlockTValue();
            tx60.SetText(string.Join(",", num60));
            tx60.SetTjForegroud();
            zhu_num40.QJDX = tx60;
            TextBlockTValue tx70 = new TextBlockTValue();
            tx70.SetText(string.Join(",", num37));
            tx70.SetTjForegroud();
            zhu_num40.QJDS = tx70;
            TextBlockTValue tx80 = new TextBlockTValue();
            tx80.SetText(string.Join(",", num70));
            tx80.SetTjForegroud();
            zhu_num40.QJZH = tx80;
            TextBlockTValue tx90 = new TextBlockTValue();
            tx90.SetText(string.Join(",", num80));
            tx90.SetTjForegroud();
            zhu_num40.QJ012 = tx90;
            zh12list.Add(zhu_num40);


            Zh21 zhu_num41 = new Zh21();
            // Hit streaks still running at the newest record.
            zhu_num41.Qs = "当前连续";
            TextBlockTValue tx50c = new TextBlockTValue();
            tx50c.SetText(string.Join(",", num3));
            tx50c.SetTjForegroud();
            zhu_num41.N10Fb = tx50c;
            TextBlockTValue tx60c = new TextBlockTValue();
            tx60c.SetText(string.Join(",", num63));
            tx60c.SetTjForegroud();
            zhu_num41.QJDX = tx60c;
            TextBlockTValue tx70c = new TextBlockTValue();
            tx70c.SetText(string.Join(",", num68));
            tx70c.SetTjForegroud();
            zhu_num41.QJDS = tx70c;
            TextBlockTValue tx80c = new TextBlockTValue();
            tx80c.SetText(string.Join(",", num74));
            tx80c.SetTjForegroud();
            zhu_num41.QJZH = tx80c;
            TextBlockTValue tx90c = new TextBlockTValue();
            tx90c.SetText(string.Join(",", num84));
            tx90c.SetTjForegroud();
            zhu_num41.QJ012 = tx90c;
            zh12list.Add(zhu_num41);
        }


        /// <summary>
        /// On the first run the header template may not be generated yet, so it waits 50 ms before
        /// looking for Text_tj; once t9 is cached, it runs with no delay.
        /// </summary>
        private async void ddfunction1()
        {
            int yanc = 0;
            if (t9 == null)
                yanc = 50;

            Task task = Task.Delay(yanc);
            await task;
            ddfunction();


            //datagrid 滚动停在最末行
            gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
            //控件重载 让控件里面数据显示
            this.UpdateLayout();

        }


        /// <summary>
        /// Finds and caches the header control, then replaces any existing TexAdorner with one
        /// built from the current xlist, so the overlay always reflects the last counting pass.
        /// </summary>
        public void ddfunction()
        {
            if (t9 == null)
            {
                // The lookup can return null while the header is not yet realized; t9 stays null
                // and the next call tries again.
                var col1 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun); //3  从1开始编号第四行的列名
                if (col1 != null)
                {
                    //寻找模板中的控件
                    t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ10>(col1, "Text_tj");//寻找某个控件名字的TextJBlockT1控件 
                }
            }

            if (t9 != null)
            {
                AdornerLayer myAdornerLayer = AdornerLayer.GetAdornerLayer(t9);
                // The layer is sized to the full grid width so the adorner can draw across the
                // number columns.
                myAdornerLayer.Margin = new Thickness(26, 0, 15, 0);
                myAdornerLayer.Width = gridList.ActualWidth;

                if (tex2 != null && myAdornerLayer != null)
                {
                    // The old adorner is removed first so only one trend line is ever drawn.
                    myAdornerLayer.Remove(tex2);
                    tex2 = null;
                }
                if (tex2 == null && myAdornerLayer != null)
                {

                    tex2 = new TexAdorner(t9, xlist, 10);
                    //datagridview1赋值
                    tex2.gridd = this.gridList;
                    tex2.Andor = myAdornerLayer;
                    myAdornerLayer.Add(tex2);

                    if (tex2 != null && datagridscrool > 0)
                    {

                        // Converts the stored distance from the bottom back into an offset for the
                        // new row count. Example: 120 rows scrolled to offset 40 stored 80; after
                        // a reload to 130 rows the overlay is set to 50, keeping the same distance
                        // from the end.
                        double minverticalOffset = this.zh12list.Count - datagridscrool;
                        tex2.setsroll(minverticalOffset);
                    }


                }

            }
        }

        private void DataGridSoftware_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            // GetIndex is 0-based, so the first row shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// Bubbled ScrollChanged from the grid's inner ScrollViewer; it records the distance from
        /// the bottom for later reloads and moves the current overlay in step with the rows.
        /// </summary>
        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            double temp = e.VerticalOffset;

            datagridscrool = zh12list.Count - temp;
            if (tex2 != null)
                tex2.setsroll(temp);
        }
    }
}
