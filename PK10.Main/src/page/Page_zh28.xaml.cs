/*
 * Builds the rows of a draw-history statistics grid and draws a trend-line adorner over it.
 * load_data fetches the draws on a worker task, and main_jishu walks them in the order returned,
 * keeping running gap and streak counters per number and per category of the first number. It then
 * appends a blank row and six summary rows, and fills xlist with one number index per hit for the
 * overlay. Back on the UI thread, load_data rebinds the grid and ddfunction1 builds a TexAdorner,
 * fed with xlist, on the header of column headxscolun. The scroll handler and the datagridscrool
 * field keep the overlay in step with the grid's vertical scroll position across reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PK10.Main.enty;
using PK10.Main.Util;
using PK10.Main.page;
using pk10UI;
using pk10UI.Controls;
using System.Data.SQLite;

namespace PK10.Main.page
{
    public partial class Page_zh28 : Page
    {
        /// <summary>
        /// TextBlockTJ10 named Text_tj inside the header of column headxscolun; ddfunction looks it
        /// up once, caches it here and attaches the overlay to it.
        /// </summary>
        private TextBlockTJ10 t9;
        /// <summary>
        /// Overlay adorner currently in the header's adorner layer; ddfunction removes and replaces
        /// it on every rebuild.
        /// </summary>
        private TexAdorner tex2;
        /// <summary>
        /// Zero-based number index for each hit, in draw order; main_jishu reallocates it on each
        /// load with one slot per draw, and ddfunction hands it to the TexAdorner.
        /// </summary>
        private int[] xlist;
        /// <summary>
        /// Grid rows: one per draw, then a blank spacer and six summary rows. A fresh list is
        /// built on each load.
        /// </summary>
        private List<Zh21> zh12list = new List<Zh21>();
        /// <summary>
        /// The last request values start at -1, so the first load_data call always sees a change
        /// and loads.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;
        private int Is_showkj = -1;
        /// <summary>
        /// Distance from the end of zh12list to the last vertical scroll offset, kept so ddfunction
        /// can restore the overlay position after a reload.
        /// </summary>
        private double datagridscrool = 0;
        /// <summary>
        /// Index of the column whose header carries the overlay; every call that collapses column 1
        /// lowers it by one.
        /// </summary>
        private int headxscolun = 3;

		public Page_zh28()
		{
			InitializeComponent();
			// Gives every row a 1-based header number as it is realized.
			this.gridList.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
        }



		public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in,int Is_showkjfb_in)
		{
			// Reloads only when the Yanchi_qs/Tongji_qs pair or Is_showkj differs from the
			// previous call.
			if (!(Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in) || !(Is_showkj == Is_showkj_in))
			{
                if (!(Is_showkj == Is_showkj_in))
                {
                    Is_showkj = Is_showkj_in;
                    if (Is_showkj == 1)
                    {
                        this.gridList.Columns[1].Visibility = System.Windows.Visibility.Visible;
                    } else
                    {
                        this.gridList.Columns[1].Visibility = System.Windows.Visibility.Collapsed;
                        headxscolun--;
                    }
                    // When rows already exist and Yanchi_qs/Tongji_qs are unchanged, the call ends
                    // after the visibility toggle and the grid keeps its current data.
                    if (this.zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in)
                        return;
                }


				Yanchi_qs = Yanchi_qs_in;
				Tongji_qs = Tongji_qs_in;

				
				// The database read runs on a worker thread and the method resumes on the UI
				// thread after the await.
				var slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(8, 8, Yanchi_qs, Tongji_qs));
				await slowTask;
				var re = slowTask.Result;
				// main_jishu runs on the UI thread into a fresh zh12list and writes xlist; the
				// bound list stays untouched until the grid is rebound below.
				zh12list = new List<Zh21>();
				main_jishu(re);


				// Exceptions thrown while rebinding are ignored, and the grid keeps whatever it
				// already showed.
				try
				{
					// Assigning the same list instance again would not refresh the grid, so
					// ItemsSource is first swapped to an empty list to force a rebind.
					gridList.ItemsSource = new List<Zh21>();
					gridList.ItemsSource = zh12list;
					ddfunction1();
				}
				catch (System.Exception)
				{
				}

			}
		}

		/// <summary>
		/// Turns each draw into a Zh21 row of TextBlockTValue cells. Each cell string holds one
		/// value per slot: the slot that hit shows its own label (the number, 大/小, 单/双, 质/合 or
		/// 0/1/2) and is highlighted through checkedText with an "index,colour,White" entry. Every
		/// other slot shows how many draws it has been missing. Every token of Zjhm must parse as
		/// an integer, or int.Parse throws.
		/// </summary>
		private void main_jishu(List<Pk10_Enty> result)
		{
			// Per number 1..10: dzqsnum is the current gap, dzqs the cell values for this draw,
			// and dzqsnum1 the current run of consecutive hits.
			int[] dzqsnum = new int[10];
			int[] dzqs = new int[10];
			int[] dzqsnum1 = new int[10];
			// Counter groups: maxnum1, 2 and 16 hold the numbers' max gap, max streak and count.
			// Big/small uses maxnum3 gap, 4 max gap, 17 streak, 7 max streak, 5 count and 6 cells.
			// Odd/even uses 12, 13, 14, 11, 15 and 8 in the same roles; prime/composite uses 18,
			// 19, 20, 26, 21 and 9; remainder by 3 uses 22, 23, 24, 29, 25 and 10.
			int[] maxnum1 = new int[10];
			int[] maxnum2 = new int[10];
			int[] maxnum3 = new int[10];
			int[] maxnum4 = new int[10];
			int[] maxnum5 = new int[10];
			int[] maxnum6 = new int[10];
			int[] maxnum7 = new int[10];
			int[] maxnum8 = new int[9];
			int[] maxnum9 = new int[3];
			int[] maxnum10 = new int[3];
			int[] maxnum11 = new int[9];
			int[] maxnum12 = new int[9];
			int[] maxnum13 = new int[9];
			int[] maxnum14 = new int[10];
			int[] maxnum15 = new int[9];
			int[] maxnum16 = new int[10];
			int[] maxnum17 = new int[10];
			int[] maxnum18 = new int[3];
			int[] maxnum19 = new int[3];
			int[] maxnum20 = new int[3];
			int[] maxnum21 = new int[3];
			int[] maxnum22 = new int[3];
			int[] maxnum23 = new int[3];
			int[] maxnum24 = new int[3];
			int[] maxnum25 = new int[3];
			int[] maxnum26 = new int[3];
			int[] maxnum29 = new int[3];
			xlist = new int[result.Count];

           var string1 = new string[] { "小", "大" };
            
            var string2 = new string[] { "单", "双" };
           
            var string3 = new string[] { "质", "合" };

            
            var num012 = new int[] { 0, 1, 2 };
           
            var zhishu = "1,2,3,5,7,";
            // Next free slot in xlist; it advances once per matching token, so the
            // one-slot-per-draw array needs each draw to contribute a single number in 1..10.
            int count_x = 0;
            foreach (Pk10_Enty curdata in result)
			{
                Zh21 zhtt = new Zh21();
                zhtt.Qs = curdata.Qh;
               
			    zhtt.Kjsj = ProcessZh.Formatstrout(curdata.Zjhm);

                TextBlockTValue tbv1 = new TextBlockTValue();
                TextBlockTValue tbv2 = new TextBlockTValue();
                TextBlockTValue tbv3 = new TextBlockTValue();
                TextBlockTValue tbv4 = new TextBlockTValue();
                TextBlockTValue tbv9 = new TextBlockTValue();
                // Every category section below classifies curztm_xx[0], the first number of the
                // draw.
                string[] curztm_xx = curdata.Zjhm.Split(',');
                List<string> stlistt1 = new List<string>();
                #region 号码分布
                
                // For each number 1..10, decides whether it appears in this draw and updates its
                // gap and its streak.
                for (int j = 1; j <= 10; j++)
				{
					bool Z1flag = false;
					foreach (var curxhzi in curztm_xx)
					{

						if (int.Parse(curxhzi) == j)
						{
							// The gap that just ended is compared with the maximum before it
							// resets. Example: number 3 missing for 4 draws has dzqsnum[2] = 4
							// here, maxnum1[2] rises to 4 if it was lower, the gap resets to 0,
							// and the cell shows 3.
							var curstxh1 = dzqsnum[j - 1];
							if (curstxh1 > maxnum1[j - 1])
								maxnum1[j - 1] = curstxh1;

							dzqsnum1[j - 1]++;
							
							xlist[count_x] = j - 1;
							count_x++;
							dzqsnum[j - 1] = 0;

							// A hit cell shows the number itself rather than a gap.
							dzqs[j - 1] = j;
                            stlistt1.Add((j - 1).ToString() + ",#dc0f0f,White");
							maxnum16[j - 1]++;
							Z1flag = true;
							// continue only moves on to the next token, so a number listed twice
							// in one draw would be counted twice.
							continue;

						}
					}
					// Miss: the gap grows and becomes the cell value, and the streak that just
					// ended is checked against the longest streak before it resets.
					if (!Z1flag)
					{
						dzqsnum[j - 1]++;
						dzqs[j - 1] = dzqsnum[j - 1];
						var tempvalue = dzqsnum1[j - 1];
						if (tempvalue > maxnum2[j - 1])
							maxnum2[j - 1] = tempvalue;

						dzqsnum1[j - 1] = 0;
					}
				}
                // One cell value per number in 1..10 order, then each hit index is highlighted in
                // red.
                tbv1.SetText(string.Join(",", dzqs));
                foreach (string item in stlistt1)
                {
                    tbv1.checkedText(item);
                }
                zhtt.N10Fb = tbv1;
                #endregion
                #region 大小            
                
                // Numbers above 5 are 大 and the rest 小; index 0 of string1 is 小 and index 1 is 大.
                string js1 = "小";
                if (int.Parse(curztm_xx[0]) > 5) js1 = "大";
                string hss = "";
                for (int j = 0; j < string1.Length; j++)
                {
                    if (string1[j] == js1)
                    {
                        var curdzs1 = maxnum3[j];
                        if (curdzs1 > maxnum4[j])
                            maxnum4[j] = curdzs1;

                        maxnum17[j]++;
                        maxnum3[j] = 0;

                        maxnum5[j]++;
                        if (js1 == "小") {
                            hss = j + ",#dc0f0f,White";
                            // Hit slots receive a negative sentinel in the cell array; gaps are
                            // never negative, so the later Replace turns only these sentinels into
                            // the category label.
                            maxnum6[j] = -1001;
                        }
                        if (js1 == "大") {
                            hss = j + ",#1bbb0b,White";
                            maxnum6[j] = -1002;
                        }
                    }
                    else
                    {
                        maxnum3[j]++;
                        maxnum6[j] = maxnum3[j];
                        var tempvalue = maxnum17[j];
                        if (tempvalue > maxnum7[j])
                            maxnum7[j] = tempvalue;

                        maxnum17[j] = 0;
                    }

                }
                // Example: if the previous draw was small and this one is big, slot 0 holds gap 1
                // and slot 1 the sentinel, giving "1,-1002,…" and then "1,大,…".
                String hs2 = string.Join(",", maxnum6);
                hs2 = hs2.Replace("-1001", "小");
                hs2 = hs2.Replace("-1002", "大");
                tbv2.SetText(hs2);
                tbv2.checkedText(hss);
                zhtt.QJDX = tbv2;

                #endregion
                #region 单双

                string js2 = "单";
                // Even first numbers are 双 and odd ones 单; the hit slot uses the same sentinel
                // scheme.
                if (int.Parse(curztm_xx[0]) % 2 == 0) js2 = "双";
                string hsss = "";
                for (int j = 0; j < string2.Length; j++)
                {
                    if (string2[j] == js2)
                    {
                        var curdsdzs = maxnum12[j];
                        if (curdsdzs > maxnum13[j])
                            maxnum13[j] = curdsdzs;

                        maxnum14[j]++;
                        maxnum12[j] = 0;

                        maxnum15[j]++;

                        if (js2 == "单")
                        {
                            hsss = j + ",#dc0f0f,White";
                            maxnum8[j] = -1001;
                        }
                        if (js2 == "双")
                        {
                            hsss = j + ",#1bbb0b,White";
                            maxnum8[j] = -1002;
                        }


                    }
                    else
                    {
                        maxnum12[j]++;
                        maxnum8[j] = maxnum12[j];
                        var tempvalue = maxnum14[j];
                        if (tempvalue > maxnum11[j])
                            maxnum11[j] = tempvalue;

                        maxnum14[j] = 0;
                    }

                }

                String qjds = string.Join(",", maxnum8);
                qjds = qjds.Replace("-1001", "单");
                qjds = qjds.Replace("-1002", "双");
                tbv3.SetText(qjds);
                tbv3.checkedText(hsss);
                zhtt.QJDS = tbv3;


                #endregion

                #region 质合

                string js3 = "合";
                // The token is searched with a comma appended, so it matches only a whole entry:
                // "3" finds "3," and counts as 质, while "10" finds no "10," and counts as 合. 1 is
                // in the list, so a first number of 1 counts as 质.
                if (zhishu.IndexOf(curztm_xx[0] + ",") >= 0) js3 = "质";
                string hsssqh = "";
                for (int j = 0; j < string3.Length; j++)
                {
                    if (string3[j] == js3)
                    {
                        var curqhzh = maxnum18[j];
                        if (curqhzh > maxnum19[j])
                            maxnum19[j] = curqhzh;

                        maxnum20[j]++;
                        maxnum18[j] = 0;

                        maxnum21[j]++;
                        if (js3 == "质")
                        {
                            hsssqh = j + ",#dc0f0f,White";
                            maxnum9[j] = -1001;
                        }

                        if (js3 == "合")
                        {
                            hsssqh = j + ",#1bbb0b,White";
                            maxnum9[j] = -1002;
                        }


                    }
                    else
                    {
                        maxnum18[j]++;
                        maxnum9[j] = maxnum18[j];
                        var tempvalue = maxnum20[j];
                        if (tempvalue > maxnum26[j])
                            maxnum26[j] = tempvalue;

                        maxnum20[j] = 0;
                    }

                }

                String qjqh = string.Join(",", maxnum9);
                qjqh = qjqh.Replace("-1001", "质");
                qjqh = qjqh.Replace("-1002", "合");
                tbv4.SetText(qjqh);
                tbv4.checkedText(hsssqh);
                zhtt.QJZH = tbv4;


                #endregion




                #region 012路
                // The remainder by 3 selects slot 0, 1 or 2. The hit slot shows its own index
                // instead of a sentinel, so no Replace is needed. Example: a first number of 8
                // gives 2, so slot 2 shows 2 highlighted, and slots 0 and 1 each gain one draw of
                // gap.
                int js4 = int.Parse(curztm_xx[0]) % 3;
                string hssss = "";
                for (int j = 0; j < num012.Length; j++)
                {
                    if (num012[j] == js4)
                    {
                        var curqh = maxnum22[j];
                        if (curqh > maxnum23[j])
                            maxnum23[j] = curqh;

                        maxnum24[j]++;
                        maxnum22[j] = 0;

                        maxnum10[j] = j;
                        maxnum25[j]++;

                        if (js4 == 0)
                        {
                            hssss = j + ",#dc0f0f,White";
                        }


                        if (js4 == 1)
                        {
                            hssss = j + ",#1bbb0b,White";

                        }

                        // Here j equals js4, so a remainder of 2 gets blue in place of the colours
                        // above.
                        if (j == 2)
                            hssss = j + ",#1139a4,White";
                    }
                    else
                    {
                        maxnum22[j]++;
                        maxnum10[j] = maxnum22[j];
                        var tempvalue = maxnum24[j];
                        if (tempvalue > maxnum29[j])
                            maxnum29[j] = tempvalue;

                        maxnum24[j] = 0;
                    }

                }

                String qjqh12 = string.Join(",", maxnum10);
                tbv9.SetText(qjqh12);
                tbv9.checkedText(hssss);
                zhtt.QJ012 = tbv9;

                #endregion

                // Plain remainders of the first number by 4 to 9, shown as text with no gap or
                // streak tracking.
                zhtt.QJC4 = (int.Parse(curztm_xx[0]) % 4).ToString();
                zhtt.QJC5 = (int.Parse(curztm_xx[0]) % 5).ToString();
                zhtt.QJC6 = (int.Parse(curztm_xx[0]) % 6).ToString();
                zhtt.QJC7 = (int.Parse(curztm_xx[0]) % 7).ToString();
                zhtt.QJC8 = (int.Parse(curztm_xx[0]) % 8).ToString();
                zhtt.QJC9 = (int.Parse(curztm_xx[0]) % 9).ToString();

                zh12list.Add(zhtt);
            }
            // Blank row separating the draw rows from the summary rows.
            var zhtt2 = new Zh21();
            zh12list.Add(zhtt2);
            var zhttc = new Zh21();
            zhttc.Qs = "出现次数";
            TextBlockTValue tbvc1 = new TextBlockTValue();

            // Total number of draws, passed to Pjyl_Util with each count array for the average-gap
            // row.
            int allnum = result.Count;


             // Number of hits per slot across all draws.
             tbvc1.SetText(string.Join(",", maxnum16));
            tbvc1.SetTjForegroud();
            zhttc.N10Fb = tbvc1;

            TextBlockTValue tbvc2 = new TextBlockTValue();
            tbvc2.SetText(string.Join(",", maxnum5));
            tbvc2.SetTjForegroud();
            zhttc.QJDX = tbvc2;

            TextBlockTValue tbvc3 = new TextBlockTValue();
            tbvc3.SetText(string.Join(",", maxnum15));
            tbvc3.SetTjForegroud();
            zhttc.QJDS = tbvc3;

            TextBlockTValue tbvc4 = new TextBlockTValue();
            tbvc4.SetText(string.Join(",", maxnum21));
            tbvc4.SetTjForegroud();
            zhttc.QJZH = tbvc4;

            TextBlockTValue tbvc12 = new TextBlockTValue();
            tbvc12.SetText(string.Join(",", maxnum25));
            tbvc12.SetTjForegroud();
            zhttc.QJ012  = tbvc12;


            zh12list.Add(zhttc);

            var zhtt4 = new Zh21();
            zhtt4.Qs = "平均遗漏";
            TextBlockTValue tbv41 = new TextBlockTValue();
            int[] valu41 = TjfxUtil.Pjyl_Util(maxnum16, allnum);
            tbv41.SetText(string.Join(",", valu41));
            tbv41.SetTjForegroud();
            zhtt4.N10Fb = tbv41;

            TextBlockTValue tbv42 = new TextBlockTValue();
            valu41 = TjfxUtil.Pjyl_Util(maxnum5, allnum);
            tbv42.SetText(string.Join(",", valu41));
            tbv42.SetTjForegroud();
            zhtt4.QJDX = tbv42;

            TextBlockTValue tbv43 = new TextBlockTValue();
            valu41 = TjfxUtil.Pjyl_Util(maxnum15, allnum);
            tbv43.SetText(string.Join(",", valu41));
            tbv43.SetTjForegroud();
            zhtt4.QJDS = tbv43;

            TextBlockTValue tbv44 = new TextBlockTValue();
            valu41 = TjfxUtil.Pjyl_Util(maxnum21, allnum);
            tbv44.SetText(string.Join(",", valu41));
            tbv44.SetTjForegroud();
            zhtt4.QJZH = tbv44;

            TextBlockTValue tbv45 = new TextBlockTValue();
            valu41 = TjfxUtil.Pjyl_Util(maxnum25, allnum);
            tbv45.SetText(string.Join(",", valu41));
            tbv45.SetTjForegroud();
            zhtt4.QJ012  = tbv45;

            zh12list.Add(zhtt4);

            var zhtt1 = new Zh21();
            zhtt1.Qs = "最大遗漏";

            // A gap still open after the last draw was never compared at a hit, so the current
            // gaps are folded into the maxima here. Example: a number last seen 12 draws before
            // the end, with a recorded maximum of 9, shows 12.
            for (int pm = 0; pm < maxnum1.Length; pm++)
            {
                if (maxnum1[pm] < dzqsnum[pm])
                    maxnum1[pm] = dzqsnum[pm];
            }

            TextBlockTValue tbv11 = new TextBlockTValue();

            tbv11.SetText(string.Join(",", maxnum1));
            tbv11.SetTjForegroud();
            zhtt1.N10Fb = tbv11;



            // The same fold of open gaps, repeated for each category.
            for (int pm = 0; pm < maxnum4.Length; pm++)
            {
                if (maxnum4[pm] < maxnum3[pm])
                    maxnum4[pm] = maxnum3[pm];
            }

            TextBlockTValue tbv12 = new TextBlockTValue();
            tbv12.SetText(string.Join(",", maxnum4));
            tbv12.SetTjForegroud();
            zhtt1.QJDX = tbv12;


            for (int pm = 0; pm < maxnum13.Length; pm++)
            {
                if (maxnum13[pm] < maxnum12[pm])
                    maxnum13[pm] = maxnum12[pm];
            }
            TextBlockTValue tbv13 = new TextBlockTValue();
            tbv13.SetText(string.Join(",", maxnum13));
            tbv13.SetTjForegroud();
            zhtt1.QJDS = tbv13;


            for (int pm = 0; pm < maxnum19.Length; pm++)
            {
                if (maxnum19[pm] < maxnum18[pm])
                    maxnum19[pm] = maxnum18[pm];
            }
            TextBlockTValue tbv14 = new TextBlockTValue();
            tbv14.SetText(string.Join(",", maxnum19));
            tbv14.SetTjForegroud();
            zhtt1.QJZH = tbv14;

            for (int pm = 0; pm < maxnum23.Length; pm++)
            {
                if (maxnum23[pm] < maxnum22[pm])
                    maxnum23[pm] = maxnum22[pm];
            }
            TextBlockTValue tbv15 = new TextBlockTValue();
            tbv15.SetText(string.Join(",", maxnum23));
            tbv15.SetTjForegroud();
            zhtt1.QJ012 = tbv15;

            zh12list.Add(zhtt1);


            var zhtt5 = new Zh21();
            // Longest streaks are only updated on a miss, so a streak still running at the last
            // draw is folded in here, as for 最大遗漏.
            zhtt5.Qs = "最大连续";
            for (int i = 0; i < maxnum2.Length; i++)
            {
                if (maxnum2[i] < dzqsnum1[i]) maxnum2[i] = dzqsnum1[i];
            }
            for (int i = 0; i < maxnum7.Length; i++)
            {
                if (maxnum7[i] < maxnum17[i]) maxnum7[i] = maxnum17[i];
            }
            for (int i = 0; i < maxnum11.Length; i++)
            {
                if (maxnum11[i] < maxnum14[i]) maxnum11[i] = maxnum14[i];
            }
            for (int i = 0; i < maxnum26.Length; i++)
            {
                if (maxnum26[i] < maxnum20[i]) maxnum26[i] = maxnum20[i];
            }
            for (int i = 0; i < maxnum29.Length; i++)
            {
                if (maxnum29[i] < maxnum24[i]) maxnum29[i] = maxnum24[i];
            }
            TextBlockTValue tbv5 = new TextBlockTValue();
            tbv5.SetText(string.Join(",", maxnum2));
            tbv5.SetTjForegroud();
            zhtt5.N10Fb = tbv5;

            TextBlockTValue tbv6 = new TextBlockTValue();
            tbv6.SetText(string.Join(",", maxnum7));
            tbv6.SetTjForegroud();
            zhtt5.QJDX = tbv6;

            TextBlockTValue tbv7 = new TextBlockTValue();
            tbv7.SetText(string.Join(",", maxnum11));
            tbv7.SetTjForegroud();
            zhtt5.QJDS = tbv7;

            TextBlockTValue tbv8 = new TextBlockTValue();
            tbv8.SetText(string.Join(",", maxnum26));
            tbv8.SetTjForegroud();
            zhtt5.QJZH = tbv8;

            TextBlockTValue tbv16 = new TextBlockTValue();
            tbv16.SetText(string.Join(",", maxnum29));
            tbv16.SetTjForegroud();
            zhtt5.QJ012 = tbv16;

            zh12list.Add(zhtt5);


            var zhtt6 = new Zh21();
            // Gaps and streaks as they stand after the last draw in result.
            zhtt6.Qs = "当前遗漏";
            TextBlockTValue tbv17 = new TextBlockTValue();
            tbv17.SetText(string.Join(",", dzqsnum));
            tbv17.SetTjForegroud();
            zhtt6.N10Fb = tbv17;

            TextBlockTValue tbv18 = new TextBlockTValue();
            tbv18.SetText(string.Join(",", maxnum3));
            tbv18.SetTjForegroud();
            zhtt6.QJDX = tbv18;

            TextBlockTValue tbv19 = new TextBlockTValue();
            tbv19.SetText(string.Join(",", maxnum12));
            tbv19.SetTjForegroud();
            zhtt6.QJDS = tbv19;

            TextBlockTValue tbv20 = new TextBlockTValue();
            tbv20.SetText(string.Join(",", maxnum18));
            tbv20.SetTjForegroud();
            zhtt6.QJZH = tbv20;

            TextBlockTValue tbv21 = new TextBlockTValue();
            tbv21.SetText(string.Join(",", maxnum22));
            tbv21.SetTjForegroud();
            zhtt6.QJ012 = tbv21;

            zh12list.Add(zhtt6);

            var zhtt7 = new Zh21();
            zhtt7.Qs = "当前连续";
            TextBlockTValue tbv22 = new TextBlockTValue();
            tbv22.SetText(string.Join(",", dzqsnum1));
            tbv22.SetTjForegroud();
            zhtt7.N10Fb = tbv22;

            TextBlockTValue tbv23 = new TextBlockTValue();
            tbv23.SetText(string.Join(",", maxnum17));
            tbv23.SetTjForegroud();
            zhtt7.QJDX = tbv23;

            TextBlockTValue tbv24 = new TextBlockTValue();
            tbv24.SetText(string.Join(",", maxnum14));
            tbv24.SetTjForegroud();
            zhtt7.QJDS = tbv24;

            TextBlockTValue tbv25 = new TextBlockTValue();
            tbv25.SetText(string.Join(",", maxnum20));
            tbv25.SetTjForegroud();
            zhtt7.QJZH = tbv25;

            TextBlockTValue tbv26 = new TextBlockTValue();
            tbv26.SetText(string.Join(",", maxnum24));
            tbv26.SetTjForegroud();
            zhtt7.QJ012 = tbv26;

            zh12list.Add(zhtt7);


        }

		/// <summary>
		/// Waits 50 ms on the first run, while t9 has not been found yet, and yields with no delay
		/// afterwards. It then builds the overlay and scrolls to the final summary row; main_jishu
		/// always appends seven rows, so Items is never empty here.
		/// </summary>
		private async void ddfunction1()
        {
			
			int yanc = 0;
			if (this.t9 == null)
				yanc = 50;
            await Task.Delay(yanc);
			ddfunction();
            this.gridList.ScrollIntoView(this.gridList.Items[this.gridList.Items.Count - 1]);

            this.UpdateLayout();
        }
       /// <summary>
       /// Finds and caches the header TextBlockTJ10 once. If that header is not realized yet, t9
       /// stays null and nothing is drawn until a later call. Otherwise it replaces the overlay
       /// with a new TexAdorner built from the current xlist.
       /// </summary>
       public void ddfunction()
        {
			if (this.t9 == null)
			{

				var header = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun);
				if (header != null)
					this.t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ10>(header, "Text_tj");
			}


			if (this.t9 != null)
			{

				AdornerLayer andor = AdornerLayer.GetAdornerLayer(this.t9);
				// Margin and width are set again on every call, so the layer spans the grid's
				// current width.
				andor.Margin = new Thickness(26, 0, 15, 0);
                andor.Width = gridList.ActualWidth;
				// The old adorner was built from the previous xlist, so it is removed before a new
				// one is added.
				if (this.tex2 != null && andor != null)
				{
					andor.Remove(this.tex2);
					this.tex2 = null;
				}

				if (this.tex2 == null && andor != null)
				{
					this.tex2 = new TexAdorner(this.t9, this.xlist, 10);
					this.tex2.gridd = gridList;
					this.tex2.Andor = andor;
					andor.Add(this.tex2);
					// Restores the position saved by gridList_ScrollChanged as the same distance
					// from the end. Example: with 107 rows scrolled to offset 80, 27 is stored,
					// and after a reload to 57 rows the overlay is set to 30. A stored value of 0
					// is not applied.
					if (this.tex2 != null && this.datagridscrool > 0)
					{
						var newscrool = zh12list.Count - this.datagridscrool;
						this.tex2.setsroll(newscrool);
					}
				}

			}
		}

		private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Summary rows get numbers too, following the draw rows.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

		private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			// The offset goes to the overlay so the trend line scrolls with the rows. It is also
			// saved as a distance from the end of zh12list, which ddfunction reapplies after a
			// reload.
			var xs = e.VerticalOffset;
			this.datagridscrool = zh12list.Count - xs;
			if (this.tex2 != null)
				this.tex2.setsroll(xs);

		}
    }
}
