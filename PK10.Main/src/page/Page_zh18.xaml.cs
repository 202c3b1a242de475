/*
 * Loads a window of past draws and turns each draw into one grid row: a miss counter for every
 * number from 1 to 10, the max-minus-min spread, and how many drawn numbers are high and how many
 * are odd. Summary rows are added after the draw rows, and the whole list is bound to gridList.
 * load_data decides whether a reload is needed, then runs the query on a worker thread and
 * main_jishu on the UI thread before binding. It then calls ddfunction1, which waits briefly and
 * lets ddfunction place TexAdorner markers over three column headers using the xlist arrays
 * main_jishu filled.
 * gridList_ScrollChanged saves the scroll position as a distance from the bottom, so ddfunction
 * can restore the markers' offset after a reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Visifire.Charts;
using System.Timers;
using System.Windows.Threading;
using CefSharp;
using CefSharp.Wpf;
using PK10.Main.Util;
using log4net;
using PK10.Main.enty;
using pk10UI.Controls;
using System.Windows.Media.Effects;

namespace PK10.Main.page
{
    /// <summary>
    /// Page_zh18.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh18 : Page
    {
        /// <summary>
        /// Header text blocks of the three marker columns; ddfunction looks them up once and reuses
        /// them while t9 is set.
        /// </summary>
        TextBlockTJ7 t9;
        TextBlockTJ5 t3, t4;
        /// <summary>
        /// Markers currently on the adorner layers of t9, t3 and t4; every ddfunction call removes
        /// them and builds new ones.
        /// </summary>
        TexAdorner tex2, tex3, tex4;

        /// <summary>
        /// Rows bound to gridList: one per draw, then a blank separator and six summary rows, all
        /// appended by main_jishu.
        /// </summary>
        List<Zh12> zh12list = new List<Zh12>();
        /// <summary>
        /// For each draw, the spread slot that was hit (spread minus 3). The array is sized to the
        /// number of draws, so summary rows have no entry.
        /// </summary>
        int[] xlist;
        /// <summary>
        /// For each draw, how many drawn numbers are above 5; xlist4 holds the count of odd
        /// numbers.
        /// </summary>
        int[] xlist3;
        int[] xlist4;
        /// <summary>
        /// Starting at -1 makes the first load_data call see a change unless a caller passes -1.
        /// </summary>
        int Yanchi_qs = -1, Tongji_qs = -1, Is_showkj = -1, Is_showkjfb = -1;

        /// <summary>
        /// Rows between the scroll offset and the end of zh12list, saved by gridList_ScrollChanged
        /// and turned back into an offset by ddfunction.
        /// </summary>
        double datagridscrool = 0;
        /// <summary>
        /// Index of the header that gets the first marker; the next two markers use headxscolun + 1
        /// and + 2.
        /// </summary>
        int headxscolun = 4;
        public Page_zh18()
        {
            InitializeComponent();
            // Row headers show a 1-based row number.
            gridList.LoadingRow += DataGridSoftware_LoadingRow;
            gridList.Loaded += gridListloaded;
        }
        /// <summary>
        /// Reloads only when a setting differs from the last call. Toggling the visibility of
        /// column 1 or column 2 alone does not query again once rows exist.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {
            // When all four arguments match the stored ones, the existing rows stay as they are.
            if (Yanchi_qs != Yanchi_qs_in || Tongji_qs != Tongji_qs_in || Is_showkj != Is_showkj_in || Is_showkjfb != Is_showkjfb_in)
            {



                // If rows already exist and no other setting changed, this returns after changing
                // visibility. Otherwise the remaining changes are applied and the reload runs.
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
                        // Collapsing column 1 moves the marker columns one place to the left, so
                        // the header index ddfunction uses is lowered.
                        headxscolun--;
                    }
                    if (zh12list.Count > 0 && Is_showkjfb == Is_showkjfb_in && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in)
                        return;
                }
                // Same handling for column 2, with the same early return when rows exist.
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
                        headxscolun--;
                    }
                    if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in)
                        return;
                }




                // The old rows are cleared after the query, just before main_jishu runs.


                Yanchi_qs = Yanchi_qs_in;
                Tongji_qs = Tongji_qs_in;


                // The query runs on a worker thread. Awaiting it from the UI thread brings
                // execution back to the UI thread for the binding below.
                Task<List<Pk10_Enty>> slowTask =
       Task.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(7, 10, Yanchi_qs, Tongji_qs));
                await slowTask;
                List<Pk10_Enty> result = slowTask.Result;




                // main_jishu runs on the UI thread, so zh12list and the xlist arrays are never
                // written while the grid or another reload reads them.
                // main_jishu only appends to zh12list, so the old rows must be cleared first.
                zh12list.Clear();
                main_jishu(result);


                try
                {
                    // Binding a throwaway list first forces a refresh, because assigning the same
                    // list instance the grid already holds would not rebuild the rows.
                    gridList.ItemsSource = new List<Zh12>();
                    gridList.ItemsSource = zh12list;

                    // Exceptions from binding or marker placement are caught and dropped, and the
                    // grid keeps whatever it shows.
                    ddfunction1();
                }
                catch (Exception e)
                {

                }
            }
            else
            {
            }
        }
        private void gridListloaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Finds the three header text blocks and replaces their markers with new TexAdorner
        /// objects built from xlist, xlist3 and xlist4. It must run after main_jishu and after the
        /// grid has generated its headers.
        /// </summary>
        public void ddfunction()
        {
            if (t9 == null)
            {
                // If the header is not generated yet, v is null and t9 stays null, so the next
                // call tries the lookup again.
                DataGridColumnHeader v = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun);


                DataGridColumnHeader v2 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun + 1);
                DataGridColumnHeader v4 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun + 2);

                if (v != null)
                {
                    // t3 and t4 are searched only when v was found, so the code that follows
                    // treats a non-null t9 as proof that all three are set.
                    t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ7>(v, "Text_tj");
                    t3 = DataGridPlus.FindVisualChildByName<TextBlockTJ5>(v2, "Text_tj");
                    t4 = DataGridPlus.FindVisualChildByName<TextBlockTJ5>(v4, "Text_tj");
                }
            }


            if (t9 != null)
            {
                AdornerLayer v1 = AdornerLayer.GetAdornerLayer(t9);
                AdornerLayer v3 = AdornerLayer.GetAdornerLayer(t3);
                AdornerLayer v5 = AdornerLayer.GetAdornerLayer(t4);

                // Each layer gets the same side margins and the grid's full width, so the markers
                // can be drawn across the grid rather than only over one header.
                v1.Margin = new Thickness(26, 0, 15, 0);
                v1.Width = gridList.ActualWidth;
                v3.Margin = new Thickness(26, 0, 15, 0);
                v3.Width = gridList.ActualWidth;
                v5.Margin = new Thickness(26, 0, 15, 0);
                v5.Width = gridList.ActualWidth;


                // Old markers are removed before new ones are added, so repeated calls never stack
                // duplicates on a layer.
                if (tex2 != null && v1 != null)
                {
                    v1.Remove(tex2);
                    tex2 = null;

                    v3.Remove(tex3);
                    tex3 = null;

                    v5.Remove(tex4);
                    tex4 = null;
                }
                if (tex2 == null && v1 != null)
                {
                    // The marker keeps a reference to the grid and to its own layer. 7 and 5 are
                    // passed unchanged to TexAdorner.
                    tex2 = new TexAdorner(t9, xlist, 7);
                    tex2.gridd = gridList;
                    tex2.Andor = v1;
                    v1.Add(tex2);



                    tex3 = new TexAdorner(t3, xlist3, 5);
                    tex3.gridd = gridList;
                    tex3.Andor = v3;
                    v3.Add(tex3);


                    tex4 = new TexAdorner(t4, xlist4, 5);
                    tex4.gridd = gridList;
                    tex4.Andor = v5;
                    v5.Add(tex4);

                    // After a reload, the saved distance from the bottom becomes a new offset.
                    // With 112 rows and datagridscrool 27, the markers get 85, which keeps the
                    // view the same distance from the last row.
                    if (tex2 != null && datagridscrool > 0)
                    {
                        double orlltos = zh12list.Count - datagridscrool;
                        tex2.setsroll(orlltos);
                        tex3.setsroll(orlltos);
                        tex4.setsroll(orlltos);
                    }
                }


            }

        }

        /// <summary>
        /// Walks the draws in order, keeping running counters. For every number, spread slot, high
        /// count and odd count it tracks the current miss, the longest miss ended by a hit, the
        /// current run of hits, the longest run ended by a miss, and total hits. It builds one
        /// display row per draw, then the summary rows.
        /// </summary>
        void main_jishu(List<Pk10_Enty> result)
        {                //数据处理
            //计算次数
            int[] con1 = new int[10];
            // con11 is the spread display row. It has nine slots, but only the first seven are
            // written, so the last two always show 0.
            int[] con11 = new int[9];
            int[] con2 = new int[10];
            int[] zh12_cxmax = new int[10];

            int[] con14 = new int[10];
            int[] con15 = new int[10];

            // Spread counters: con4 is the current miss, con4_max the longest miss, con44 the
            // current run, and con44_max the longest run.
            int[] con4 = new int[9];
            int[] con44 = new int[10];
            int[] con44_max = new int[9];
            int[] con4_max = new int[9];

            // zh12 family works per number and zh13 family per high-number count: zh12 and zh13
            // hold the current miss, *_max the longest miss, *_cx the current run of hits, and
            // *_cxmax the longest run.
            int[] zh12 = new int[10];
            int[] zh12_max = new int[10];
            int[] zh12_cx = new int[10];
            int[] zh13 = new int[10];
            int[] zh13_max = new int[10];
            int[] zh13_cx = new int[10];
            int[] zh13_cxmax = new int[10];

            // con12 is the number display row and con12_cx counts total hits per number. con12_max
            // counts hits per spread slot, and the con13 family holds the odd-count counters.
            int[] con12 = new int[10];
            int[] con12_max = new int[9];
            int[] con12_cx = new int[10];
            int[] con13 = new int[10];
            int[] con13_max = new int[10];
            int[] con13_cx = new int[10];


            int[] con13_cxmax = new int[10];
            xlist = new int[result.Count];
            xlist3 = new int[result.Count];
            xlist4 = new int[result.Count];
            // Index of the current draw in the xlist arrays.
            int iij = 0;
            foreach (Pk10_Enty ddp in result)
            {
                Zh12 n = new Zh12();
                n.Qs = ddp.Qh;
                n.Kjsj = ProcessZh.Formatstrout(ddp.Zjhm);
                TextBlockTValue tbv = new TextBlockTValue();

                TextBlockTValue tbv2_1 = new TextBlockTValue();
                TextBlockTValue tbv3_1 = new TextBlockTValue();
                TextBlockTValue tbv4_1 = new TextBlockTValue();

                // Zjhm is a comma-separated list of numbers, and each piece goes through
                // int.Parse.
                string[] txjh = ddp.Zjhm.Split(',');
                List<string> indkds = new List<string>();
                string txjh_str;
                int du;
                int du2;
                int haoi;

                int hao = 1;
                while (hao <= 10)
                {
                    bool isc = false;
                    foreach (string l in txjh)
                    {
                        if (int.Parse(l) == hao)
                        {
                            // Before the miss counter resets to 0, the gap that just ended is
                            // compared with the longest gap so far.
                            int max_cs = zh12[hao - 1];
                            if (max_cs > zh12_max[hao - 1])
                                zh12_max[hao - 1] = max_cs;
                            zh12_cx[hao - 1]++;
                            zh12[hao - 1] = 0;
                            con12[hao - 1] = hao;
                            // Highlight spec: slot index and two colours, applied to the cell of a
                            // drawn number.
                            indkds.Add((hao - 1) + ",#dc0f0f,White");
                            con12_cx[hao - 1]++;

                            isc = true;
                        }
                    }
                    if (!isc)
                    {
                        // On a miss the gap grows and the cell shows it. The run of hits just
                        // ended is folded into zh12_cxmax, and the current run resets.
                        zh12[hao - 1]++;
                        con12[hao - 1] = zh12[hao - 1];
                        int maxcs1 = zh12_cx[hao - 1];
                        if (maxcs1 > zh12_cxmax[hao - 1])
                            zh12_cxmax[hao - 1] = maxcs1;
                        zh12_cx[hao - 1] = 0;
                    }

                    hao++;
                }
                // A drawn number's cell shows the number itself; any other cell shows its current
                // gap. If 4 is drawn, slot 3 shows 4; if 6 has missed twice, slot 5 shows 2.
                tbv.SetText(String.Join<int>(",", con12));

                foreach (string l in indkds)
                {
                    tbv.checkedText(l);
                }
                n.N10Fb = tbv;

                txjh_str = "";
                du = 0;
                du2 = 0;
                // haoi starts at 10 so any number up to 10 can lower it as the minimum.
                haoi = 10;

                // du is the sum, du2 the maximum and haoi the minimum. For "3,7,1,9,5" this gives
                // 25, 9 and 1, so the spread is 8 and lands in slot 5.
                foreach (string l in txjh)
                {
                    du = du + int.Parse(l);
                    if (du2 < int.Parse(l)) du2 = int.Parse(l);
                    if (haoi > int.Parse(l)) haoi = int.Parse(l);

                }
                // Only spreads from 3 to 9 match a slot. For any other spread no slot is hit,
                // txjh_str stays empty and xlist keeps 0 for this draw.
                int haoi2 = 3;
                while (haoi2 <= 9)
                {
                    if ((du2 - haoi) == haoi2)
                    {
                        int max_cs = con4[haoi2 - 3];
                        if (max_cs > con4_max[haoi2 - 3])
                            con4_max[haoi2 - 3] = max_cs;
                        xlist[iij] = haoi2 - 3;
                        con44[haoi2 - 3]++;
                        con11[haoi2 - 3] = haoi2;
                        con4[haoi2 - 3] = 0;
                        // con12_max is reused here as the hit count of each spread slot.
                        con12_max[haoi2 - 3]++;
                        txjh_str = (haoi2 - 3) + ",#dc0f0f,White";
                    }
                    else
                    {
                        con4[haoi2 - 3]++;
                        con11[haoi2 - 3] = con4[haoi2 - 3];
                        int max_cs1 = con44[haoi2 - 3];

                        if (max_cs1 > con44_max[haoi2 - 3])
                            con44_max[haoi2 - 3] = max_cs1;
                        con44[haoi2 - 3] = 0;

                    }
                    haoi2++;
                }
                tbv2_1.SetText(String.Join<int>(",", con11));

                tbv2_1.checkedText(txjh_str);
                n.N10KD = tbv2_1;


                //插入特码大小

                int txjh_str3 = 0;

                // Counts drawn numbers greater than 5. The result is both the slot index for this
                // column and the value xlist3 records.
                foreach (string l in txjh)
                {
                    if (int.Parse(l) > 5)
                    {
                        txjh_str3++;
                    }
                }
                string txjh_str4 = "";
                int haoi5 = 0;
                // Slots run from 0 to txjh.Length. The arrays have ten slots, so a draw must hold
                // at most nine numbers.
                while (haoi5 < (txjh.Length + 1))
                {
                    if (txjh_str3 == haoi5)
                    {
                        int max_cs = zh13[haoi5];
                        if (max_cs > zh13_max[haoi5])
                            zh13_max[haoi5] = max_cs;
                        zh13_cx[haoi5]++;
                        xlist3[iij] = haoi5;
                        zh13[haoi5] = 0;
                        con2[haoi5] = haoi5;
                        con1[haoi5]++;
                        txjh_str4 = haoi5 + ",#dc0f0f,White";
                    }
                    else
                    {
                        zh13[haoi5]++;
                        con2[haoi5] = zh13[haoi5];
                        int max_cs1 = zh13_cx[haoi5];
                        if (max_cs1 > zh13_cxmax[haoi5])
                            zh13_cxmax[haoi5] = max_cs1;
                        zh13_cx[haoi5] = 0;

                    }
                    haoi5++;
                }
                tbv3_1.SetText(String.Join<int>(",", con2));
                tbv3_1.checkedText(txjh_str4);
                n.Q2DS = tbv3_1;

                //插入特码单双
                int txjh_str2 = 0;

                foreach (string l in txjh)
                {
                    // Counts odd numbers. The slot loop below mirrors the high-count loop, using
                    // the con13, con14 and con15 arrays.
                    if (int.Parse(l) % 2 == 1)
                    {
                        txjh_str2++;
                    }
                }
                string txjh_str5 = "";
                int haoi4 = 0;
                while (haoi4 < (txjh.Length + 1))
                {
                    if (txjh_str2 == haoi4)
                    {
                        int max_cs = con13[haoi4];
                        if (max_cs > con13_max[haoi4])
                            con13_max[haoi4] = max_cs;
                        con13_cx[haoi4]++;
                        xlist4[iij] = haoi4;
                        con13[haoi4] = 0;
                        con14[haoi4] = haoi4;
                        con15[haoi4]++;
                        txjh_str5 = haoi4 + ",#dc0f0f,White";
                    }
                    else
                    {
                        con13[haoi4]++;
                        con14[haoi4] = con13[haoi4];
                        int max_cs1 = con13_cx[haoi4];
                        if (max_cs1 > con13_cxmax[haoi4])
                            con13_cxmax[haoi4] = max_cs1;
                        con13_cx[haoi4] = 0;

                    }
                    haoi4++;
                }
                tbv4_1.SetText(String.Join<int>(",", con14));
                tbv4_1.checkedText(txjh_str5);
                n.Q2DanS = tbv4_1;





                //同步总和
                n.Q2hz = string.Concat(du);
                // Last digit of the sum: a sum of 25 gives "5".
                n.Q2hw = string.Concat(du).Substring(string.Concat(du).Length - 1, 1);


                // Largest and smallest drawn numbers, as strings.
                n.Q2zdz = string.Concat(du2);
                n.Q2zxz = string.Concat(haoi);

                zh12list.Add(n);
                iij++;
            }
            #region 添加动态行
            // Empty row separating the draw rows from the summary rows.
            Zh12 TJwords = new Zh12();
            zh12list.Add(TJwords);
            Zh12 Tjcount = new Zh12();
            // Occurrences row: hits per number, per spread slot, per high count and per odd count.
            Tjcount.Qs = "出现次数";
            TextBlockTValue tbv1_2 = new TextBlockTValue();
            // tim_num is the number of draws, used as the base for the averages below.
            int tim_num = result.Count;
            tbv1_2.SetText(String.Join<int>(",", con12_cx));
            tbv1_2.SetTjForegroud();
            TextBlockTValue tbv2_2 = new TextBlockTValue();
            tbv2_2.SetText(String.Join<int>(",", con12_max));
            tbv2_2.SetTjForegroud();
            Tjcount.N10Fb = tbv1_2;
            Tjcount.N10KD = tbv2_2;


            TextBlockTValue tbv3_2 = new TextBlockTValue();
            tbv3_2.SetText(String.Join<int>(",", con1));
            tbv3_2.SetTjForegroud();
            TextBlockTValue tbv4_2 = new TextBlockTValue();
            tbv4_2.SetText(String.Join<int>(",", con15));
            tbv4_2.SetTjForegroud();
            Tjcount.Q2DS = tbv3_2;
            Tjcount.Q2DanS = tbv4_2;
            zh12list.Add(Tjcount);

            #endregion
            #region 添加动态行均遗漏
            Zh12 pjyl = new Zh12();
            pjyl.Qs = "平均遗漏";
            TextBlockTValue tbv1_3 = new TextBlockTValue();

            // Average miss is (draws minus hits) divided by hits, using integer division with a
            // floor of 1, or all draws if never hit. For example, 100 draws and 30 hits give 70/30
            // = 2. The array is overwritten in place, which works only because the occurrences row
            // above already joined its values into text.
            for (int iwe = 0; iwe < (con12_cx.Length); iwe++)
            {
                if (con12_cx[iwe] != 0)
                {
                    con12_cx[iwe] = (tim_num - con12_cx[iwe]) / con12_cx[iwe];
                    if (con12_cx[iwe] < 1) con12_cx[iwe] = 1;
                }
                else
                    con12_cx[iwe] = tim_num;
            }
            tbv1_3.SetText(String.Join<int>(",", con12_cx));
            tbv1_3.SetTjForegroud();
            pjyl.N10Fb = tbv1_3;


            TextBlockTValue tbv2_3 = new TextBlockTValue();
            // Same average for spread slots, overwriting con12_max after its counts were shown.
            for (int iwe = 0; iwe < (con12_max.Length); iwe++)
            {
                if (con12_max[iwe] != 0)
                {
                    con12_max[iwe] = (tim_num - con12_max[iwe]) / con12_max[iwe];
                    if (con12_max[iwe] < 1) con12_max[iwe] = 1;
                }
                else
                    con12_max[iwe] = tim_num;
            }
            tbv2_3.SetText(String.Join<int>(",", con12_max));
            tbv2_3.SetTjForegroud();
            pjyl.N10KD = tbv2_3;
            TextBlockTValue tbv3_3 = new TextBlockTValue();

            for (int iwe = 0; iwe < (con1.Length); iwe++)
            {
                if (con1[iwe] != 0)
                {
                    con1[iwe] = (tim_num - con1[iwe]) / con1[iwe];
                    if (con1[iwe] < 1) con1[iwe] = 1;
                }
                else
                    con1[iwe] = tim_num;
            }
            tbv3_3.SetText(String.Join<int>(",", con1));
            tbv3_3.SetTjForegroud();
            pjyl.Q2DS = tbv3_3;


            TextBlockTValue tbv4_33 = new TextBlockTValue();
            for (int iwe = 0; iwe < (con15.Length); iwe++)
            {
                if (con15[iwe] != 0)
                {
                    con15[iwe] = (tim_num - con15[iwe]) / con15[iwe];
                    if (con15[iwe] < 1) con15[iwe] = 1;
                }
                else
                    con15[iwe] = tim_num;
            }
            tbv4_33.SetText(String.Join<int>(",", con15));
            tbv4_33.SetTjForegroud();
            pjyl.Q2DanS = tbv4_33;

            zh12list.Add(pjyl);

            #endregion
            #region 添加动态行-最大遗漏
            Zh12 zdyl = new Zh12();
            zdyl.Qs = "最大遗漏";
            //是遗漏放最大值，新遗漏值还在那数组里
            for (int iwe = 0; iwe < (zh12_max.Length); iwe++)
            {
                // Longest gaps are recorded only when a hit ends them, so the gap still open at
                // the last draw is merged in here. For example, a number missing for the final 15
                // draws with a recorded maximum of 12 shows 15.
                if (zh12_max[iwe] < zh12[iwe])
                    zh12_max[iwe] = zh12[iwe];
            }
            TextBlockTValue tbv1 = new TextBlockTValue();
            tbv1.SetText(String.Join<int>(",", zh12_max));
            tbv1.SetTjForegroud();
            zdyl.N10Fb = tbv1;


            // Same merge of the still-open gap for the spread, high-count and odd-count columns.
            for (int iwe = 0; iwe < (con4_max.Length); iwe++)
            {
                if (con4_max[iwe] < con4[iwe])
                    con4_max[iwe] = con4[iwe];
            }


            TextBlockTValue tbv2 = new TextBlockTValue();
            tbv2.SetText(String.Join<int>(",", con4_max));
            tbv2.SetTjForegroud();
            zdyl.N10KD = tbv2;


            for (int iwe = 0; iwe < (zh13_max.Length); iwe++)
            {
                if (zh13_max[iwe] < zh13[iwe])
                    zh13_max[iwe] = zh13[iwe];
            }


            TextBlockTValue tbv3 = new TextBlockTValue();
            tbv3.SetText(String.Join<int>(",", zh13_max));
            tbv3.SetTjForegroud();
            zdyl.Q2DS = tbv3;


            for (int iwe = 0; iwe < (con13_max.Length); iwe++)
            {
                if (con13_max[iwe] < con13[iwe])
                    con13_max[iwe] = con13[iwe];
            }

            TextBlockTValue tbv4 = new TextBlockTValue();
            tbv4.SetText(String.Join<int>(",", con13_max));
            tbv4.SetTjForegroud();
            zdyl.Q2DanS = tbv4;

            zh12list.Add(zdyl);
            #endregion

            #region 添加动态行-最大连续
            Zh12 zdlx = new Zh12();
            zdlx.Qs = "最大连续";

            // Longest run rows take the maxima recorded inside the draw loop, merged with the run
            // still open at the last draw.
            for (int iwe = 0; iwe < (zh12_cxmax.Length); iwe++)
            {
                if (zh12_cxmax[iwe] < zh12_cx[iwe])
                    zh12_cxmax[iwe] = zh12_cx[iwe];
            }
            for (int iwe = 0; iwe < (con44_max.Length); iwe++)
            {
                if (con44_max[iwe] < con44[iwe])
                    con44_max[iwe] = con44[iwe];
            }
            for (int iwe = 0; iwe < (zh13_cxmax.Length); iwe++)
            {
                if (zh13_cxmax[iwe] < zh13_cx[iwe])
                    zh13_cxmax[iwe] = zh13_cx[iwe];
            }
            for (int iwe = 0; iwe < (con13_cxmax.Length); iwe++)
            {
                if (con13_cxmax[iwe] < con13_cx[iwe])
                    con13_cxmax[iwe] = con13_cx[iwe];
            }
            TextBlockTValue tbv1_21 = new TextBlockTValue();
            tbv1_21.SetText(String.Join<int>(",", zh12_cxmax));
            tbv1_21.SetTjForegroud();
            zdlx.N10Fb = tbv1_21;


            TextBlockTValue tbv2_22 = new TextBlockTValue();
            tbv2_22.SetText(String.Join<int>(",", con44_max));
            tbv2_22.SetTjForegroud();
            zdlx.N10KD = tbv2_22;


            TextBlockTValue tbv3_23 = new TextBlockTValue();
            tbv3_23.SetText(String.Join<int>(",", zh13_cxmax));
            tbv3_23.SetTjForegroud();
            zdlx.Q2DS = tbv3_23;


            TextBlockTValue tbv4_24 = new TextBlockTValue();
            tbv4_24.SetText(String.Join<int>(",", con13_cxmax));
            tbv4_24.SetTjForegroud();
            zdlx.Q2DanS = tbv4_24;
            zh12list.Add(zdlx);

            #endregion
            #region 添加动态行-当前遗漏

            // Current-miss row: the counters as left after the last draw.
            Zh12 dqyl = new Zh12();
            dqyl.Qs = "当前遗漏";
            TextBlockTValue tbv5_31 = new TextBlockTValue();
            tbv5_31.SetText(String.Join<int>(",", zh12));
            tbv5_31.SetTjForegroud();
            dqyl.N10Fb = tbv5_31;

            TextBlockTValue tbv5_32 = new TextBlockTValue();
            tbv5_32.SetText(String.Join<int>(",", con4));
            tbv5_32.SetTjForegroud();
            dqyl.N10KD = tbv5_32;


            TextBlockTValue tbv5_33 = new TextBlockTValue();
            tbv5_33.SetText(String.Join<int>(",", zh13));
            tbv5_33.SetTjForegroud();
            dqyl.Q2DS = tbv5_33;

            TextBlockTValue tbv5_34 = new TextBlockTValue();
            tbv5_34.SetText(String.Join<int>(",", con13));
            tbv5_34.SetTjForegroud();
            dqyl.Q2DanS = tbv5_34;

            zh12list.Add(dqyl);

            #endregion

            #region 添加动态行-当前连续

            // Current-run row: runs of consecutive hits still open at the last draw.
            Zh12 dqlx = new Zh12();
            dqlx.Qs = "当前连续";
            TextBlockTValue tbv6_31 = new TextBlockTValue();
            tbv6_31.SetText(String.Join<int>(",", zh12_cx));
            tbv6_31.SetTjForegroud();
            dqlx.N10Fb = tbv6_31;

            TextBlockTValue tbv6_32 = new TextBlockTValue();
            tbv6_32.SetText(String.Join<int>(",", con44));
            tbv6_32.SetTjForegroud();
            dqlx.N10KD = tbv6_32;


            TextBlockTValue tbv6_33 = new TextBlockTValue();
            tbv6_33.SetText(String.Join<int>(",", zh13_cx));
            tbv6_33.SetTjForegroud();
            dqlx.Q2DS = tbv6_33;

            TextBlockTValue tbv6_34 = new TextBlockTValue();
            tbv6_34.SetText(String.Join<int>(",", con13_cx));
            tbv6_34.SetTjForegroud();
            dqlx.Q2DanS = tbv6_34;

            zh12list.Add(dqlx);

            #endregion
        }
        /// <summary>
        /// Waits 50 ms on the first load, when the headers may not be generated yet, then places
        /// the markers and scrolls to the last row.
        /// </summary>
        async void ddfunction1()
        {
            int yanc = 0;
            if (t9 == null)
                yanc = 50;
            await Task.Delay(yanc);
            ddfunction();
            // Items is never empty here, because main_jishu always appends the separator and
            // summary rows.
            gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
            this.UpdateLayout();
        }
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // The row index is read as each row loads, so rows created again by virtualisation are
            // numbered again.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            double orlltos = e.VerticalOffset;

            // Saved as a distance from the end, so the position still makes sense after the row
            // count changes on a reload.
            datagridscrool = zh12list.Count - (orlltos);

            // Each marker that exists gets the new vertical offset, so the markers scroll together
            // with the rows.
            if (tex2 != null)
                tex2.setsroll(orlltos);
            if (tex3 != null)
                tex3.setsroll(orlltos);
            if (tex4 != null)
                tex4.setsroll(orlltos);
        }
    }
}
