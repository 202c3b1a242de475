/*
 * Loads a range of past draws on a worker thread and turns each draw into a grid row showing its
 * numbers and the 龙/虎 outcome of five position pairs. It then appends a blank row and six summary
 * rows of counts, gaps and runs. load_data decides whether a call needs a refetch or only a column
 * visibility change, then fetches through pk10DB, hands the list to main_jishu and binds zh01list
 * to gridList. main_jishu fills a fresh zh01list on the UI thread after the fetch, before the grid
 * is bound. Timestamps for each stage are written to an ini section along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PK10.Main.Util;
using PK10.Main.enty;

namespace PK10.Main.page
{
    /// <summary>
    /// Interaction logic for page
    /// </summary>
    public partial class Page_zh01 : System.Windows.Controls.Page
    {

        /// <summary>
        /// Grid rows: one per draw, then the separator and summary rows. load_data points this at a
        /// fresh list after each fetch, main_jishu appends to it and load_data binds that instance
        /// as ItemsSource.
        /// </summary>
        List<Zh01> zh01list = new List<Zh01>();

        /// <summary>
        /// Arguments of the last applied load. Starting at -1 means a first call differs from them
        /// unless all four arguments are -1, in which case that call returns at once.
        /// </summary>
        int Yanchi_qs = -1, Tongji_qs = -1, Is_showkj = -1, Is_showkjfb = -1;

        /// <summary>
        /// Counts calls that reach the fetch; the count is written under key w of section wri, next
        /// to the stage timestamps wri1 to wri4.
        /// </summary>
        int wri = 0;

        public Page_zh01()
        {
            InitializeComponent();
        }

        
        /// <summary>
        /// Yanchi_qs_in and Tongji_qs_in are passed to the history query. Is_showkj_in and
        /// Is_showkjfb_in equal to 1 show the 开奖号码 and 号码分布 columns; any other value collapses
        /// them.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {
            // Arguments identical to the last call change nothing, so repeated calls do not
            // refetch.
            if (Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && Is_showkj == Is_showkj_in && Is_showkjfb == Is_showkjfb_in) return;

            // A changed show flag only toggles a column. When rows are already loaded and no other
            // argument changed, the method stops here and keeps the existing data; otherwise it
            // falls through to a full load.
            if (Is_showkj != Is_showkj_in)
            {
                Is_showkj = Is_showkj_in;
                if (Is_showkj == 1)
                    gridList.Columns[1].Visibility = System.Windows.Visibility.Visible;
                else
                    gridList.Columns[1].Visibility = System.Windows.Visibility.Collapsed;
                if (zh01list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && Is_showkjfb == Is_showkjfb_in) return;
            }

            // Same pattern for the distribution column; column indexes 1 and 2 follow the order of
            // the XAML columns.
            if (Is_showkjfb != Is_showkjfb_in)
            {
                Is_showkjfb = Is_showkjfb_in;
                if (Is_showkjfb == 1)
                    gridList.Columns[2].Visibility = System.Windows.Visibility.Visible;
                else
                    gridList.Columns[2].Visibility = System.Windows.Visibility.Collapsed;
                if (zh01list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in) return;
            }

            // wri1 marks the start of the fetch; wri2, wri3 and wri4 below mark the end of the
            // fetch, of the computation and of the binding, giving per-stage timings.
            wri++;
            IniFiles.instance.IniWritevalue("wri", "w", wri + "");
            IniFiles.instance.IniWritevalue("wri", "wri1",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ssfff"));

            // The range is recorded before the fetch, so a second call with the same four values
            // while this one is still running returns at the check above.
            Yanchi_qs = Yanchi_qs_in;
            Tongji_qs = Tongji_qs_in;

            // The history query runs on a thread-pool task so the UI thread stays free; the await
            // resumes on the UI thread, where gridList may be touched again.
            Task<List<Pk10_Enty>> slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_p_history(Yanchi_qs, Tongji_qs));

            try
            {
                await slowTask;
            }
            catch (Exception)
            {
                return;
            }
            List<Pk10_Enty> pk10Enty_all = slowTask.Result;

            IniFiles.instance.IniWritevalue("wri", "wri2", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ssfff"));
            // main_jishu runs on the UI thread into a fresh list and writes only to zh01list and
            // its own locals; the bound list stays untouched.
            zh01list = new List<Zh01>();
            main_jishu(pk10Enty_all);
            IniFiles.instance.IniWritevalue("wri", "wri3", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ssfff"));

            // Setting ItemsSource to the same list instance it already holds would not make the
            // grid re-read it, so it is first set to an empty list to force a fresh bind.
            try
            {
                // 清空DataGrid数据
                gridList.ItemsSource = new List<Zh01>();

                // 给DataGrid设置数据源
                gridList.ItemsSource = zh01list;

                // Selecting the last row and scrolling to it brings the summary rows into view;
                // the selection is then cleared so no row stays highlighted.
                gridList.SelectedIndex = gridList.Items.Count - 1;
                gridList.ScrollIntoView(gridList.SelectedItem);
                gridList.SelectedIndex = -1;

                // 设置行号
                gridList.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
                IniFiles.instance.IniWritevalue("wri", "wri4", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ssfff"));
            }
            catch (Exception)
            { 
            }
        }


        /// <summary>
        /// Builds one Zh01 per item of result, in the given order, then the summary rows, all
        /// appended to zh01list. The five pairs are handled by five copies of one loop, each with
        /// its own arrays: suffix _10 compares positions 1 and 10 (GJLH), _5 positions 2 and 9
        /// (YJLH), _4 positions 3 and 8 (JJLH), _3 positions 4 and 7 (D4LH), _2 positions 5 and 6
        /// (D5LH). The current values in the summary describe the state after the last item of
        /// result.
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result)
        {
                    // Every array is indexed by outcome, 0 for 龙 and 1 for 虎. Only these two slots
                    // are ever written, so slots 2 to 9 stay 0 and appear as trailing zeros in
                    // every joined string. zsz_temp is the current gap (draws since the outcome
                    // last occurred), zsz_all the longest closed gap, zscs_all the count of
                    // occurrences.
                    int[] Gry_zsz_temp_10 = new int[10];
                    int[] Gry_zsz_all_10 = new int[10];//遗漏的历史记录
                    int[] Gry_zscs_all_10 = new int[10];//出现的次数

                    int[] Gry_zsz_temp_5 = new int[10];
                    int[] Gry_zsz_all_5 = new int[10];
                    int[] Gry_zscs_all_5 = new int[10];

                    int[] Gry_zsz_temp_4 = new int[10];
                    int[] Gry_zsz_all_4 = new int[10];
                    int[] Gry_zscs_all_4 = new int[10];

                    int[] Gry_zsz_temp_3 = new int[10];
                    int[] Gry_zsz_all_3 = new int[10];
                    int[] Gry_zscs_all_3 = new int[10];

                    int[] Gry_zsz_temp_2 = new int[10];
                    int[] Gry_zsz_all_2 = new int[10];
                    int[] Gry_zscs_all_2 = new int[10];

                    // lxz_temp is the current run of consecutive occurrences and lxzgengxin_all
                    // the longest closed run. lxzgengxing is the value shown in the row: -1001 or
                    // -1002 when the outcome occurs in that draw, otherwise its current gap. The
                    // markers are negative so they cannot clash with a gap, which is never below
                    // zero.
                    int[] Gry_lxz_temp_10 = new int[10];
                    int[] Gry_lxzgengxing_10 = new int[10];
                    int[] Gry_lxzgengxin_all_10 = new int[10];

                    int[] Gry_lxz_temp_5 = new int[10];
                    int[] Gry_lxzgengxing_5 = new int[10];
                    int[] Gry_lxzgengxin_all_5 = new int[10];

                    int[] Gry_lxz_temp_4 = new int[10];
                    int[] Gry_lxzgengxing_4 = new int[10];
                    int[] Gry_lxzgengxin_all_4 = new int[10];

                    int[] Gry_lxz_temp_3 = new int[10];
                    int[] Gry_lxzgengxing_3 = new int[10];
                    int[] Gry_lxzgengxin_all_3 = new int[10];

                    int[] Gry_lxz_temp_2 = new int[10];
                    int[] Gry_lxzgengxing_2 = new int[10];
                    int[] Gry_lxzgengxin_all_2 = new int[10];

                    #region 算法统计

                    // Worked example for one pair over outcomes 龙, 龙, 虎, 龙: the rows read 龙,1 then
                    // 龙,2 then 1,虎 then 龙,1 (slot 0, slot 1). Afterwards the counts are 3,1,
                    // longest gaps 1,2, longest runs 2,1, current gaps 0,1 and current runs 1,0.
                    foreach (Pk10_Enty item in result)
                    {
                        Zh01 zh = new Zh01();

                        zh.Qs = item.Qh;
                        zh.Kjsj = ProcessZh.Formatstrout(item.Zjhm);
                        // The distribution cell always lists 1 to 10 and passes every index 0 to 9
                        // to checkedText with the same colours, so it is built identically for
                        // every draw.
                        TextBlockTValue ms = new TextBlockTValue();
                        ms.SetText("1,2,3,4,5,6,7,8,9,10");
                        for (int i = 0; i < 10; i++)
                        {
                            ms.checkedText(i + ",#dc0f0f,White");
                        }
                        zh.N10Fb = ms;
                        // Zjhm must split into at least ten comma-separated entries, since indexes
                        // 0 to 9 are read below; fewer entries make the indexing throw.
                        string[] strlist = item.Zjhm.Split(',');

                        // longhu carries the index of the outcome that occurred plus two colour
                        // values, the first of which differs between 龙 and 虎. It stays empty when
                        // IslongHu returns neither label, and in that case both slots take the
                        // miss branch.
                        string longhu = "";
                        ms = new TextBlockTValue();
                        string tongjiyanse = ProcessZh.IslongHu(strlist[0], strlist[9]);
                        string[] nqh = new string[] { "龙", "虎" };
                        for (int i = 0; i < nqh.Length; i++)
                        {
                            if (nqh[i] == tongjiyanse)
                            {
                                // The gap that just ended is compared here, so the longest gap is
                                // only updated when a hit closes it; a gap still open after the
                                // last draw is folded into 最大遗漏 below.
                                if (Gry_zsz_temp_10[i] > Gry_zsz_all_10[i])
                                    Gry_zsz_all_10[i] = Gry_zsz_temp_10[i];
                                // On a hit the run grows and the gap restarts from zero.
                                Gry_lxz_temp_10[i]++;
                                Gry_zsz_temp_10[i] = 0;
                                if (tongjiyanse == "龙")
                                {
                                    longhu = i + ",#dc0f0f,White";
                                    Gry_lxzgengxing_10[i] = -1001;
                                    Gry_zscs_all_10[i]++;
                                }
                                if (tongjiyanse == "虎")
                                {
                                    longhu = i + ",#1bbb0b,White";
                                    Gry_lxzgengxing_10[i] = -1002;
                                    Gry_zscs_all_10[i]++;
                                }
                            }
                            else
                            {
                                // On a miss the gap grows and becomes the shown value. A run that
                                // just ended is compared with the longest run, which is likewise
                                // only updated when a miss closes it.
                                Gry_zsz_temp_10[i]++;
                                Gry_lxzgengxing_10[i] = Gry_zsz_temp_10[i];
                                if (Gry_lxz_temp_10[i] > Gry_lxzgengxin_all_10[i])
                                    Gry_lxzgengxin_all_10[i] = Gry_lxz_temp_10[i];
                                Gry_lxz_temp_10[i] = 0;
                            }

                        }
                        // Joining all ten slots gives a ten-entry string such as
                        // 龙,2,0,0,0,0,0,0,0,0 once the markers are replaced by their labels.
                        string lxtzstr_10 = string.Join(",", Gry_lxzgengxing_10);
                        lxtzstr_10 = lxtzstr_10.Replace("-1001", "龙");
                        lxtzstr_10 = lxtzstr_10.Replace("-1002", "虎");
                        ms.SetText(lxtzstr_10);
                        // checkedText receives the occurring outcome's index (0 or 1) with its
                        // colours, or an empty string when neither outcome occurred.
                        ms.checkedText(longhu);
                        zh.GJLH = ms;

                        longhu = "";
                        ms = new TextBlockTValue();
                        // Positions 2 and 9, same steps as above; here the count is raised once
                        // before the label checks instead of inside each, which gives the same
                        // total.
                        tongjiyanse = ProcessZh.IslongHu(strlist[1], strlist[8]);
                        for (int i = 0; i < nqh.Length; i++)
                        {
                            if (nqh[i] == tongjiyanse)
                            {
                                if (Gry_zsz_temp_5[i] > Gry_zsz_all_5[i])
                                    Gry_zsz_all_5[i] = Gry_zsz_temp_5[i];
                                Gry_lxz_temp_5[i]++;
                                Gry_zsz_temp_5[i] = 0;
                                Gry_zscs_all_5[i]++;
                                if (tongjiyanse == "龙")
                                {
                                    longhu = i + ",#dc0f0f,White";
                                    Gry_lxzgengxing_5[i] = -1001;
                                }
                                if (tongjiyanse == "虎")
                                {
                                    longhu = i + ",#1bbb0b,White";
                                    Gry_lxzgengxing_5[i] = -1002;
                                }
                            }
                            else
                            {
                                Gry_zsz_temp_5[i]++;
                                Gry_lxzgengxing_5[i] = Gry_zsz_temp_5[i];
                                if (Gry_lxz_temp_5[i] > Gry_lxzgengxin_all_5[i])
                                    Gry_lxzgengxin_all_5[i] = Gry_lxz_temp_5[i];
                                Gry_lxz_temp_5[i] = 0;
                            }

                        }
                        string lxtzstr_5 = string.Join(",", Gry_lxzgengxing_5);
                        lxtzstr_5 = lxtzstr_5.Replace("-1001", "龙");
                        lxtzstr_5 = lxtzstr_5.Replace("-1002", "虎");
                        ms.SetText(lxtzstr_5);
                        ms.checkedText(longhu);
                        zh.YJLH = ms;

                        longhu = "";
                        ms = new TextBlockTValue();
                        // Positions 3 and 8, same steps.
                        tongjiyanse = ProcessZh.IslongHu(strlist[2], strlist[7]);
                        for (int i = 0; i < nqh.Length; i++)
                        {
                            if (nqh[i] == tongjiyanse)
                            {
                                if (Gry_zsz_temp_4[i] > Gry_zsz_all_4[i])
                                    Gry_zsz_all_4[i] = Gry_zsz_temp_4[i];
                                Gry_lxz_temp_4[i]++;
                                Gry_zsz_temp_4[i] = 0;
                                Gry_zscs_all_4[i]++;
                                if (tongjiyanse == "龙")
                                {
                                    longhu = i + ",#dc0f0f,White";
                                    Gry_lxzgengxing_4[i] = -1001;
                                }
                                if (tongjiyanse == "虎")
                                {
                                    longhu = i + ",#1bbb0b,White";
                                    Gry_lxzgengxing_4[i] = -1002;
                                }
                            }
                            else
                            {
                                Gry_zsz_temp_4[i]++;
                                Gry_lxzgengxing_4[i] = Gry_zsz_temp_4[i];
                                if (Gry_lxz_temp_4[i] > Gry_lxzgengxin_all_4[i])
                                    Gry_lxzgengxin_all_4[i] = Gry_lxz_temp_4[i];
                                Gry_lxz_temp_4[i] = 0;
                            }

                        }
                        string lxtzstr_4 = string.Join(",", Gry_lxzgengxing_4);
                        lxtzstr_4 = lxtzstr_4.Replace("-1001", "龙");
                        lxtzstr_4 = lxtzstr_4.Replace("-1002", "虎");
                        ms.SetText(lxtzstr_4);
                        ms.checkedText(longhu);
                        zh.JJLH = ms;

                        longhu = "";
                        ms = new TextBlockTValue();
                        // Positions 4 and 7, same steps.
                        tongjiyanse = ProcessZh.IslongHu(strlist[3], strlist[6]);
                        for (int i = 0; i < nqh.Length; i++)
                        {
                            if (nqh[i] == tongjiyanse)
                            {
                                if (Gry_zsz_temp_3[i] > Gry_zsz_all_3[i])
                                    Gry_zsz_all_3[i] = Gry_zsz_temp_3[i];
                                Gry_lxz_temp_3[i]++;
                                Gry_zsz_temp_3[i] = 0;
                                Gry_zscs_all_3[i]++;
                                if (tongjiyanse == "龙")
                                {
                                    longhu = i + ",#dc0f0f,White";
                                    Gry_lxzgengxing_3[i] = -1001;
                                }
                                if (tongjiyanse == "虎")
                                {
                                    longhu = i + ",#1bbb0b,White";
                                    Gry_lxzgengxing_3[i] = -1002;
                                }
                            }
                            else
                            {
                                Gry_zsz_temp_3[i]++;
                                Gry_lxzgengxing_3[i] = Gry_zsz_temp_3[i];
                                if (Gry_lxz_temp_3[i] > Gry_lxzgengxin_all_3[i])
                                    Gry_lxzgengxin_all_3[i] = Gry_lxz_temp_3[i];
                                Gry_lxz_temp_3[i] = 0;
                            }

                        }
                        string lxtzstr_3 = string.Join(",", Gry_lxzgengxing_3);
                        lxtzstr_3 = lxtzstr_3.Replace("-1001", "龙");
                        lxtzstr_3 = lxtzstr_3.Replace("-1002", "虎");
                        ms.SetText(lxtzstr_3);
                        ms.checkedText(longhu);
                        zh.D4LH = ms;

                        longhu = "";
                        ms = new TextBlockTValue();
                        // Positions 5 and 6, same steps.
                        tongjiyanse = ProcessZh.IslongHu(strlist[4], strlist[5]);
                        for (int i = 0; i < nqh.Length; i++)
                        {
                            if (nqh[i] == tongjiyanse)
                            {
                                if (Gry_zsz_temp_2[i] > Gry_zsz_all_2[i])
                                    Gry_zsz_all_2[i] = Gry_zsz_temp_2[i];
                                Gry_lxz_temp_2[i]++;
                                Gry_zsz_temp_2[i] = 0;
                                Gry_zscs_all_2[i]++;
                                if (tongjiyanse == "龙")
                                {
                                    longhu = i + ",#dc0f0f,White";
                                    Gry_lxzgengxing_2[i] = -1001;
                                }
                                if (tongjiyanse == "虎")
                                {
                                    longhu = i + ",#1bbb0b,White";
                                    Gry_lxzgengxing_2[i] = -1002;
                                }
                            }
                            else
                            {
                                Gry_zsz_temp_2[i]++;
                                Gry_lxzgengxing_2[i] = Gry_zsz_temp_2[i];
                                if (Gry_lxz_temp_2[i] > Gry_lxzgengxin_all_2[i])
                                    Gry_lxzgengxin_all_2[i] = Gry_lxz_temp_2[i];
                                Gry_lxz_temp_2[i] = 0;
                            }

                        }
                        string lxtzstr_2 = string.Join(",", Gry_lxzgengxing_2);
                        lxtzstr_2 = lxtzstr_2.Replace("-1001", "龙");
                        lxtzstr_2 = lxtzstr_2.Replace("-1002", "虎");
                        ms.SetText(lxtzstr_2);
                        ms.checkedText(longhu);

                        zh.D5LH = ms;

                        zh01list.Add(zh);
                    }

                    // Blank separator between the draw rows and the summary; all its properties
                    // are null, so its cells show nothing.
                    Zh01 zh01_00 = new Zh01();
                    zh01list.Add(zh01_00);

                    // Each summary row fills N10Fb with ten placeholder values, the draw count
                    // here and in 最大连续 and zero in the others, while the pair columns carry the
                    // statistics.
                    Zh01 zh01_cxcs = new Zh01();
                    zh01_cxcs.Qs = "出现次数";
                    TextBlockTValue cxcs_temp = new TextBlockTValue();
                    // ccsl, the number of draws, also feeds the average-gap computation below.
                    int ccsl = result.Count;
                    cxcs_temp.SetText(ccsl + "," + ccsl + "," + ccsl + "," + ccsl + "," + ccsl + "," + ccsl + "," + ccsl + "," + ccsl + "," + ccsl + "," + ccsl);
                    cxcs_temp.SetTjForegroud();
                    zh01_cxcs.N10Fb = cxcs_temp;
                    cxcs_temp = new TextBlockTValue();
                    // Counts for slots 0 and 1, for example 3,1,0,0,0,0,0,0,0,0 in the worked
                    // example.
                    cxcs_temp.SetText("" + string.Join(",", Gry_zscs_all_10));
                    cxcs_temp.SetTjForegroud();
                    zh01_cxcs.GJLH = cxcs_temp;
                    cxcs_temp = new TextBlockTValue();
                    cxcs_temp.SetText(string.Join(",", Gry_zscs_all_5));
                    cxcs_temp.SetTjForegroud();
                    zh01_cxcs.YJLH = cxcs_temp;
                    cxcs_temp = new TextBlockTValue();
                    cxcs_temp.SetText(string.Join(",", Gry_zscs_all_4));
                    cxcs_temp.SetTjForegroud();
                    zh01_cxcs.JJLH = cxcs_temp;
                    cxcs_temp = new TextBlockTValue();
                    cxcs_temp.SetText(string.Join(",", Gry_zscs_all_3));
                    cxcs_temp.SetTjForegroud();
                    zh01_cxcs.D4LH = cxcs_temp;
                    cxcs_temp = new TextBlockTValue();
                    cxcs_temp.SetText(string.Join(",", Gry_zscs_all_2));
                    cxcs_temp.SetTjForegroud();
                    zh01_cxcs.D5LH = cxcs_temp;
                    zh01list.Add(zh01_cxcs);

                    Zh01 zh01_pjyl = new Zh01();
                    zh01_pjyl.Qs = "平均遗漏";
                    TextBlockTValue pjyl2 = new TextBlockTValue();
                    int pjyl = 0;
                    pjyl2.SetText(pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl);
                    pjyl2.SetTjForegroud();
                    zh01_pjyl.N10Fb = pjyl2;
                    pjyl2 = new TextBlockTValue();
                    // Pjyl_Util derives each slot's average gap from its count and the draw count.
                    int[] pj_temp_10 = TjfxUtil.Pjyl_Util(Gry_zscs_all_10, ccsl);
                    pjyl2.SetText(string.Join(",", pj_temp_10));
                    pjyl2.SetTjForegroud();
                    zh01_pjyl.GJLH = pjyl2;
                    pjyl2 = new TextBlockTValue();
                    int[] pj_temp_5 = TjfxUtil.Pjyl_Util(Gry_zscs_all_5, ccsl);
                    pjyl2.SetText(string.Join(",", pj_temp_5));
                    pjyl2.SetTjForegroud();
                    zh01_pjyl.YJLH = pjyl2;
                    pjyl2 = new TextBlockTValue();
                    int[] pj_temp_4 = TjfxUtil.Pjyl_Util(Gry_zscs_all_4, ccsl);
                    pjyl2.SetText(string.Join(",", pj_temp_4));
                    pjyl2.SetTjForegroud();
                    zh01_pjyl.JJLH = pjyl2;
                    pjyl2 = new TextBlockTValue();
                    int[] pj_temp_3 = TjfxUtil.Pjyl_Util(Gry_zscs_all_3, ccsl);
                    pjyl2.SetText(string.Join(",", pj_temp_3));
                    pjyl2.SetTjForegroud();
                    zh01_pjyl.D4LH = pjyl2;
                    pjyl2 = new TextBlockTValue();
                    int[] pj_temp_2 = TjfxUtil.Pjyl_Util(Gry_zscs_all_2, ccsl);
                    pjyl2.SetText(string.Join(",", pj_temp_2));
                    pjyl2.SetTjForegroud();
                    zh01_pjyl.D5LH = pjyl2;
                    zh01list.Add(zh01_pjyl);

                    Zh01 zh01_maxyl = new Zh01();
                    zh01_maxyl.Qs = "最大遗漏";
                    TextBlockTValue zdyl = new TextBlockTValue();
                    pjyl = 0;
                    zdyl.SetText(pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl);
                    zdyl.SetTjForegroud();
                    zh01_maxyl.N10Fb = zdyl;
                    zdyl = new TextBlockTValue();
                    // Longest gaps, the ones still open folded in; 1,2 in the worked example.
                    for (int i = 0; i < 10; i++)
                    {
                        if (Gry_zsz_all_10[i] < Gry_zsz_temp_10[i]) Gry_zsz_all_10[i] = Gry_zsz_temp_10[i];
                        if (Gry_zsz_all_5[i] < Gry_zsz_temp_5[i]) Gry_zsz_all_5[i] = Gry_zsz_temp_5[i];
                        if (Gry_zsz_all_4[i] < Gry_zsz_temp_4[i]) Gry_zsz_all_4[i] = Gry_zsz_temp_4[i];
                        if (Gry_zsz_all_3[i] < Gry_zsz_temp_3[i]) Gry_zsz_all_3[i] = Gry_zsz_temp_3[i];
                        if (Gry_zsz_all_2[i] < Gry_zsz_temp_2[i]) Gry_zsz_all_2[i] = Gry_zsz_temp_2[i];
                    }
                    zdyl.SetText(string.Join(",", Gry_zsz_all_10));
                    zdyl.SetTjForegroud();
                    zh01_maxyl.GJLH = zdyl;
                    zdyl = new TextBlockTValue();
                    zdyl.SetText(string.Join(",", Gry_zsz_all_5));
                    zdyl.SetTjForegroud();
                    zh01_maxyl.YJLH = zdyl;
                    zdyl = new TextBlockTValue();
                    zdyl.SetText(string.Join(",", Gry_zsz_all_4));
                    zdyl.SetTjForegroud();
                    zh01_maxyl.JJLH = zdyl;
                    zdyl = new TextBlockTValue();
                    zdyl.SetText(string.Join(",", Gry_zsz_all_3));
                    zdyl.SetTjForegroud();
                    zh01_maxyl.D4LH = zdyl;
                    zdyl = new TextBlockTValue();
                    zdyl.SetText(string.Join(",", Gry_zsz_all_2));
                    zdyl.SetTjForegroud();
                    zh01_maxyl.D5LH = zdyl;
                    zh01list.Add(zh01_maxyl);

                    Zh01 zh01_maxlx = new Zh01();
                    zh01_maxlx.Qs = "最大连续";
                    TextBlockTValue zdlx = new TextBlockTValue();
                    pjyl = ccsl;
                    zdlx.SetText(pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl);
                    zdlx.SetTjForegroud();
                    zh01_maxlx.N10Fb = zdlx;
                    zdlx = new TextBlockTValue();
                    // Longest runs, the ones still open folded in; 2,1 in the worked example.
                    for (int i = 0; i < 10; i++)
                    {
                        if (Gry_lxzgengxin_all_10[i] < Gry_lxz_temp_10[i]) Gry_lxzgengxin_all_10[i] = Gry_lxz_temp_10[i];
                        if (Gry_lxzgengxin_all_5[i] < Gry_lxz_temp_5[i]) Gry_lxzgengxin_all_5[i] = Gry_lxz_temp_5[i];
                        if (Gry_lxzgengxin_all_4[i] < Gry_lxz_temp_4[i]) Gry_lxzgengxin_all_4[i] = Gry_lxz_temp_4[i];
                        if (Gry_lxzgengxin_all_3[i] < Gry_lxz_temp_3[i]) Gry_lxzgengxin_all_3[i] = Gry_lxz_temp_3[i];
                        if (Gry_lxzgengxin_all_2[i] < Gry_lxz_temp_2[i]) Gry_lxzgengxin_all_2[i] = Gry_lxz_temp_2[i];
                    }
                    zdlx.SetText(string.Join(",", Gry_lxzgengxin_all_10));
                    zdlx.SetTjForegroud();
                    zh01_maxlx.GJLH = zdlx;
                    zdlx = new TextBlockTValue();
                    zdlx.SetText(string.Join(",", Gry_lxzgengxin_all_5));
                    zdlx.SetTjForegroud();
                    zh01_maxlx.YJLH = zdlx;
                    zdlx = new TextBlockTValue();
                    zdlx.SetText(string.Join(",", Gry_lxzgengxin_all_4));
                    zdlx.SetTjForegroud();
                    zh01_maxlx.JJLH = zdlx;
                    zdlx = new TextBlockTValue();
                    zdlx.SetText(string.Join(",", Gry_lxzgengxin_all_3));
                    zdlx.SetTjForegroud();
                    zh01_maxlx.D4LH = zdlx;
                    zdlx = new TextBlockTValue();
                    zdlx.SetText(string.Join(",", Gry_lxzgengxin_all_2));
                    zdlx.SetTjForegroud();
                    zh01_maxlx.D5LH = zdlx;
                    zh01list.Add(zh01_maxlx);

                    Zh01 zh01_curryl = new Zh01();
                    zh01_curryl.Qs = "当前遗漏";
                    TextBlockTValue dqyl = new TextBlockTValue();
                    pjyl = 0;
                    dqyl.SetText(pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl);
                    dqyl.SetTjForegroud();
                    zh01_curryl.N10Fb = dqyl;
                    dqyl = new TextBlockTValue();
                    // Gaps still open after the last draw; 0,1 in the worked example.
                    dqyl.SetText(string.Join(",", Gry_zsz_temp_10));
                    dqyl.SetTjForegroud();
                    zh01_curryl.GJLH = dqyl;
                    dqyl = new TextBlockTValue();
                    dqyl.SetText(string.Join(",", Gry_zsz_temp_5));
                    dqyl.SetTjForegroud();
                    zh01_curryl.YJLH = dqyl;
                    dqyl = new TextBlockTValue();
                    dqyl.SetText(string.Join(",", Gry_zsz_temp_4));
                    dqyl.SetTjForegroud();
                    zh01_curryl.JJLH = dqyl;
                    dqyl = new TextBlockTValue();
                    dqyl.SetText(string.Join(",", Gry_zsz_temp_3));
                    dqyl.SetTjForegroud();
                    zh01_curryl.D4LH = dqyl;
                    dqyl = new TextBlockTValue();
                    dqyl.SetText(string.Join(",", Gry_zsz_temp_2));
                    dqyl.SetTjForegroud();
                    zh01_curryl.D5LH = dqyl;
                    zh01list.Add(zh01_curryl);

                    Zh01 zh01_curlx = new Zh01();
                    zh01_curlx.Qs = "当前连接";
                    TextBlockTValue dqlx = new TextBlockTValue();
                    pjyl = 0;
                    dqlx.SetText(pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl + "," + pjyl);
                    dqlx.SetTjForegroud();
                    zh01_curlx.N10Fb = dqlx;
                    dqlx = new TextBlockTValue();
                    // Runs still open after the last draw; 1,0 in the worked example.
                    dqlx.SetText(string.Join(",", Gry_lxz_temp_10));
                    dqlx.SetTjForegroud();
                    zh01_curlx.GJLH = dqlx;
                    dqlx = new TextBlockTValue();
                    dqlx.SetText(string.Join(",", Gry_lxz_temp_5));
                    dqlx.SetTjForegroud();
                    zh01_curlx.YJLH = dqlx;
                    dqlx = new TextBlockTValue();
                    dqlx.SetText(string.Join(",", Gry_lxz_temp_4));
                    dqlx.SetTjForegroud();
                    zh01_curlx.JJLH = dqlx;
                    dqlx = new TextBlockTValue();
                    dqlx.SetText(string.Join(",", Gry_lxz_temp_3));
                    dqlx.SetTjForegroud();
                    zh01_curlx.D4LH = dqlx;
                    dqlx = new TextBlockTValue();
                    dqlx.SetText(string.Join(",", Gry_lxz_temp_2));
                    dqlx.SetTjForegroud();
                    zh01_curlx.D5LH = dqlx;
                    zh01list.Add(zh01_curlx);

                    #endregion
                }

    /// <summary>
    /// Shows a 1-based number in each row header, counting draw rows and summary rows alike.
    /// </summary>
    private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
        }
    }

    /// <summary>
    /// Row model for the grid: Qs is the draw number or a summary label, Kjsj the formatted
    /// numbers, N10Fb the distribution cell, and the five LH properties the pair cells in the order
    /// of the XAML columns.
    /// </summary>
    public class Zh01
    {
        public string Qs { get; set; }

        public string Kjsj { get; set; }

        public TextBlockTValue N10Fb { get; set; }

        public TextBlockTValue GJLH { get; set; }

        public TextBlockTValue YJLH { get; set; }

        public TextBlockTValue JJLH { get; set; }

        public TextBlockTValue D4LH { get; set; }

        public TextBlockTValue D5LH { get; set; }
    }
}
