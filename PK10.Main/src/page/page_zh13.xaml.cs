/*
 * Builds a results-trend grid and its highlight overlays, recomputing only when load_data gets
 * settings that differ from the last call. load_data fetches past draws on a background task
 * through pk10DB.Getpk10_p_history_ws. main_jishu then runs on the UI thread and fills zh12list
 * with one Zh12 row per draw, a blank row and six summary rows, and fills xlist, xlist3 and xlist4
 * with the highlighted column for each draw. After the grid is rebound, ddfunction1 calls
 * ddfunction, which lays three TexAdorner overlays over header text blocks and hands them those
 * arrays, so main_jishu must finish first. Scroll events pass the vertical offset to the overlays,
 * and datagridscrool keeps the distance from the end so rebuilt overlays can return to the same
 * place.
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
    /// Page_zh13.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh13 : System.Windows.Controls.Page
    {
        /// <summary>
        /// Header text blocks named "Text_tj" in the headers at headxscolun, headxscolun+1 and
        /// headxscolun+2; ddfunction looks them up only while t9 is still null and reuses them
        /// afterwards.
        /// </summary>
        private TextBlockTJ8 t9;
        private TextBlockTJ4 t3, t4;


        /// <summary>
        /// One overlay per header block. ddfunction removes and recreates all three together, so if
        /// tex2 is non-null, tex3 and tex4 are too.
        /// </summary>
        private TexAdorner tex2, tex3, tex4;

        /// <summary>
        /// One entry per draw row, holding spread minus 2 for that draw; a draw whose spread falls
        /// outside 2–9 keeps the default 0.
        /// </summary>
        private int[] xlist; //红色数组
        /// <summary>
        /// One entry per draw row: how many of that draw's numbers are above 5.
        /// </summary>
        private int[] xlist3; //红色数组3
        /// <summary>
        /// One entry per draw row: how many of that draw's numbers are odd.
        /// </summary>
        private int[] xlist4; //红色数组4
       

        /// <summary>
        /// Rows bound to the grid. Each reload fills a new list object, and main_jishu only
        /// appends to it.
        /// </summary>
        private List<Zh12> zh12list = new List<Zh12>();
        /// <summary>
        /// The settings from the last load_data call. The starting value -1 makes the first call
        /// always differ and load.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;
        private int Is_showkj = -1;
        private int Is_showkjfb = -1;

        /// <summary>
        /// Rows left below the current vertical offset (row count minus offset). It is 0 until the
        /// first scroll, and ddfunction skips restoring while it is 0.
        /// </summary>
        private   double datagridscrool = 0;
        /// <summary>
        /// Index handed to DataGridPlus.GetColumnHeaderFromColumnint for the first overlaid header.
        /// It is decremented each time column 1 or column 2 is collapsed.
        /// </summary>
        private int headxscolun = 4;
        /// <summary>
        /// Hooks row numbering. The loaded handler is empty.
        /// </summary>
        public Page_zh13()
        {
            InitializeComponent();
            gridList.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
            gridList.Loaded +=new RoutedEventHandler( gridListloaded);


        }
        /// <summary>
        /// Returns at once if all four settings match the last call. A change in either visibility
        /// flag toggles its column. If rows already exist and nothing else changed, the method
        /// returns there without refetching. For example, with rows shown, going from (5,100,1,1)
        /// to (5,100,0,1) only collapses column 1. Otherwise it stores the counts, reloads, rebinds
        /// and rebuilds the overlays.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in,int Is_showkjfb_in)
        {
            if (Yanchi_qs != Yanchi_qs_in || Tongji_qs != Tongji_qs_in || Is_showkj != Is_showkj_in ||
                Is_showkjfb!=Is_showkjfb_in)
            {
                // Column 1 is shown only when the flag is 1; any other value collapses it.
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
                        headxscolun--;
                    }

                    // A visibility change on an already filled grid needs no recomputation, unless
                    // another setting changed too.
                    if (zh12list.Count > 0 && Is_showkjfb == Is_showkjfb_in && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in)
                    {
                        return;
                    }
                }


              // Same as above for column 2.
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
                    {
                        return;
                    }
                }

                Yanchi_qs = Yanchi_qs_in;
                Tongji_qs = Tongji_qs_in;


                // The database read runs off the UI thread. The literals 1 and 3 are passed
                // through unchanged along with the two counts.
                Task<List<Pk10_Enty>> slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(1, 3, Yanchi_qs, Tongji_qs));
                await slowTask;
                List<Pk10_Enty> p10elist = slowTask.Result;
                // The statistics pass runs on the UI thread. main_jishu appends, so it gets a new
                // zh12list, and it writes the three x arrays before the grid is rebound below.
                zh12list = new List<Zh12>();
                main_jishu(p10elist);
                try
                {
                    // Assigning a fresh empty list first makes the grid drop its binding.
                    // Assigning the same zh12list object again alone would not change the property
                    // value.
                    gridList.ItemsSource = new List<Zh12>();
                    gridList.ItemsSource = zh12list;

                    // Any exception thrown synchronously while rebinding or starting the overlay
                    // step is caught and ignored here.
                    ddfunction1();
                }
                catch (Exception)
                {

                }
            }


        }

        private void gridListloaded(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Finds the three header text blocks on first use. It then sizes each one's adorner layer
        /// to the grid width and replaces the old overlays with new ones built from the current x
        /// arrays. Three blocks must all be found for the rest to work, because the adorner layer
        /// lookups below take t3 and t4 as well.
        /// </summary>
        public void ddfunction()
        {

            // Headers may not exist yet on the first load; ddfunction1 adds a short delay in that
            // case.
            if (t9 == null)
            {


                DataGridColumnHeader hhh = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun);
                DataGridColumnHeader hhh4 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun+1);
                DataGridColumnHeader hhh5 = DataGridPlus.GetColumnHeaderFromColumnint(gridList, headxscolun+2);
                if (hhh != null)
                {
                    t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ8>(hhh, "Text_tj");
                    t3 = DataGridPlus.FindVisualChildByName<TextBlockTJ4>(hhh4, "Text_tj");
                    t4 = DataGridPlus.FindVisualChildByName<TextBlockTJ4>(hhh5, "Text_tj");

                }
            }
            if (t9 != null)
            {

                // Each header block may sit in its own adorner layer, so all three layers get the
                // same margin and width.
                AdornerLayer f2 = AdornerLayer.GetAdornerLayer(t9);
                AdornerLayer f3 = AdornerLayer.GetAdornerLayer(t3);
                AdornerLayer f4 = AdornerLayer.GetAdornerLayer(t4);
                  f2.Margin = new Thickness(26,0,15, 0);  
                 f2.Width = gridList.ActualWidth;
                 f3.Margin = new Thickness(26, 0, 15, 0);
                 f3.Width = gridList.ActualWidth;
                 f4.Margin = new Thickness(26, 0, 15, 0);
                 f4.Width = gridList.ActualWidth;

                // Old overlays are removed before new ones are added, so each header never carries
                // more than one overlay.
                if (tex2 != null && f2 != null)
                {
                    f2.Remove(tex2);
                    tex2 = null;
                    f3.Remove(tex3);
                    tex3 = null;
                    f4.Remove(tex4);
                    tex4 = null;

                }

                // The last argument is the number of cells per overlay: 9 for the spread header
                // and 4 for the two count headers.
                if (tex2 == null && f2 != null)
                {
                    tex2 = new TexAdorner(t9, xlist, 9);
                    tex2.gridd = gridList;
                    tex2.Andor = f2;
                    f2.Add(tex2);

                    tex3 = new TexAdorner(t3, xlist3, 4);
                    tex3.gridd = gridList;
                    tex3.Andor = f3;
                    f3.Add(tex3);


                    tex4 = new TexAdorner(t4, xlist4, 4);
                    tex4.gridd = gridList;
                    tex4.Andor = f4;
                    f4.Add(tex4);

                    // Restores scroll position relative to the end. Example: 107 rows scrolled to
                    // offset 40 give datagridscrool 67; after a reload to 117 rows, yidong is 117
                    // - 67 = 50.
                    if (tex2 != null&&datagridscrool>0)
                    {
                        double yidong = zh12list.Count - datagridscrool;
                        tex2.setsroll(yidong);
                        tex3.setsroll(yidong);
                        tex4.setsroll(yidong);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the draws in the order returned and keeps running tallies for four statistics:
        /// each of the ten numbers, the spread (max minus min), the count above 5 and the count of
        /// odd numbers. For each one it tracks the current miss, the longest miss, the current run,
        /// the longest run and the total hits. Each draw row shows, per column, either the hit
        /// value highlighted or the current miss. Summary rows are appended after the last draw.
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result)
        {
            //前一
            int[] yilou1_Q2H = new int[10];
            int[] yilou2_Q2H = new int[10];
            int[] yilou3_Q2H = new int[10];
            int[] last_yilou1_Q2H = new int[10];
            int[] yilou4_Q2H = new int[10];
            int[] last_yilou4_Q2H = new int[10];

            //前二跨度
            int[] kd1_Q2H = new int[9];
            int[] kd3_Q2H = new int[9];
            int[] kd4_Q2H = new int[9];
            int[] last_kd1_Q2H = new int[9];
            int[] kd2_Q2H = new int[9];
            int[] last_kd2_Q2H = new int[9];

            //前二出
            int[] c_da = new int[10];
            int[] c_da22 = new int[10];
            int[] c_da_count = new int[10];
            int[] c_da2 = new int[10];
            int[] c_dx = new int[10];
            int[] c_dx2 = new int[10];

            int[] c_dan_la = new int[10];
            int[] cdan_la22 = new int[10];
            int[] c_dan_count = new int[10];
            int[] c_dan_la2 = new int[10];
            int[] c_dan_xiao = new int[10];
            int[] c_dan_xiao2 = new int[10];


            // Each array gets one slot per draw, indexed by js in step with the draw rows, so it
            // lines up with the grid rows above the summaries.
            xlist = new int[result.Count];
            xlist3 = new int[result.Count];
            xlist4 = new int[result.Count];
            // Index of the current draw row inside the x arrays.
            int js = 0;
            foreach (Pk10_Enty p10elist in result)
            {
                 
                Zh12 zh11n = new Zh12();


               
                zh11n.Qs = p10elist.Qh;
                zh11n.Kjsj = ProcessZh.Formatstrout(p10elist.Zjhm);

                #region 遗漏
                TextBlockTValue n10fb = new TextBlockTValue();
               
                TextBlockTValue n10kd = new TextBlockTValue();

                TextBlockTValue q2ds = new TextBlockTValue();

                TextBlockTValue q2dans = new TextBlockTValue();

               

                // Int32.Parse throws on any non-numeric entry, so every comma-separated part must
                // be an integer.
                string[] bgg = p10elist.Zjhm.Split(',');
                
                List<string> ss22 = new List<string>();
 
 
                #region 前1
                // For each number 1–10, a hit resets its miss and extends its run, while a miss
                // does the opposite. The longest miss is recorded only on a hit, and the longest
                // run only on a miss.
                for (int i = 1; i <= 10; i++)
                {
                    bool hadRed = false;
                    foreach (string ss in bgg)
                    {
                        // A number listed twice in one draw runs this branch twice. It is then
                        // counted twice and highlighted twice.
                        if (Int32.Parse(ss) == i)
                        { 
                            int last_yilou = yilou1_Q2H[i - 1];
                            if (last_yilou > last_yilou1_Q2H[i - 1])
                                last_yilou1_Q2H[i - 1] = last_yilou;

                            yilou4_Q2H[i - 1]++;

                            // The miss is reset only after its value has been compared with the
                            // longest miss above.
                            yilou1_Q2H[i - 1] = 0;


                            // On a hit, the cell shows the number itself instead of a miss count.
                            yilou2_Q2H[i - 1] = i;

                            // Highlight spec: zero-based cell index, background colour, foreground
                            // colour.
                            ss22.Add((i - 1) + ",#dc0f0f,White");
                            yilou3_Q2H[i - 1]++;
                            hadRed = true;
                        }
                    }

                  
                    // Example: a number absent for three draws shows 1, 2, 3. Its run recorded
                    // before the gap is then compared with the longest run and reset.
                    if (!hadRed)
                    {
                        yilou1_Q2H[i - 1]++;
                        yilou2_Q2H[i - 1] = yilou1_Q2H[i - 1];

                        int last_yilou34 = yilou4_Q2H[i - 1];
                        if (last_yilou34 > last_yilou4_Q2H[i - 1])
                            last_yilou4_Q2H[i - 1] = last_yilou34;

                        yilou4_Q2H[i - 1] = 0;
                    }
                }

                // The cell text is a comma-joined list of ten values: each hit number or its
                // current miss.
                n10fb.SetText(string.Join(",", yilou2_Q2H));
                
                foreach (string kk in ss22)
                {
                    n10fb.checkedText(kk);
                }

                zh11n.N10Fb = n10fb;
                #endregion



                #region 前2跨度
                // minnum starts at 10 and maxnum at 0, so any values from 1 to 10 replace them.
                // For a draw of 3,7,5 this gives max 7, min 3 and spread 4.
                string kd_color = "";
                int sumnum = 0;
                int maxnum = 0;
                int minnum = 10;
                foreach (string aa in bgg)
                {
                    sumnum = sumnum + Int32.Parse(aa);
                    if (maxnum < Int32.Parse(aa))
                        maxnum = Int32.Parse(aa);
                    if (minnum > Int32.Parse(aa))
                        minnum = Int32.Parse(aa);
                }


                // Only spreads from 2 to 9 have a column. Any other spread marks no column, leaves
                // kd_color empty and counts as a miss in all eight.
                int kdgg = maxnum - minnum;


                // Spread i maps to cell i-2, so spread 4 lights cell 2.
                for (int i = 2; i <= 9; i++)
                {
                    if (kdgg == i)
                    {
                        int last_yilou = kd1_Q2H[i - 2];
                        if (last_yilou > last_kd1_Q2H[i - 2])
                            last_kd1_Q2H[i - 2] = last_yilou;
                      


                        // Records which spread cell this row highlights, for the spread overlay.
                        xlist[js] = i - 2;
                    

                        kd2_Q2H[i - 2]++;

                        kd3_Q2H[i - 2] = i;
                        


                        kd1_Q2H[i - 2] = 0;
                        kd4_Q2H[i - 2]++;

                        // Only one spread can match, so a single highlight spec is enough.
                        kd_color = (i - 2) + ",#dc0f0f,White";

                    }
                    else
                    {
                        // The miss is shown in the cell, and the ended run is compared with the
                        // longest run before being reset.
                        kd1_Q2H[i - 2]++;
                        kd3_Q2H[i - 2] = kd1_Q2H[i - 2];
                        int last_kd22 = kd2_Q2H[i - 2];
                        if (last_kd22 > last_kd2_Q2H[i - 2])
                            last_kd2_Q2H[i - 2] = last_kd22;
                       

                        kd2_Q2H[i - 2] = 0;


                    }
                }

                n10kd.SetText(string.Join(",", kd3_Q2H));
                n10kd.checkedText(kd_color);

                zh11n.N10KD = n10kd;
                #endregion



                #region q2

                // Counts the numbers above 5. For example, 3,8,6 gives 2, which selects cell 2.
                int c1_q2 = 0;
                foreach (string aa in bgg)
                {
                    if (Int32.Parse(aa) > 5)
                    {
                       
                        c1_q2++;
                    }
                }

                string q2dacolor = "";

                // Walks counts 0 to bgg.Length inclusive. Because the arrays have ten slots, a
                // draw must split into at most nine numbers or the index runs past them.
                for (int i = 0; i < bgg.Length+1; i++)
                {

                    // The same hit and miss bookkeeping as for the spread, indexed by the above-5
                    // count.
                    if (c1_q2 == i)
                    {

                        int last_svc1_q2 = c_da[i];
                        if (last_svc1_q2 > c_da2[i])
                            c_da2[i] = last_svc1_q2;

                        c_dx[i]++;
                        xlist3[js] = i;

                        c_da[i] = 0;
                        c_da22[i] = i;
                        c_da_count[i]++;

                        q2dacolor = i + ",#dc0f0f,White";
                    }
                    else
                    {
                        c_da[i]++;
                        c_da22[i] = c_da[i];

                        int last_c1c1 = c_dx[i];
                        if (last_c1c1 > c_dx2[i])
                            c_dx2[i] = last_c1c1;

                        c_dx[i] = 0;
                    }

                }

                q2ds.SetText(string.Join(",", c_da22));
                q2ds.checkedText(q2dacolor);

                zh11n.Q2DS = q2ds;
                #endregion




                #region q2dan
                // Counts odd numbers, then fills the odd-count cells with the same hit and miss
                // rules as the above-5 count.
                int c_odd_count = 0;

                foreach (string aa in bgg)
                {
                    if (Int32.Parse(aa) % 2 == 1)
                    {
                         
                        c_odd_count++;
                    }
                }
                string q2dscolor = "";
                // This loop is also bounded by bgg.Length + 1 against ten-slot arrays, with the
                // same nine-number limit.
                for (int i = 0; i < bgg.Length + 1; i++)
                {

                    if (c_odd_count == i)
                    {

                        int last_svc1_q2 = c_dan_la[i];
                        if (last_svc1_q2 > c_dan_la2[i])
                            c_dan_la2[i] = last_svc1_q2;

                        c_dan_xiao[i]++;

                       
                        xlist4[js] = i;

                        c_dan_la[i] = 0;
                        cdan_la22[i] = i;
                        c_dan_count[i]++;


                        q2dscolor= i + ",#dc0f0f,White";
                    }
                    else
                    {
                        c_dan_la[i]++;
                        cdan_la22[i] = c_dan_la[i];

                        int last_c1c1 = c_dan_xiao[i];
                        if (last_c1c1 > c_dan_xiao2[i])
                            c_dan_xiao2[i] = last_c1c1;

                        c_dan_xiao[i] = 0;
                    }
                }

                q2dans.SetText(string.Join(",", cdan_la22));
 
                q2dans.checkedText(q2dscolor);

                zh11n.Q2DanS = q2dans;
                #endregion


                // Sum, maximum and minimum of the draw's numbers are stored as strings.
                zh11n.Q2hz = sumnum + "";
                // Last digit of the sum's decimal text: a sum of 17 gives "7" and a sum of 5 gives
                // "5".
                zh11n.Q2hw = (sumnum + "").Substring((sumnum + "").Length - 1, 1);
                zh11n.Q2zdz = maxnum + "";
                zh11n.Q2zxz = minnum + "";


                zh12list.Add(zh11n);
                #endregion

                js++;
            }

            // An empty row separates the draw rows from the summary rows.
            Zh12 zh11z = new Zh12();
            zh12list.Add(zh11z);


            Zh12 zh12_cc = new Zh12();
            zh12_cc.Qs = "出现次数";

            TextBlockTValue n10fb_cc = new TextBlockTValue();
            // Number of draws, used as the denominator and fallback in the average-miss row.
            int total_count = result.Count;
            // The hit counts are turned into text here before the average-miss loop below
            // overwrites yilou3_Q2H in place. The same order holds for kd4_Q2H, c_da_count and
            // c_dan_count.
            n10fb_cc.SetText(string.Join(",", yilou3_Q2H));
            n10fb_cc.SetTjForegroud();


            TextBlockTValue n10kd_cc = new TextBlockTValue();
            n10kd_cc.SetText(string.Join(",", kd4_Q2H));
            n10kd_cc.SetTjForegroud();

            zh12_cc.N10Fb = n10fb_cc;
            zh12_cc.N10KD = n10kd_cc;



            TextBlockTValue q2ds3_cc = new TextBlockTValue();
            q2ds3_cc.SetText(string.Join(",", c_da_count));
            q2ds3_cc.SetTjForegroud();

            TextBlockTValue q2dans3 = new TextBlockTValue();
            q2dans3.SetText(string.Join(",", c_dan_count)); 
            q2dans3.SetTjForegroud();

            zh12_cc.Q2DS = q2ds3_cc;
            zh12_cc.Q2DanS = q2dans3;


            zh12list.Add(zh12_cc);

            Zh12 zh12_jj = new Zh12();
            zh12_jj.Qs = "平均遗漏";



            TextBlockTValue n10fb_jj = new TextBlockTValue();
            // Average miss is (draws minus hits) / hits in integer division, floored at 1.
            // Never-hit cells show the draw count. Example: 100 draws with 9 hits gives 91/9 = 10,
            // and 60 hits gives 40/60 = 0, raised to 1.
            for (int i = 0; i < yilou3_Q2H.Length; i++)
            {
                if (yilou3_Q2H[i] != 0)
                {
                    // hits is non-zero here, so the division cannot fail.
                    yilou3_Q2H[i] = (total_count - yilou3_Q2H[i]) / yilou3_Q2H[i];
                    if (yilou3_Q2H[i] < 1)
                        yilou3_Q2H[i] = 1;
                }
                else
                    yilou3_Q2H[i] = total_count;
            }
            n10fb_jj.SetText(string.Join(",", yilou3_Q2H));
            n10fb_jj.SetTjForegroud();
            zh12_jj.N10Fb = n10fb_jj;



            TextBlockTValue n10kd_jj = new TextBlockTValue();
            for (int i = 0; i < kd4_Q2H.Length; i++)
            {
                if (kd4_Q2H[i] != 0)
                {
                    kd4_Q2H[i] = (total_count - kd4_Q2H[i]) / kd4_Q2H[i];
                    if (kd4_Q2H[i] < 1)
                        kd4_Q2H[i] = 1;
                }
                else
                    kd4_Q2H[i] = total_count;
            }
            n10kd_jj.SetText(string.Join(",", kd4_Q2H));
            n10kd_jj.SetTjForegroud();
            zh12_jj.N10KD = n10kd_jj;




            TextBlockTValue q2ds1_jj = new TextBlockTValue();
            for (int i = 0; i < c_da_count.Length; i++)
            {
                if (c_da_count[i] != 0)
                {
                    c_da_count[i] = (total_count - c_da_count[i]) / c_da_count[i];
                    if (c_da_count[i] < 1)
                        c_da_count[i] = 1;
                }
                else
                    c_da_count[i] = total_count;
            }
            q2ds1_jj.SetText(string.Join(",", c_da_count));
            q2ds1_jj.SetTjForegroud();
            zh12_jj.Q2DS = q2ds1_jj;

            TextBlockTValue q2dans1 = new TextBlockTValue();
            for (int i = 0; i < c_dan_count.Length; i++)
            {
                if (c_dan_count[i] != 0)
                {
                    c_dan_count[i] = (total_count - c_dan_count[i]) / c_dan_count[i];
                    if (c_dan_count[i] < 1)
                        c_dan_count[i] = 1;
                }
                else
                    c_dan_count[i] = total_count;
            }
            q2dans1.SetText(string.Join(",", c_dan_count));
            q2dans1.SetTjForegroud();
            zh12_jj.Q2DanS = q2dans1;

            zh12list.Add(zh12_jj);




            Zh12 zh12_wyh = new Zh12();
            zh12_wyh.Qs = "最大遗漏";

            // The longest miss is only updated on a hit, so a miss still running at the last draw
            // is folded in here.
            for (int i = 0; i < last_yilou1_Q2H.Length; i++)
            {
                if (last_yilou1_Q2H[i] < yilou1_Q2H[i])
                    last_yilou1_Q2H[i] = yilou1_Q2H[i];
            }
            TextBlockTValue n10fb_wyh = new TextBlockTValue();
            n10fb_wyh.SetText(string.Join(",", last_yilou1_Q2H));
            n10fb_wyh.SetTjForegroud();
            zh12_wyh.N10Fb = n10fb_wyh;

            for (int i = 0; i < last_kd1_Q2H.Length; i++)
            {
                if (last_kd1_Q2H[i] < kd1_Q2H[i])
                    last_kd1_Q2H[i] = kd1_Q2H[i];
            }

            TextBlockTValue n10kd_wyh = new TextBlockTValue();
            n10kd_wyh.SetText(string.Join(",", last_kd1_Q2H));
            n10kd_wyh.SetTjForegroud();
            zh12_wyh.N10KD = n10kd_wyh;



            for (int i = 0; i < c_da2.Length; i++)
            {
                if (c_da2[i] < c_da[i])
                    c_da2[i] = c_da[i];
            }

            TextBlockTValue q2ds_wyh = new TextBlockTValue();
            q2ds_wyh.SetText(string.Join(",", c_da2));
            q2ds_wyh.SetTjForegroud();
            zh12_wyh.Q2DS = q2ds_wyh;

            for (int i = 0; i < c_dan_la2.Length; i++)
            {
                if (c_dan_la2[i] < c_dan_la[i])
                    c_dan_la2[i] = c_dan_la[i];
            }

            TextBlockTValue q2dans_wyh = new TextBlockTValue();
            q2dans_wyh.SetText(string.Join(",", c_dan_la2));
            q2dans_wyh.SetTjForegroud();
            zh12_wyh.Q2DanS = q2dans_wyh;

            zh12list.Add(zh12_wyh);








            // Shows the longest runs recorded when each run ended with a miss, with the run still
            // open at the last draw folded in.
            Zh12 zh12_zdlx = new Zh12();
            zh12_zdlx.Qs = "最大连续";
            for (int i = 0; i < last_yilou4_Q2H.Length; i++)
            {
                if (last_yilou4_Q2H[i] < yilou4_Q2H[i])
                    last_yilou4_Q2H[i] = yilou4_Q2H[i];
            }
            for (int i = 0; i < last_kd2_Q2H.Length; i++)
            {
                if (last_kd2_Q2H[i] < kd2_Q2H[i])
                    last_kd2_Q2H[i] = kd2_Q2H[i];
            }
            for (int i = 0; i < c_dx2.Length; i++)
            {
                if (c_dx2[i] < c_dx[i])
                    c_dx2[i] = c_dx[i];
            }
            for (int i = 0; i < c_dan_xiao2.Length; i++)
            {
                if (c_dan_xiao2[i] < c_dan_xiao[i])
                    c_dan_xiao2[i] = c_dan_xiao[i];
            }

            TextBlockTValue n10fb_zdlx = new TextBlockTValue();
            n10fb_zdlx.SetText(string.Join(",", last_yilou4_Q2H));
            n10fb_zdlx.SetTjForegroud();
            zh12_zdlx.N10Fb = n10fb_zdlx;

            TextBlockTValue n10kd_zdlx = new TextBlockTValue();
            n10kd_zdlx.SetText(string.Join(",", last_kd2_Q2H));
            n10kd_zdlx.SetTjForegroud();
            zh12_zdlx.N10KD = n10kd_zdlx;


            TextBlockTValue q2ds_zdlx = new TextBlockTValue();
            q2ds_zdlx.SetText(string.Join(",", c_dx2));
            q2ds_zdlx.SetTjForegroud();
            zh12_zdlx.Q2DS = q2ds_zdlx;

            TextBlockTValue q2dans_zdlx = new TextBlockTValue();
            q2dans_zdlx.SetText(string.Join(",", c_dan_xiao2));
            q2dans_zdlx.SetTjForegroud();
            zh12_zdlx.Q2DanS = q2dans_zdlx;

            zh12list.Add(zh12_zdlx);


            // Shows each cell's miss count as of the last draw; 0 means it hit in the last draw.
            Zh12 zh12_dqyl = new Zh12();
            zh12_dqyl.Qs = "当前遗漏";


            TextBlockTValue n10fb_dqyl = new TextBlockTValue();
            n10fb_dqyl.SetText(string.Join(",", yilou1_Q2H));
            n10fb_dqyl.SetTjForegroud();
            zh12_dqyl.N10Fb = n10fb_dqyl;


            TextBlockTValue n10kd_dqyl = new TextBlockTValue();
            n10kd_dqyl.SetText(string.Join(",", kd1_Q2H));
            n10kd_dqyl.SetTjForegroud();
            zh12_dqyl.N10KD = n10kd_dqyl;


            TextBlockTValue q2ds_dqyl = new TextBlockTValue();
            q2ds_dqyl.SetText(string.Join(",", c_da));
            q2ds_dqyl.SetTjForegroud();
            zh12_dqyl.Q2DS = q2ds_dqyl;

            TextBlockTValue q2dans_dqyl = new TextBlockTValue();
            q2dans_dqyl.SetText(string.Join(",", c_dan_la));
            q2dans_dqyl.SetTjForegroud();
            zh12_dqyl.Q2DanS = q2dans_dqyl;


            zh12list.Add(zh12_dqyl);


            // Shows each cell's run length as of the last draw.
            Zh12 zh12_dqlx = new Zh12();
            zh12_dqlx.Qs = "当前连续";


             

            TextBlockTValue n10fb_dqlx = new TextBlockTValue();
            n10fb_dqlx.SetText(string.Join(",", yilou4_Q2H));
            n10fb_dqlx.SetTjForegroud();
            zh12_dqlx.N10Fb = n10fb_dqlx;


            TextBlockTValue n10kd_dqlx = new TextBlockTValue();
            n10kd_dqlx.SetText(string.Join(",", kd2_Q2H));
            n10kd_dqlx.SetTjForegroud();
            zh12_dqlx.N10KD = n10kd_dqlx;


            TextBlockTValue q2ds_dqlx = new TextBlockTValue();
            q2ds_dqlx.SetText(string.Join(",", c_dx));
            q2ds_dqlx.SetTjForegroud();
            zh12_dqlx.Q2DS = q2ds_dqlx;

            TextBlockTValue q2dans_dqlx = new TextBlockTValue();
            q2dans_dqlx.SetText(string.Join(",", c_dan_xiao));
            q2dans_dqlx.SetTjForegroud();
            zh12_dqlx.Q2DanS = q2dans_dqlx;

            zh12list.Add(zh12_dqlx);
        }
         
        //第一次加载代码
     private async void ddfunction1()
        {
             
                
            // With no header block cached yet, it waits 50 ms so the grid can build its headers
            // before ddfunction searches them.
            int yanc = 0;
            if(t9==null)
                yanc = 50;
            Task lxt = Task.Delay(yanc);
            await lxt;

            ddfunction();
            // Scrolls to the last summary row. main_jishu always adds at least seven rows, so the
            // list is never empty here.
            gridList.ScrollIntoView(this.gridList.Items[this.gridList.Items.Count - 1]);
            this.UpdateLayout();
        }
        /// <summary>
        /// Row headers show a 1-based index, and summary rows are numbered too.
        /// </summary>
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// Passes the new vertical offset to each overlay that exists, so overlays move with the
        /// grid rows.
        /// </summary>
        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            double m_VOffset = e.VerticalOffset;
            // The offset is treated as a row count, giving how many rows lie below the top of the
            // view; ddfunction uses this to restore position after a reload.
            datagridscrool = zh12list.Count - m_VOffset;

            if (tex2 != null)
                tex2.setsroll(m_VOffset);

            if (tex3 != null)
                tex3.setsroll(m_VOffset);

            if (tex4 != null)
                tex4.setsroll(m_VOffset);
        }
    }
}
