/*
 * Adds a totals row to gridList giving, for each of the ten positions, how many of the fetched
 * draws were high, low, odd and even. load_data fetches the draws on a background task and
 * main_jishu fills a new smlist on the UI thread. The grid is then bound to smlist and scrolled to
 * the end. Row headers are numbered by a LoadingRow handler.
 */
using PK10.Main.enty;
using PK10.Main.Util;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Documents;

namespace PK10.Main.page
{
    /// <summary>
    /// page_sm.xaml 的交互逻辑
    /// </summary>
    public partial class Page_sm : Page
    {
        /// <summary>
        /// Rows bound to gridList; load_data replaces it with a new list and main_jishu appends a
        /// blank row and then the totals row.
        /// </summary>
        List<SmRow> smlist = new List<SmRow>();
        /// <summary>
        /// -1 marks that nothing has been loaded; the guard in load_data compares against these.
        /// </summary>
        private int Yanchi_qs = -1;
        private int Tongji_qs = -1;
        public Page_sm()
        {
            InitializeComponent();
            gridList.LoadingRow += DataGridSoftware_LoadingRow;
        }
        /// <summary>
        /// Shows a 1-based row number in each row header; LoadingRow fires whenever a row is
        /// created or reused, so the number follows the row's current index.
        /// </summary>
        void DataGridSoftware_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        /// <summary>
        /// Reloads only when either parameter changed; the fields are set before the first await,
        /// so a repeat call with the same pair during loading does nothing.
        /// </summary>
        public async void load_data(int Yanchi_qs_in, int Tongji_qs_in)
        {
            if (Yanchi_qs != Yanchi_qs_in || Tongji_qs != Tongji_qs_in)
            {
                Yanchi_qs = Yanchi_qs_in;
                Tongji_qs = Tongji_qs_in;
                Task<List<Pk10_Enty>> slowTask = Task.Factory.StartNew(() => pk10DB.Getpk10_p_history_ws(1, 10, Yanchi_qs, Tongji_qs));
                await slowTask;
                List<Pk10_Enty> result = slowTask.Result;
                smlist = new List<SmRow>();
                main_jishu(result);

                try
                {
                    // An empty list is bound first to make the grid rebind rather than keep its
                    // previous view. The last row, the totals row, is then scrolled into view.
                    gridList.ItemsSource = new List<SmRow>();
                    gridList.ItemsSource = smlist;
                    gridList.ScrollIntoView(gridList.Items[gridList.Items.Count - 1]);
                    UpdateLayout();
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Counts per position how many draws had a value above 5 (array12) and how many had an odd
        /// value (array13).
        /// </summary>
        private void main_jishu(List<Pk10_Enty> result)
        {
            int[] array12 = new int[10];
            int[] array13 = new int[10];
            for (int i = 0; i < result.Count; i++)
            {
                Pk10_Enty enty = result[i];
                string[] array = enty.Zjhm.Split(',');
                for (int j = 0; j < array.Length; j++)
                {
                    if (int.Parse(array[j]) > 5)
                    {
                        array12[j]++;
                    }

                    if (int.Parse(array[j]) % 2 != 0)
                    {
                        array13[j]++;
                    }
                }
            }


            // Low and even counts are rowcount minus the high and odd counts. E.g. 20 draws with
            // array12[0] = 12 and array13[0] = 9 give 12,8,9,11 for gj.
            int rowcount = result.Count;

            // An empty row goes in before the totals row, which is labelled 合计 with an empty Kjsj.
            SmRow es = new SmRow();
            smlist.Add(es);
            es = new SmRow();
            es.Qs = "合计";
            es.Kjsj = "";
            TextBlockTValue tb1s = new TextBlockTValue();
            TextBlockTValue tb2s = new TextBlockTValue();
            TextBlockTValue tb3s = new TextBlockTValue();
            TextBlockTValue tb4s = new TextBlockTValue();
            TextBlockTValue tb5s = new TextBlockTValue();
            TextBlockTValue tb6s = new TextBlockTValue();
            TextBlockTValue tb7s = new TextBlockTValue();
            TextBlockTValue tb8s = new TextBlockTValue();
            TextBlockTValue tb9s = new TextBlockTValue();
            TextBlockTValue tb10s = new TextBlockTValue();


            // Each cell's text is high,low,odd,even for one position, with position 0 going to gj
            // and on through position 9 to d10m.
            tb1s.SetText(array12[0] + "," + (rowcount - array12[0]) + "," + array13[0] + "," + (rowcount - array13[0]));
            tb2s.SetText(array12[1] + "," + (rowcount - array12[1]) + "," + array13[1] + "," + (rowcount - array13[1]));
            tb3s.SetText(array12[2] + "," + (rowcount - array12[2]) + "," + array13[2] + "," + (rowcount - array13[2]));
            tb4s.SetText(array12[3] + "," + (rowcount - array12[3]) + "," + array13[3] + "," + (rowcount - array13[3]));
            tb5s.SetText(array12[4] + "," + (rowcount - array12[4]) + "," + array13[4] + "," + (rowcount - array13[4]));
            tb6s.SetText(array12[5] + "," + (rowcount - array12[5]) + "," + array13[5] + "," + (rowcount - array13[5]));
            tb7s.SetText(array12[6] + "," + (rowcount - array12[6]) + "," + array13[6] + "," + (rowcount - array13[6]));
            tb8s.SetText(array12[7] + "," + (rowcount - array12[7]) + "," + array13[7] + "," + (rowcount - array13[7]));
            tb9s.SetText(array12[8] + "," + (rowcount - array12[8]) + "," + array13[8] + "," + (rowcount - array13[8]));
            tb10s.SetText(array12[9] + "," + (rowcount - array12[9]) + "," + array13[9] + "," + (rowcount - array13[9]));
            tb1s.SetTjForegroud();
            tb2s.SetTjForegroud();
            tb3s.SetTjForegroud();
            tb4s.SetTjForegroud();
            tb5s.SetTjForegroud();
            tb6s.SetTjForegroud();
            tb7s.SetTjForegroud();
            tb8s.SetTjForegroud();
            tb9s.SetTjForegroud();
            tb10s.SetTjForegroud();
            es.gj = tb1s;
            es.yj = tb2s;
            es.jj = tb3s;
            es.d4m = tb4s;
            es.d5m = tb5s;
            es.d6m = tb6s;
            es.d7m = tb7s;
            es.d8m = tb8s;
            es.d9m = tb9s;
            es.d10m = tb10s;
            smlist.Add(es);

        }
    }
    /// <summary>
    /// One grid row: Qs and Kjsj are text columns, and gj through d10m hold one TextBlockTValue
    /// cell per position, in position order.
    /// </summary>
    public class SmRow
    {
        public string Qs { get; set; }
        public string Kjsj { get; set; }
        public TextBlockTValue gj { get; set; }
        public TextBlockTValue yj { get; set; }
        public TextBlockTValue jj { get; set; }
        public TextBlockTValue d4m { get; set; }
        public TextBlockTValue d5m { get; set; }
        public TextBlockTValue d6m { get; set; }
        public TextBlockTValue d7m { get; set; }
        public TextBlockTValue d8m { get; set; }
        public TextBlockTValue d9m { get; set; }
        public TextBlockTValue d10m { get; set; }
    }
}
