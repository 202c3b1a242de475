/*
 * Builds the rows of a lottery trend grid. load_data fetches draws on a background task, and
 * main_jishu turns each draw into a Zh12 row while carrying running per-slot counters across
 * periods, then appends a blank row and six summary rows built from those counters. For every
 * period the displayed list shows the slot value on a hit and the running miss count otherwise.
 * After binding, ddfunction1 waits for the header, ddfunction attaches a TexAdorner fed by xlist,
 * and scrolling forwards the vertical offset to that adorner.
 */
using pk10UI.Controls;
using PK10.Main.enty;
using PK10.Main.Util;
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
    /// page_zh12.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh12 : System.Windows.Controls.Page
    {
        /// <summary>
        /// Grid rows: one per draw in the order fetched, then a blank separator and six summary
        /// rows. load_data points it at a fresh list after each fetch, and main_jishu fills it on
        /// the UI thread before it is bound.
        /// </summary>
        private List<Zh12> zh12list = new List<Zh12>();

        /// <summary>
        /// Header text block found once by ddfunction and reused as the adorner's anchor. It stays
        /// null until the header at column headxscolun can be found.
        /// </summary>
        private TextBlockTJ9 t9;

        /// <summary>
        /// Current adorner. ddfunction removes and replaces it on every reload so that it receives
        /// the new xlist.
        /// </summary>
        private TexAdorner tex2;
        /// <summary>
        /// One entry per draw, written in order: the span slot index (span minus 1) for draws whose
        /// span is 1 to 9. A draw with any other span does not advance the write position, so the
        /// trailing entries remain 0.
        /// </summary>
        int[] xlist;
        /// <summary>
        /// Cached load parameters. They start at -1 so the first call always differs and loads;
        /// later calls with identical values do nothing.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;
        private int Is_showkj = -1;

        /// <summary>
        /// Visibility flag for column 2, handled like Is_showkj for column 1: 1 shows the column
        /// and any other value collapses it.
        /// </summary>
        private int Is_showkjfb = -1;
        /// <summary>
        /// Row count minus the last vertical offset, kept so that ddfunction can recover the offset
        /// after recreating the adorner. It stays 0.0 until a scroll event arrives.
        /// </summary>
        private double datagridscrool = 0.0;
        /// <summary>
        /// Index of the column whose header holds Text_tj. It starts at 4 and drops by one each
        /// time load_data collapses column 1 or 2; showing a column again leaves it unchanged.
        /// </summary>
        private int headxscolun = 4;

        /// <summary>
        /// Hooks up row numbering; no data is loaded until load_data is called.
        /// </summary>
        public Page_zh12()
        {
            InitializeComponent();
            gridList.LoadingRow += DataGridSoftware_LoadingRow;
            gridList.Loaded += gridListloaded;
        }

        /// <summary>
        /// Reloads only when some argument differs from its cached value. Visibility changes are
        /// applied first, and if rows already exist and nothing else changed the method returns
        /// right after. Data is therefore rebuilt on the first load or whenever Yanchi_qs or
        /// Tongji_qs changed, including together with a visibility change.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in, int Is_showkj_in, int Is_showkjfb_in)
        {
            if ((!(Yanchi_qs== Yanchi_qs_in))|| (!(Tongji_qs == Tongji_qs_in)) ||( !(Is_showkj == Is_showkj_in))|| (!(Is_showkjfb == Is_showkjfb_in)))
            {
                // Toggles column 1 and adjusts headxscolun when the column is collapsed.
                if (!(Is_showkj == Is_showkj_in))
                {
                    Is_showkj = Is_showkj_in;
                    if (Is_showkj == 1)
                    {
                        this.gridList.Columns[1].Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.gridList.Columns[1].Visibility = Visibility.Collapsed;
                        this.headxscolun--;
                    }
                    // Existing rows are kept, because column visibility does not affect any
                    // computed value.
                    if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in && Is_showkjfb == Is_showkjfb_in) return;
                }
                if (!(Is_showkjfb == Is_showkjfb_in))
                {
                    Is_showkjfb = Is_showkjfb_in;
                    if (Is_showkjfb == 1)
                    {
                        this.gridList.Columns[2].Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.gridList.Columns[2].Visibility = Visibility.Collapsed;
                        this.headxscolun--;
                    }
                    if (zh12list.Count > 0 && Yanchi_qs == Yanchi_qs_in && Tongji_qs == Tongji_qs_in)
                    {
                        return;
                    }
                }






                Yanchi_qs = Yanchi_qs_in;
                Tongji_qs = Tongji_qs_in;

                // Fetching runs off the UI thread. The await resumes on the UI thread, which is
                // where the grid is touched.
                var slowTask = Task<List<Pk10_Enty>>.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(1, 2, Yanchi_qs, Tongji_qs));
                await slowTask;
                var pk10data_list = slowTask.Result;
                // main_jishu only appends, so it fills a fresh list on the UI thread; old and new
                // rows never stack up and the bound list stays untouched.
                this.zh12list = new List<Zh12>();
                this.main_jishu(pk10data_list);
                try
                {
                    // Assigning the same list instance again would not change the ItemsSource
                    // value, so an empty list is set first to make the grid re-read zh12list.
                    this.gridList.ItemsSource = new List<Zh12>();
                    this.gridList.ItemsSource = this.zh12list;
                    // Adorner setup starts only after binding, so the header it searches for
                    // exists.
                    ddfunction1();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                return;
            }

        }

        private void gridListloaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Attaches the adorner over the header's Text_tj block. The block is searched for only
        /// while t9 is null. The adorner is always recreated so that it captures the current xlist,
        /// and any earlier scroll position is reapplied from datagridscrool.
        /// </summary>
        public void ddfunction()
        {
            if (t9 == null)
            {
                DataGridColumnHeader columnHeaderFromColumnint =DataGridPlus.GetColumnHeaderFromColumnint(gridList,headxscolun);
                if (columnHeaderFromColumnint != null)
                {
                    t9 = DataGridPlus.FindVisualChildByName<TextBlockTJ9>(columnHeaderFromColumnint, "Text_tj");
                }
            }
            if (t9 != null)
            {
                AdornerLayer andor = AdornerLayer.GetAdornerLayer(t9);
                andor.Margin = new Thickness(26, 0, 15, 0);
                andor.Width = this.gridList.ActualWidth;

                if (tex2 != null && andor != null)
                {
                    // Removing the previous adorner keeps two overlays from stacking after a
                    // reload.
                    andor.Remove(tex2);
                    tex2 = null;
                }
                if (tex2 == null && andor != null)
                {
                    tex2 = new TexAdorner(t9, xlist, 9);
                    tex2.gridd = gridList;
                    tex2.Andor = andor;
                    andor.Add(tex2);
                    if (tex2 != null && datagridscrool > 0.0)
                    {
                        // Recovers the last vertical offset. Example: with 120 rows and an offset
                        // of 80, 40 was stored, giving 120 - 40 = 80, provided the row count has
                        // not changed since.
                        var xs = this.zh12list.Count - datagridscrool;
                        tex2.setsroll(xs);
                    }
                }
            }
        }

        /// <summary>
        /// Four groups of slots (numbers 1–10, spans 1–9, big counts 0–2 and odd counts 0–2) share
        /// one pattern. On a hit, the slot's current miss is folded into its maximum, its hit
        /// streak grows, the miss resets and the slot value is displayed. On a miss, the miss grows
        /// and is displayed, and the hit streak is folded into the longest streak and reset. Arrays
        /// ending in _lx hold current misses, _lxl current streaks, _zdzc maximum misses, _czl
        /// longest streaks, _bc hit totals and _bl displayed values.
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result)
        {
            int[] xls_lx = new int[10];

            int[] xls_bc = new int[10];
            int[] xls_zdzc = new int[10];
            int[] xls_czl = new int[10];

            int[] xls_lxl = new int[10];

            int[] xls_bl = new int[10];
            int[] xls_kds_lx = new int[9];
            int[] xls_kds_bc = new int[9];
            int[] xls_kds_zdzc = new int[9];
            int[] xls_kds_czl = new int[9];
            int[] xls_kds_lxl = new int[9];
            int[] xls_kds_bl = new int[9];
            int[] xls_qzs_lx = new int[3];
            int[] xls_qzs_bc = new int[3];
            int[] xls_qzs_zdzc = new int[3];
            int[] xls_qzs_czl = new int[3];
            int[] xls_qzs_lxl = new int[3];
            int[] xls_qzs_bl = new int[3];
            int[] xls_qzds_lx = new int[3];
            int[] xls_qzds_bc = new int[3];
            int[] xls_qzds_zdzc = new int[3];
            int[] xls_qzds_czl = new int[3];
            int[] xls_qzds_lxl = new int[3];
            int[] xls_qzds_bl = new int[3];
            this.xlist = new int[result.Count];
            int x = 0;
            foreach (var pk10data in result)
            {
                Zh12 zh12 = new Zh12();
                zh12.Qs = pk10data.Qh;
                zh12.Kjsj = ProcessZh.Formatstrout(pk10data.Zjhm);
                TextBlockTValue zh6bcfb = new TextBlockTValue();
                TextBlockTValue zh6bckd = new TextBlockTValue();
                TextBlockTValue Carqs1 = new TextBlockTValue();
                TextBlockTValue Carqds1 = new TextBlockTValue();
                // Draw numbers come as a comma-separated string. int.Parse throws on any entry
                // that is not an integer, which ends the whole pass.
                var shuzi = pk10data.Zjhm.Split(',');
                var Horsenum_num_highlight = new List<string>();
                // Example: with a draw of 3,8, slot 3 resets its miss to 0 and shows 3, while slot
                // 4 with a previous miss of 5 shows 6. Because every drawn entry is compared, a
                // number listed twice is counted twice.
                for (var i = 1; i <= 10; i++)
                {
                    var f1 = false;
                    foreach (var item in shuzi)
                    {
                        if (int.Parse(item) == i)
                        {
                            var num = xls_lx[i - 1];
                            if (num > xls_zdzc[i - 1]) xls_zdzc[i - 1] = num;
                            xls_lxl[i - 1]++;
                            xls_lx[i - 1] = 0;
                            xls_bl[i - 1]=i;
                            // Highlight spec: the zero-based slot index followed by two colour
                            // values, applied to the displayed list after SetText.
                            Horsenum_num_highlight.Add((i-1).ToString()+",#dc0f0f,White");

                            xls_bc[i - 1]++;
                            f1 = true;
                        }
                        else
                        {
                        }
                    }
                    if (!f1)
                    {
                        xls_lx[i - 1]++;
                        xls_bl[i - 1] = xls_lx[i - 1];
                        var num = xls_lxl[i - 1];
                        if (num > xls_czl[i - 1]) xls_czl[i - 1] = num;
                        xls_lxl[i - 1] = 0;
                    }
                   
                }
                // string.Join copies the current values, so each row keeps this period's snapshot
                // while the arrays keep changing.
                zh6bcfb.SetText(string.Join(",", xls_bl));
                foreach (var item in Horsenum_num_highlight)
                {
                    zh6bcfb.checkedText(item);
                }
                zh12.N10Fb = zh6bcfb;

                var Horsenum_num_xg = "";
                // Span is the distance between the first two numbers; for example, 3,8 gives span
                // 5 and slot index 4. A span of 0 matches no slot, so every span miss grows and
                // xlist is not advanced.
                var jz = Math.Abs(int.Parse(shuzi[0]) - int.Parse(shuzi[1]));
                for (var i = 1; i <=9; i++)
                {
                    if (jz == i)
                    {
                        var numk = xls_kds_lx[i - 1];
                        if (numk > xls_kds_zdzc[i - 1]) xls_kds_zdzc[i - 1] = numk;
                        this.xlist[x] = (i - 1);
                        x++;

                        xls_kds_lxl[i - 1]++;
                        xls_kds_bl[i - 1] = i;
                        xls_kds_lx[i - 1] = 0;
                        xls_kds_bc[i - 1]++;
                        Horsenum_num_xg = (i - 1).ToString() + ",#dc0f0f,White";
                    }
                    else
                    {
                        xls_kds_lx[i - 1]++;
                        xls_kds_bl[i - 1] = xls_kds_lx[i - 1];
                        var zxl = xls_kds_lxl[i - 1];
                        if (zxl > xls_kds_czl[i - 1]) xls_kds_czl[i - 1] = zxl;
                        xls_kds_lxl[i - 1] = 0;
                    }
                }
                zh6bckd.SetText(string.Join(",", xls_kds_bl));


                zh6bckd.checkedText(Horsenum_num_xg);
                zh12.N10KD = zh6bckd;

                // Counts entries above 5 across every number in the draw.
                var gssum = 0;
                foreach (var item in shuzi)
                {
                    if (int.Parse(item) > 5)
                    {
                        gssum++;
                    }
                }
                var Horsenum_num_daam = "";
                // Only counts 0, 1 and 2 have slots, each with its own highlight colour; for
                // example, 7,3 gives 1. A larger count matches no slot, so all three misses grow.
                for (var i = 0; i < 3; i++)
                {
                    if (gssum == i)
                    {
                        var qzsnum = xls_qzs_lx[i];
                        if (qzsnum > xls_qzs_zdzc[i]) xls_qzs_zdzc[i] = qzsnum;
                        xls_qzs_lxl[i]++;
                        xls_qzs_lx[i] = 0;
                        xls_qzs_bl[i] = i;
                        xls_qzs_bc[i]++;
                        if (i == 0) Horsenum_num_daam = i.ToString() + ",#dc0f0f,White";
                        if (i == 1) Horsenum_num_daam = i.ToString() + ",#1bbb0b,White";
                        if (i == 2) Horsenum_num_daam = i.ToString() + ",#1139a4,White";
                    }
                    else
                    {
                        xls_qzs_lx[i]++;
                        xls_qzs_bl[i] = xls_qzs_lx[i];
                        var qzs = xls_qzs_lxl[i];
                        if (qzs > xls_qzs_czl[i]) xls_qzs_czl[i] = qzs;
                        xls_qzs_lxl[i] = 0;
                    }
                }
                Carqs1.SetText(string.Join(",", xls_qzs_bl));
                Carqs1.checkedText(Horsenum_num_daam);
                zh12.Q2DS = Carqs1;



                // Odd entries are counted the same way and spread over the same three slots.
                var dsnum = 0;
                foreach (var item in shuzi)
                {
                    if (int.Parse(item) % 2 == 1)
                    {
                        dsnum++;
                    }
                }
                var Horsenum_num_daams = "";
                for (var i = 0; i < 3; i++)
                {
                    if (dsnum == i)
                    {
                        var qzdsnum = xls_qzds_lx[i];
                        if (qzdsnum > xls_qzds_zdzc[i]) xls_qzds_zdzc[i] = qzdsnum;
                        xls_qzds_lxl[i]++;
                        xls_qzds_lx[i] = 0;
                        xls_qzds_bl[i] = i;
                        xls_qzds_bc[i]++;
                        if (i == 0) Horsenum_num_daams = i.ToString() + ",#dc0f0f,White";
                        if (i == 1) Horsenum_num_daams = i.ToString() + ",#1bbb0b,White";
                        if (i == 2) Horsenum_num_daams = i.ToString() + ",#1139a4,White";
                    }
                    else
                    {
                        xls_qzds_lx[i]++;
                        xls_qzds_bl[i] = xls_qzds_lx[i];
                        var qzds = xls_qzds_lxl[i];
                        if (qzds > xls_qzds_czl[i]) xls_qzds_czl[i] = qzds;
                        xls_qzds_lxl[i] = 0;
                    }
                }
                Carqds1.SetText(string.Join(",", xls_qzds_bl));
                Carqds1.checkedText(Horsenum_num_daams);
                zh12.Q2DanS = Carqds1;

                // Sum, last digit of the sum, maximum and minimum; for example, 3,8 gives 11, 1, 8
                // and 3. Because the minimum starts at 10, it can report only values up to 10.
                var hz = 0;
                var hw = 0;
                var zdz = 0;
                var zxz = 10;
                foreach (var item in shuzi)
                {
                    hz += int.Parse(item);
                    if (zdz < int.Parse(item)) zdz = int.Parse(item);
                    if (zxz > int.Parse(item)) zxz = int.Parse(item);
                }
                zh12.Q2hz = hz.ToString();
                // Last character of the decimal sum, which is the units digit for a non-negative
                // sum.
                zh12.Q2hw = hz.ToString().Substring(hz.ToString().Length - 1, 1);
                
                zh12.Q2zdz = zdz.ToString();
                zh12.Q2zxz = zxz.ToString();


                this.zh12list.Add(zh12);
            }
            // Blank row separating the period rows from the summary rows.
            Zh12 kjyl_fbkd = new Zh12();
            this.zh12list.Add(kjyl_fbkd);
            //出现次数

            Zh12 csyl_fbkd = new Zh12();
            csyl_fbkd.Qs = "出现次数";
            TextBlockTValue bcfb = new TextBlockTValue();
            // Number of draws, used as the total in the average-miss formula.
            int zsyl = result.Count;
            // Hit totals are joined here, before the average-miss loops below overwrite the same
            // arrays.
            bcfb.SetText(string.Join(",", xls_bc));
            bcfb.SetTjForegroud();
            TextBlockTValue bckd = new TextBlockTValue();
            bckd.SetText(string.Join(",", xls_kds_bc));
            bckd.SetTjForegroud();

            csyl_fbkd.N10Fb = bcfb;
            csyl_fbkd.N10KD = bckd;

            TextBlockTValue Carqs = new TextBlockTValue();
            Carqs.SetText(string.Join(",", xls_qzs_bc));
            Carqs.SetTjForegroud();
            TextBlockTValue Carqds = new TextBlockTValue();
            Carqds.SetText(string.Join(",", xls_qzds_bc));
            Carqds.SetTjForegroud();


            csyl_fbkd.Q2DS = Carqs;
            csyl_fbkd.Q2DanS = Carqds;

            this.zh12list.Add(csyl_fbkd);





            Zh12 pjyl_fbkd = new Zh12();
            pjyl_fbkd.Qs = "平均遗漏";

            TextBlockTValue czlfb = new TextBlockTValue();
            // Average miss = (draws - hits) / hits using integer division, with a minimum of 1; a
            // slot that was never hit gets the draw count. Example: 100 draws with 12 hits gives
            // 88 / 12 = 7.
            for (int i = 0; i < xls_bc.Length; i++)
            {
                if (xls_bc[i] != 0)
                {
                    xls_bc[i] = (zsyl - xls_bc[i]) / xls_bc[i];
                    if (xls_bc[i] < 1) xls_bc[i] = 1;
                }
                else
                    xls_bc[i] = zsyl;
            }
            czlfb.SetText(string.Join(",", xls_bc));
            czlfb.SetTjForegroud();
            TextBlockTValue czlkd = new TextBlockTValue();
            for (int i = 0; i < xls_kds_bc.Length; i++)
            {
                if (xls_kds_bc[i] != 0)
                {
                    xls_kds_bc[i] = (zsyl - xls_kds_bc[i]) / xls_kds_bc[i];
                    if (xls_kds_bc[i] < 1) xls_kds_bc[i] = 1;
                }
                else
                    xls_kds_bc[i] = zsyl;
            }
            czlkd.SetText(string.Join(",", xls_kds_bc));
            czlkd.SetTjForegroud();

            pjyl_fbkd.N10Fb = czlfb;
            pjyl_fbkd.N10KD = czlkd;
            TextBlockTValue czlqs = new TextBlockTValue();
            for (int i = 0; i < xls_qzs_bc.Length; i++)
            {
                if (xls_qzs_bc[i] != 0)
                {
                    xls_qzs_bc[i] = (zsyl - xls_qzs_bc[i]) / xls_qzs_bc[i];
                    if (xls_qzs_bc[i] < 1) xls_qzs_bc[i] = 1;
                }
                else
                    xls_qzs_bc[i] = zsyl;
            }
            czlqs.SetText(string.Join(",", xls_qzs_bc));
            czlqs.SetTjForegroud();
            TextBlockTValue czlqds = new TextBlockTValue();
            for (int i = 0; i <xls_qzds_bc.Length; i++)
            {
                if (xls_qzds_bc[i] != 0)
                {
                    xls_qzds_bc[i] = (zsyl - xls_qzds_bc[i]) / xls_qzds_bc[i];
                    if (xls_qzds_bc[i] < 1) xls_qzds_bc[i] = 1;
                }
                else
                    xls_qzds_bc[i] = zsyl;
            }
            czlqds.SetText(string.Join(",", xls_qzds_bc));
            czlqds.SetTjForegroud();

            pjyl_fbkd.Q2DS = czlqs;
            pjyl_fbkd.Q2DanS = czlqds;


            this.zh12list.Add(pjyl_fbkd);
            Zh12 zdyl_fbkd = new Zh12();
            zdyl_fbkd.Qs = "最大遗漏";

            // Maximum miss is recorded only when a hit ends a miss run, so a run still open after
            // the last draw is folded in here.
            for (int i = 0; i < xls_zdzc.Length; i++)
            {
                if (xls_zdzc[i] < xls_lx[i]) xls_zdzc[i] = xls_lx[i];
            }
            TextBlockTValue zdylfb = new TextBlockTValue();
            zdylfb.SetText(string.Join(",", xls_zdzc));
            zdylfb.SetTjForegroud();
            for (int i = 0; i < xls_kds_zdzc.Length; i++)
            {
                if (xls_kds_zdzc[i] < xls_kds_lx[i]) xls_kds_zdzc[i] = xls_kds_lx[i];
            }
            TextBlockTValue zdylkd = new TextBlockTValue();
            zdylkd.SetText(string.Join(",", xls_kds_zdzc));
            zdylkd.SetTjForegroud();

            zdyl_fbkd.N10Fb = zdylfb;
            zdyl_fbkd.N10KD = zdylkd;


            for (int i = 0; i < xls_qzs_zdzc.Length; i++)
            {
                if (xls_qzs_zdzc[i] < xls_qzs_lx[i]) xls_qzs_zdzc[i] = xls_qzs_lx[i];
            }
            TextBlockTValue zdylqs = new TextBlockTValue();
            zdylqs.SetText(string.Join(",", xls_qzs_zdzc));
            zdylqs.SetTjForegroud();
            for (int i = 0; i < xls_qzds_zdzc.Length; i++)
            {
                if (xls_qzds_zdzc[i] < xls_qzds_lx[i]) xls_qzds_zdzc[i] = xls_qzds_lx[i];
            }
            TextBlockTValue zdylqds = new TextBlockTValue();
            zdylqds.SetText(string.Join(",", xls_qzds_zdzc));
            zdylqds.SetTjForegroud();

            zdyl_fbkd.Q2DS = zdylqs;
            zdyl_fbkd.Q2DanS = zdylqds;


            this.zh12list.Add(zdyl_fbkd);
            Zh12 zdlx_fbkd = new Zh12();
            zdlx_fbkd.Qs = "最大连续";
            // Longest streaks are only updated on a miss, so a streak still running at the last
            // draw is folded in here, as for 最大遗漏.
            for (int i = 0; i < xls_czl.Length; i++)
            {
                if (xls_czl[i] < xls_lxl[i]) xls_czl[i] = xls_lxl[i];
            }
            for (int i = 0; i < xls_kds_czl.Length; i++)
            {
                if (xls_kds_czl[i] < xls_kds_lxl[i]) xls_kds_czl[i] = xls_kds_lxl[i];
            }
            for (int i = 0; i < xls_qzs_czl.Length; i++)
            {
                if (xls_qzs_czl[i] < xls_qzs_lxl[i]) xls_qzs_czl[i] = xls_qzs_lxl[i];
            }
            for (int i = 0; i < xls_qzds_czl.Length; i++)
            {
                if (xls_qzds_czl[i] < xls_qzds_lxl[i]) xls_qzds_czl[i] = xls_qzds_lxl[i];
            }
            TextBlockTValue zdlx_fb = new TextBlockTValue();
            zdlx_fb.SetText(string.Join(",", xls_czl));
            zdlx_fb.SetTjForegroud();
            zdlx_fbkd.N10Fb = zdlx_fb;

            TextBlockTValue zdlx_kd = new TextBlockTValue();
            zdlx_kd.SetText(string.Join(",", xls_kds_czl));
            zdlx_kd.SetTjForegroud();
            zdlx_fbkd.N10KD = zdlx_kd;

            TextBlockTValue zdlxqs = new TextBlockTValue();
            zdlxqs.SetText(string.Join(",", xls_qzs_czl));
            zdlxqs.SetTjForegroud();
            TextBlockTValue zdlxqds = new TextBlockTValue();
            zdlxqds.SetText(string.Join(",", xls_qzds_czl));
            zdlxqds.SetTjForegroud();

            zdlx_fbkd.Q2DS = zdlxqs;
            zdlx_fbkd.Q2DanS = zdlxqds;


            this.zh12list.Add(zdlx_fbkd);

            Zh12 dqyl_fbkd = new Zh12();
            dqyl_fbkd.Qs = "当前遗漏";

            TextBlockTValue dqyl_fb = new TextBlockTValue();
            // Current-miss and current-streak rows reflect the state after the last draw in the
            // list.
            dqyl_fb.SetText(string.Join(",", xls_lx));
            dqyl_fb.SetTjForegroud();
            dqyl_fbkd.N10Fb = dqyl_fb;


            TextBlockTValue dqyl_kd = new TextBlockTValue();
            dqyl_kd.SetText(string.Join(",", xls_kds_lx));
            dqyl_kd.SetTjForegroud();
            dqyl_fbkd.N10KD = dqyl_kd;

            TextBlockTValue dqylqs = new TextBlockTValue();
            dqylqs.SetText(string.Join(",", xls_qzs_lx));
            dqylqs.SetTjForegroud();
            TextBlockTValue dqylqds = new TextBlockTValue();
            dqylqds.SetText(string.Join(",", xls_qzds_lx));
            dqylqds.SetTjForegroud();

            dqyl_fbkd.Q2DS = dqylqs;
            dqyl_fbkd.Q2DanS = dqylqds;


            this.zh12list.Add(dqyl_fbkd);

            Zh12 dqlx_fbkd = new Zh12();
            dqlx_fbkd.Qs = "当前连续";
            TextBlockTValue dqlx_fb = new TextBlockTValue();
            dqlx_fb.SetText(string.Join(",", xls_lxl));
            dqlx_fb.SetTjForegroud();
            dqlx_fbkd.N10Fb = dqlx_fb;
            TextBlockTValue dqlx_kd = new TextBlockTValue();
            dqlx_kd.SetText(string.Join(",", xls_kds_lxl));
            dqlx_kd.SetTjForegroud();
            dqlx_fbkd.N10KD = dqlx_kd;

            TextBlockTValue dqlxqs = new TextBlockTValue();
            dqlxqs.SetText(string.Join(",", xls_qzs_lxl));
            dqlxqs.SetTjForegroud();
            TextBlockTValue dqlxqds = new TextBlockTValue();
            dqlxqds.SetText(string.Join(",", xls_qzds_lxl));
            dqlxqds.SetTjForegroud();

            dqlx_fbkd.Q2DS = dqlxqs;
            dqlx_fbkd.Q2DanS = dqlxqds;


            this.zh12list.Add(dqlx_fbkd);
        }

        /// <summary>
        /// Waits 50 ms when the header block has not been found yet, so the header search on first
        /// use runs after a short pause. It then attaches the adorner and scrolls to the final
        /// summary row. After a load, Items always holds the blank row plus six summary rows, so
        /// the last index is valid.
        /// </summary>
        private async void ddfunction1()
        {
            var yanc = 0;
            if (t9 == null) yanc = 50;
            var slowTask = Task.Delay(yanc);
            await slowTask;
            ddfunction();
            this.gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
            this.UpdateLayout();
        }
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers show 1-based positions, summary rows included.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// Forwards the vertical offset to the adorner and stores Count minus the offset, so
        /// ddfunction can restore it after recreating the adorner.
        /// </summary>
        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var xs = e.VerticalOffset;
            datagridscrool = this.zh12list.Count - xs;
            if (tex2 != null) tex2.setsroll(xs);
        }
    }
    /// <summary>
    /// One grid row. A draw row holds the period id, the formatted numbers, the four displayed slot
    /// lists, and the sum, last digit, maximum and minimum. Summary rows set only Qs and the four
    /// lists, and the separator row sets nothing.
    /// </summary>
    public class Zh12
    {
        /// <summary>
        /// Period id for draw rows, or the label for summary rows.
        /// </summary>
        public string Qs { get; set; }
        public string Kjsj { get; set; }
        public TextBlockTValue N10Fb { get; set; }
        public TextBlockTValue N10KD { get; set; }

        public TextBlockTValue Q2DS { get; set; }
        public TextBlockTValue Q2DanS { get; set; }
        public string Q2hw { get; set; }
        public string Q2hz { get; set; }
        public string Q2zdz { get; set; }
        public string Q2zxz { get; set; }
    }
}
