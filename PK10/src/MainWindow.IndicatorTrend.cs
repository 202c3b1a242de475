/*
 * Builds one line chart for a chosen indicator over the most recent draws. A single handler,
 * draw_zhibiaozoushi, reads the window size from a combo box tag. It selects the rows of
 * pk10_datatable from a starting issue number onward, in ascending issue order, and keeps the ten
 * positions of the row just before that window as a starting point for amplitude charts. It then
 * resets the chart's titles and series and picks a per-draw formula by matching the clicked tree
 * item's header text. Each selected row becomes one data point labelled with its issue number, and
 * the single series is added to the chart at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Markup;
using Visifire.Charts;
namespace PK10
{ 
    public partial class MainWindow : WPF.DazzleUI2.Controls.DazzleWindow
    {
        /// <summary>
        /// Handles the choice of one indicator; sender must be the clicked TreeViewItem, because
        /// its Header text both titles the chart and selects the switch case below. The method runs
        /// straight through: combo state, window selection, baseline row, chart reset, point
        /// building, series add. Nothing is returned; all output goes into the chart control and
        /// the selectedtjfenxiname field.
        /// </summary>
        private void draw_zhibiaozoushi(Object sender)
        {
            // In this chart mode only the window-size box stays enabled. This method reads its
            // selection a few lines below and never reads fxR_comboBox.
            tongjifxnum_comboBox.IsEnabled = true;
            fxR_comboBox.IsEnabled = false;
            // The as-cast yields null when nothing is selected or the item is not a ComboBoxItem,
            // and the next line dereferences it, so an item must be selected before this method
            // runs.
            ComboBoxItem selectItem = tongjifxnum_comboBox.SelectedItem as ComboBoxItem;
            // The Tag holds the window size as text; a Tag of "30", for example, asks for the last
            // 30 draws. Convert.ToInt32 throws when the Tag is not an integer string, so every
            // item in this combo box needs a numeric Tag.
            int number = Convert.ToInt32(selectItem.Tag.ToString());
            // lastterm holds the issue number where the window begins; it stays a string here and
            // is converted to an integer inside the query for each comparison.
            string lastterm;
            // With Count 100 and number 30 the start comes from Rows[70], so the window runs from
            // that issue number upward; if the table stores draws in ascending issue order that is
            // exactly the last 30 rows. When fewer rows exist than requested, Rows[0] supplies the
            // start and the whole table is charted. The table must hold at least one row, since
            // both branches index into it.
            if (pk10_datatable.Rows.Count < number) lastterm = Convert.ToString(pk10_datatable.Rows[0]["qishu"]); else lastterm = Convert.ToString(pk10_datatable.Rows[pk10_datatable.Rows.Count - number]["qishu"]);
            // Both the filter and the ordering convert qishu to int, so issue numbers compare
            // numerically; as strings "1000" would sort before "999". The result is ascending by
            // issue number whatever order pk10_datatable keeps, and each qishu must fit in Int32.
            // Because lastterm was read from a row of this table, that row always passes the
            // filter, so the sequence is never empty.
            IEnumerable<DataRow> query = from row in pk10_datatable.Rows.Cast<DataRow>()
                                         where Convert.ToInt32(row["qishu"].ToString()) >= Convert.ToInt32(lastterm) orderby Convert.ToInt32(row["qishu"].ToString())
                                         select row;

            DataTable querytable = new DataTable();
            // CopyToDataTable builds a fresh table with the source schema from the filtered rows,
            // so every case below can read qishu and ball_1 to ball_10 by name and iterate in
            // ascending issue order. It throws on an empty sequence, which the filter above rules
            // out.
            querytable = query.CopyToDataTable<DataRow>();

            // Holds the ten positions of the row just before the window, indexed 1 to 10 so that
            // data[k] matches column ball_k. data[0] is never written and stays 0. Only the
            // amplitude cases read this array.
            int[] data = new int[11];
            // Count - number is the row that supplied lastterm, so one less is the row before it:
            // with Count 100 and number 30, baseIndex is 69. When Count is at most number, Max
            // clamps to 0, which is then the row that supplied lastterm, so an amplitude chart
            // starts by comparing that draw with itself and plots 0.
            int baseIndex = Math.Max(pk10_datatable.Rows.Count - number - 1, 0);
            for (int i = 1; i < 11; i++)
            {
                // For i = 3 this reads column ball_3 of row baseIndex into data[3]. Each cell is
                // parsed from its string form, so a non-numeric cell throws here, before any chart
                // state has been touched.
                data[i] = Convert.ToInt32(pk10_datatable.Rows[baseIndex][("ball_" + i).ToString()].ToString());
            }



            // tbi is null when sender is not a TreeViewItem; the next lines read tbi.Header, so
            // callers must pass the tree item itself.
            TreeViewItem tbi = sender as TreeViewItem;
            // Gives LayoutRoot the same Visibility as the window, so the chart area is shown
            // whenever the window is.
            LayoutRoot.Visibility = this.Visibility;
            // Stores the header text of the clicked item in selectedtjfenxiname; it is the same
            // text that picks the switch case below.
            this.selectedtjfenxiname = tbi.Header.ToString();
            //创建Title
            Title title = new Title();
            // The chart title is the indicator name exactly as it appears in the tree, with no
            // extra formatting.
            title.Text = tbi.Header.ToString();
            
            //添加Title
            chart.Titles.Clear();
            // Clearing titles and series before adding means the chart shows only the new title
            // and the one series built below; without Series.Clear each click would add another
            // line beside the old ones.
            chart.Series.Clear();
            chart.AxesX.Clear();
            chart.Titles.Add(title);
            //创建与添加标签
            Axis isxaxis = new Axis();
            // Every point sets AxisXLabel to its issue number string, and these axis labels are
            // where that text is shown.
            AxisLabels AXISLABLE = new AxisLabels();
           
            AXISLABLE.Enabled = true; 
            // Tilts each issue-number label 60 degrees on the X axis.
            AXISLABLE.Angle = 60;
            isxaxis.AxisLabels = AXISLABLE;
            // The new axis carries the label settings above into chart.AxesX.
            chart.AxesX.Add(isxaxis);
            //创建Dataseries
            DataSeries dataSeries = new DataSeries();

            // LabelEnabled prints each point's value next to it, so sign-coded charts show 1, -1,
            // 2 and so on directly on the line.
            dataSeries.LabelEnabled = true;
            // Every indicator renders as a single line, including those with only two or eight
            // possible levels.
            dataSeries.RenderAs = RenderAs.Line;
            
            // Declared once and reassigned per row; each case still creates a new DataPoint for
            // every row, so each issue gets its own point.
            DataPoint dataPoint = null;
         
            // Dispatch is by exact header text. A header that matches no case leaves the series
            // empty, and that empty series is still added after the switch. The cases fall into
            // groups: raw position, size, parity, prime, position pairs, sums, sum tails, two- and
            // three-position patterns, remainders by 3, 4 and 5, amplitudes, car rankings, maxima,
            // minima and spans.
            switch (tbi.Header.ToString())
            {
                // Plots the raw value at position 1 for each draw: a row with ball_1 = 7 gives a
                // point at height 7 labelled with that row's issue number.
                case "冠军走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        // The cell goes through string and int before the double cast, so a cell
                        // holding "07" or 7 plots 7 either way.
                        dataPoint.YValue = (double)Convert.ToInt32(row["ball_1"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Same as the position-1 chart but reads ball_2; the ten raw-position cases differ
                // only in the column name.
                case "亚军走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Convert.ToInt32(row["ball_2"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Position 3 reads ball_3; a row with ball_3 = 10 plots at the top of the range.
                case "季军走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Convert.ToInt32(row["ball_3"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Position 4 reads ball_4 with the same per-row loop.
                case "第四名走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Convert.ToInt32(row["ball_4"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Position 5 reads ball_5; the points stay in the same order as querytable,
                // ascending by issue number.
                case "第五名走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Convert.ToInt32(row["ball_5"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Position 6 reads ball_6.
                case "第六名走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Convert.ToInt32(row["ball_6"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Position 7 reads ball_7.
                case "第七名走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Convert.ToInt32(row["ball_7"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Position 8 reads ball_8.
                case "第八名走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Convert.ToInt32(row["ball_8"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Position 9 reads ball_9.
                case "第九名走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Convert.ToInt32(row["ball_9"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Position 10 reads ball_10; the column name is the only thing that changes from
                // the raw-position cases above.
                case "第十名走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Convert.ToInt32(row["ball_10"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Encodes size as a sign: a value above 5 plots 1 and anything else plots -1, so 6
                // to 10 count as big and 1 to 5 as small. With ball_1 = 5 the point is -1; with 6
                // it is 1. There is no zero level.
                case "冠军大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        // The ternary yields int 1 or -1, which is widened to double for YValue.
                        dataPoint.YValue = Convert.ToInt32(row["ball_1"].ToString()) > 5 ? 1 : -1;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Same size rule applied to ball_2: ball_2 = 9 gives 1.
                case "亚军大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_2"].ToString()) > 5 ? 1 : -1;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Size of position 3: ball_3 = 2 gives -1.
                case "季军大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_3"].ToString()) > 5 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Size of position 4, with the same threshold above 5.
                case "第四名大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_4"].ToString()) > 5 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Size of position 5.
                case "第五名大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_5"].ToString()) > 5 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Size of position 6.
                case "第六名大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_6"].ToString()) > 5 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Size of position 7.
                case "第七名大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_7"].ToString()) > 5 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Size of position 8.
                case "第八名大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_8"].ToString()) > 5 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Size of position 9.
                case "第九名大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_9"].ToString()) > 5 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Size of position 10: ball_10 = 10 gives 1 and ball_10 = 1 gives -1.
                case "第十名大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_10"].ToString()) > 5 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Parity as a sign: odd values plot 1 and even values -1. ball_1 = 3 gives 3 % 2 =
                // 1, so 1; ball_1 = 8 gives 0, so -1.
                case "冠军单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_1"].ToString()) % 2 == 1 ? 1 : -1;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Parity of position 2, same rule.
                case "亚军单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_2"].ToString()) % 2 == 1 ? 1 : -1;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Parity of position 3: ball_3 = 5 gives 1.
                case "季军单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_3"].ToString()) % 2 == 1 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Parity of position 4.
                case "第四名单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_4"].ToString()) % 2 == 1 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Parity of position 5.
                case "第五名单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_5"].ToString()) % 2 == 1 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Parity of position 6.
                case "第六名单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_6"].ToString()) % 2 == 1 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Parity of position 7.
                case "第七名单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_7"].ToString()) % 2 == 1 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Parity of position 8.
                case "第八名单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_8"].ToString()) % 2 == 1 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Parity of position 9: ball_9 = 9 gives 1.
                case "第九名单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_9"].ToString()) % 2 == 1 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Parity of position 10: 10 % 2 is 0, so a ten at this position plots -1.
                case "第十名单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = Convert.ToInt32(row["ball_10"].ToString()) % 2 == 1 ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Plots 1 when PK10Helper.isPrime returns true for the value at position 1 and -1
                // otherwise, so every value the helper rejects shares the -1 level.
                case "冠军质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = PK10Helper.isPrime(Convert.ToInt32(row["ball_1"].ToString())) ? 1 : -1;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Prime test on ball_2, same two levels.
                case "亚军质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = PK10Helper.isPrime(Convert.ToInt32(row["ball_2"].ToString())) ? 1 : -1;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Prime test on ball_3.
                case "季军质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = PK10Helper.isPrime(Convert.ToInt32(row["ball_3"].ToString())) ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Prime test on ball_4.
                case "第四名质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = PK10Helper.isPrime(Convert.ToInt32(row["ball_4"].ToString())) ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Prime test on ball_5.
                case "第五名质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = PK10Helper.isPrime(Convert.ToInt32(row["ball_5"].ToString())) ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Prime test on ball_6.
                case "第六名质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = PK10Helper.isPrime(Convert.ToInt32(row["ball_6"].ToString())) ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Prime test on ball_7.
                case "第七名质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = PK10Helper.isPrime(Convert.ToInt32(row["ball_7"].ToString())) ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Prime test on ball_8.
                case "第八名质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = PK10Helper.isPrime(Convert.ToInt32(row["ball_8"].ToString())) ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Prime test on ball_9.
                case "第九名质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = PK10Helper.isPrime(Convert.ToInt32(row["ball_9"].ToString())) ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Prime test on ball_10; the ten prime cases differ only in the column passed to
                // isPrime.
                case "第十名质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = PK10Helper.isPrime(Convert.ToInt32(row["ball_10"].ToString())) ? 1 : -1; ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Compares position 1 with position 10: a higher ball_1 plots 1 and a lower one
                // -1. With ball_1 = 8 and ball_10 = 3 the point is 1.
                case "冠军龙虎走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        // Two separate ifs rather than if/else: when the two values are equal
                        // neither assignment runs, and the point keeps whatever YValue a new
                        // DataPoint starts with.
                        if (Convert.ToInt32(row["ball_1"].ToString()) > Convert.ToInt32(row["ball_10"].ToString())) dataPoint.YValue = 1;
                        if (Convert.ToInt32(row["ball_1"].ToString()) < Convert.ToInt32(row["ball_10"].ToString())) dataPoint.YValue = -1;

                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Pairs position 2 with position 9. The five cases pair k with 11 - k, ending with
                // 5 against 6, so there is no separate case for positions 6 to 10.
                case "亚军龙虎走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        if (Convert.ToInt32(row["ball_2"].ToString()) > Convert.ToInt32(row["ball_9"].ToString())) dataPoint.YValue = 1;
                        if (Convert.ToInt32(row["ball_2"].ToString()) < Convert.ToInt32(row["ball_9"].ToString())) dataPoint.YValue = -1;

                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Position 3 against position 8: ball_3 = 2 and ball_8 = 9 give -1.
                case "季军龙虎走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        if (Convert.ToInt32(row["ball_3"].ToString()) > Convert.ToInt32(row["ball_8"].ToString())) dataPoint.YValue = 1;
                        if (Convert.ToInt32(row["ball_3"].ToString()) < Convert.ToInt32(row["ball_8"].ToString())) dataPoint.YValue = -1;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Position 4 against position 7, with the same two-if rule for ties.
                case "第四名龙虎走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        if (Convert.ToInt32(row["ball_4"].ToString()) > Convert.ToInt32(row["ball_7"].ToString())) dataPoint.YValue = 1;
                        if (Convert.ToInt32(row["ball_4"].ToString()) < Convert.ToInt32(row["ball_7"].ToString())) dataPoint.YValue = -1;

                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Position 5 against position 6, the innermost pair.
                case "第五名龙虎走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        if (Convert.ToInt32(row["ball_5"].ToString()) > Convert.ToInt32(row["ball_6"].ToString())) dataPoint.YValue = 1;
                        if (Convert.ToInt32(row["ball_5"].ToString()) < Convert.ToInt32(row["ball_6"].ToString())) dataPoint.YValue = -1;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Sum of positions 1 to 5. With 3, 8, 5, 1 and 10 the point is 27; the int sum is
                // cast to double, so points are whole numbers.
                case "前五和值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_1"].ToString()) + Convert.ToInt32(row["ball_2"].ToString())
                              + Convert.ToInt32(row["ball_3"].ToString()) + Convert.ToInt32(row["ball_4"].ToString()) + Convert.ToInt32(row["ball_5"].ToString()));
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Sum of positions 1 to 4: with the same row, 3 + 8 + 5 + 1 = 17.
                case "前四和值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_1"].ToString()) + Convert.ToInt32(row["ball_2"].ToString())
                              + Convert.ToInt32(row["ball_3"].ToString()) + Convert.ToInt32(row["ball_4"].ToString()));

                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Sum of positions 1 to 3: 3 + 8 + 5 = 16.
                case "前三和值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_1"].ToString()) + Convert.ToInt32(row["ball_2"].ToString()) + Convert.ToInt32(row["ball_3"].ToString()));
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Sum of positions 1 and 2: 3 + 8 = 11.
                case "前二和值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_1"].ToString()) + Convert.ToInt32(row["ball_2"].ToString()));
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Sum of positions 6 to 10; the back groups count backward from position 10.
                case "后五和值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_6"].ToString()) + Convert.ToInt32(row["ball_7"].ToString())
                              + Convert.ToInt32(row["ball_8"].ToString()) + Convert.ToInt32(row["ball_9"].ToString()) + Convert.ToInt32(row["ball_10"].ToString()));
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // The back four group starts at ball_7, not ball_6, so it holds positions 7 to 10.
                case "后四和值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_7"].ToString()) + Convert.ToInt32(row["ball_8"].ToString())
                              + Convert.ToInt32(row["ball_9"].ToString()) + Convert.ToInt32(row["ball_10"].ToString()));

                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Back three sums positions 8 to 10.
                case "后三和值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_8"].ToString()) + Convert.ToInt32(row["ball_9"].ToString()) + Convert.ToInt32(row["ball_10"].ToString()));
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Back two sums positions 9 and 10.
                case "后二和值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_9"].ToString()) + Convert.ToInt32(row["ball_10"].ToString()));
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Last digit of the front-five sum: 27 from the example above gives 27 % 10 = 7.
                // The modulo applies to the whole sum, inside the double cast, so points run from
                // 0 to 9.
                case "前五和尾走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)((Convert.ToInt32(row["ball_1"].ToString()) + Convert.ToInt32(row["ball_2"].ToString())
                            + Convert.ToInt32(row["ball_3"].ToString()) + Convert.ToInt32(row["ball_4"].ToString()) + Convert.ToInt32(row["ball_5"].ToString())) % 10);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Front four tail: a sum of 17 gives 7.
                case "前四和尾走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)((Convert.ToInt32(row["ball_1"].ToString()) + Convert.ToInt32(row["ball_2"].ToString())
                            + Convert.ToInt32(row["ball_3"].ToString()) + Convert.ToInt32(row["ball_4"].ToString())) % 10);

                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Front three tail: a sum of 16 gives 6.
                case "前三和尾走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)((Convert.ToInt32(row["ball_1"].ToString()) + Convert.ToInt32(row["ball_2"].ToString()) + Convert.ToInt32(row["ball_3"].ToString())) % 10);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Front two tail: 3 + 8 = 11 gives 1, and two values summing to exactly 10 give 0.
                case "前二和尾走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)((Convert.ToInt32(row["ball_1"].ToString()) + Convert.ToInt32(row["ball_2"].ToString())) % 10);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Back five tail: the sum of positions 6 to 10 reduced by % 10.
                case "后五和尾走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)((Convert.ToInt32(row["ball_6"].ToString()) + Convert.ToInt32(row["ball_7"].ToString())
                        + Convert.ToInt32(row["ball_8"].ToString()) + Convert.ToInt32(row["ball_9"].ToString()) + Convert.ToInt32(row["ball_10"].ToString())) % 10);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Back four tail over positions 7 to 10.
                case "后四和尾走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)((Convert.ToInt32(row["ball_7"].ToString()) + Convert.ToInt32(row["ball_8"].ToString())
                            + Convert.ToInt32(row["ball_9"].ToString()) + Convert.ToInt32(row["ball_10"].ToString())) % 10);

                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Back three tail over positions 8 to 10.
                case "后三和尾走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)((Convert.ToInt32(row["ball_8"].ToString()) + Convert.ToInt32(row["ball_9"].ToString()) + Convert.ToInt32(row["ball_10"].ToString())) % 10);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Back two tail: ball_9 = 6 and ball_10 = 9 sum to 15, giving 5.
                case "后二和尾走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)((Convert.ToInt32(row["ball_9"].ToString()) + Convert.ToInt32(row["ball_10"].ToString())) % 10);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Encodes positions 1 and 2 together: each becomes 大 when above 5 and 小 otherwise,
                // the two are joined in position order, and the pair maps to -2, -1, 1 or 2. The
                // first position decides the sign and the second the magnitude; ball_1 = 7 and
                // ball_2 = 3 give 大小, so 1.
                case "前二大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        // The two one-character strings always form one of the four labels below,
                        // so every point gets a value and no default branch is needed.
                        switch ((Convert.ToInt32(row["ball_1"].ToString()) > 5 ? "大" : "小") + (Convert.ToInt32(row["ball_2"].ToString()) > 5 ? "大" : "小"))
                        {
                            case "小小":
                                dataPoint.YValue = -2;
                                break;
                            case "小大":
                                dataPoint.YValue = -1;
                                break;
                            case "大小":
                                dataPoint.YValue = 1;
                                break;
                            case "大大":
                                dataPoint.YValue = 2;
                                break;
                        }


                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Parity pair: 双 here comes from % 2 == 0, the reverse test of the single-position
                // parity cases, but with the same split. The scale runs from 单单 at -2 to 双双 at 2,
                // so an even first position is positive here, while the single-position charts
                // plot odd as 1. ball_1 = 4 and ball_2 = 9 give 双单, so 1.
                case "前二单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        switch ((Convert.ToInt32(row["ball_1"].ToString()) % 2 == 0 ? "双" : "单") + (Convert.ToInt32(row["ball_2"].ToString()) % 2 == 0 ? "双" : "单"))
                        {
                            case "单单":
                                dataPoint.YValue = -2;
                                break;
                            case "单双":
                                dataPoint.YValue = -1;
                                break;
                            case "双单":
                                dataPoint.YValue = 1;
                                break;
                            case "双双":
                                dataPoint.YValue = 2;
                                break;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Prime pair: 质质 is -2 and 合合 is 2, so a prime first position is negative here,
                // while the single-position prime charts plot prime as 1. Any value isPrime
                // rejects counts as 合.
                case "前二质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        // isPrime is called once per position, and the two labels are concatenated
                        // in position order before the lookup.
                        switch ((PK10Helper.isPrime(Convert.ToInt32(row["ball_1"].ToString())) ? "质" : "合") + (PK10Helper.isPrime(Convert.ToInt32(row["ball_2"].ToString()))
                            ? "质" : "合"))
                        {
                            case "质质":
                                dataPoint.YValue = -2;
                                break;
                            case "质合":
                                dataPoint.YValue = -1;
                                break;
                            case "合质":
                                dataPoint.YValue = 1;
                                break;
                            case "合合":
                                dataPoint.YValue = 2;
                                break;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Same four-level size scale as the front pair, but over positions 9 and 10:
                // ball_9 = 2 and ball_10 = 6 give 小大, so -1.
                case "后二大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        switch ((Convert.ToInt32(row["ball_9"].ToString()) > 5 ? "大" : "小") + (Convert.ToInt32(row["ball_10"].ToString()) > 5 ? "大" : "小"))
                        {
                            case "小小":
                                dataPoint.YValue = -2;
                                break;
                            case "小大":
                                dataPoint.YValue = -1;
                                break;
                            case "大小":
                                dataPoint.YValue = 1;
                                break;
                            case "大大":
                                dataPoint.YValue = 2;
                                break;
                        }


                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Parity pair over positions 9 and 10: values 9 and 10 give 单双, so -1.
                case "后二单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        switch ((Convert.ToInt32(row["ball_9"].ToString()) % 2 == 0 ? "双" : "单") + (Convert.ToInt32(row["ball_10"].ToString()) % 2 == 0 ? "双" : "单"))
                        {
                            case "单单":
                                dataPoint.YValue = -2;
                                break;
                            case "单双":
                                dataPoint.YValue = -1;
                                break;
                            case "双单":
                                dataPoint.YValue = 1;
                                break;
                            case "双双":
                                dataPoint.YValue = 2;
                                break;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Prime pair over positions 9 and 10, with the same mapping as the front pair: a
                // prime at position 9 makes the point negative.
                case "后二质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        switch ((PK10Helper.isPrime(Convert.ToInt32(row["ball_9"].ToString())) ? "质" : "合") + (PK10Helper.isPrime(Convert.ToInt32(row["ball_10"].ToString()))
                            ? "质" : "合"))
                        {
                            case "质质":
                                dataPoint.YValue = -2;
                                break;
                            case "质合":
                                dataPoint.YValue = -1;
                                break;
                            case "合质":
                                dataPoint.YValue = 1;
                                break;
                            case "合合":
                                dataPoint.YValue = 2;
                                break;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Three positions give eight patterns. Reading 大 as 1 and 小 as 0, the pattern is a
                // binary number from 0 to 7, and the plotted value is that number minus 4 for 0 to
                // 3 and minus 3 for 4 to 7, which skips zero. Example: 9, 4, 6 give 大小大, binary
                // 101 = 5, so 2.
                case "前三大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        // The eight cases cover every combination of three labels, so every row
                        // gets a value.
                        switch ((Convert.ToInt32(row["ball_1"].ToString()) > 5 ? "大" : "小") + (Convert.ToInt32(row["ball_2"].ToString()) > 5 ? "大" : "小")
                            + (Convert.ToInt32(row["ball_3"].ToString()) > 5 ? "大" : "小"))
                        {
                            case "小小小":
                                dataPoint.YValue = -4;
                                break;
                            case "小小大":
                                dataPoint.YValue = -3;
                                break;
                            case "小大小":
                                dataPoint.YValue = -2;
                                break;
                            case "小大大":
                                dataPoint.YValue = -1;
                                break;
                            case "大小小":
                                dataPoint.YValue = 1;
                                break;
                            case "大小大":
                                dataPoint.YValue = 2;
                                break;
                            case "大大小":
                                dataPoint.YValue = 3;
                                break;
                            case "大大大":
                                dataPoint.YValue = 4;
                                break;
                        }


                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Same binary reading with 双 as 1 and 单 as 0: values 3, 8 and 10 give 单双双, binary
                // 011 = 3, so -1.
                case "前三单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        switch ((Convert.ToInt32(row["ball_1"].ToString()) % 2 == 0 ? "双" : "单") + (Convert.ToInt32(row["ball_2"].ToString()) % 2 == 0 ? "双" : "单")
                            + (Convert.ToInt32(row["ball_3"].ToString()) % 2 == 0 ? "双" : "单"))
                        {
                            case "单单单":
                                dataPoint.YValue = -4;
                                break;
                            case "单单双":
                                dataPoint.YValue = -3;
                                break;
                            case "单双单":
                                dataPoint.YValue = -2;
                                break;
                            case "单双双":
                                dataPoint.YValue = -1;
                                break;
                            case "双单单":
                                dataPoint.YValue = 1;
                                break;
                            case "双单双":
                                dataPoint.YValue = 2;
                                break;
                            case "双双单":
                                dataPoint.YValue = 3;
                                break;
                            case "双双双":
                                dataPoint.YValue = 4;
                                break;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Same eight-level scale with 合 as 1 and 质 as 0; three values that isPrime accepts
                // give 质质质, so -4.
                case "前三质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        switch ((PK10Helper.isPrime(Convert.ToInt32(row["ball_1"].ToString())) ? "质" : "合") + (PK10Helper.isPrime(Convert.ToInt32(row["ball_2"].ToString())) ? "质" : "合") +
                            (PK10Helper.isPrime(Convert.ToInt32(row["ball_3"].ToString())) ? "质" : "合"))
                        {
                            case "质质质":
                                dataPoint.YValue = -4;
                                break;
                            case "质质合":
                                dataPoint.YValue = -3;
                                break;
                            case "质合质":
                                dataPoint.YValue = -2;
                                break;
                            case "质合合":
                                dataPoint.YValue = -1;
                                break;
                            case "合质质":
                                dataPoint.YValue = 1;
                                break;
                            case "合质合":
                                dataPoint.YValue = 2;
                                break;
                            case "合合质":
                                dataPoint.YValue = 3;
                                break;
                            case "合合合":
                                dataPoint.YValue = 4;
                                break;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Three-position size pattern over positions 8 to 10: values 6, 6 and 1 give 大大小,
                // binary 110 = 6, so 3.
                case "后三大小走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        switch ((Convert.ToInt32(row["ball_8"].ToString()) > 5 ? "大" : "小") + (Convert.ToInt32(row["ball_9"].ToString()) > 5 ? "大" : "小")
                            + (Convert.ToInt32(row["ball_10"].ToString()) > 5 ? "大" : "小"))
                        {
                            case "小小小":
                                dataPoint.YValue = -4;
                                break;
                            case "小小大":
                                dataPoint.YValue = -3;
                                break;
                            case "小大小":
                                dataPoint.YValue = -2;
                                break;
                            case "小大大":
                                dataPoint.YValue = -1;
                                break;
                            case "大小小":
                                dataPoint.YValue = 1;
                                break;
                            case "大小大":
                                dataPoint.YValue = 2;
                                break;
                            case "大大小":
                                dataPoint.YValue = 3;
                                break;
                            case "大大大":
                                dataPoint.YValue = 4;
                                break;
                        }


                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Three-position parity pattern over positions 8 to 10, using the same 双-as-1
                // reading as the front three.
                case "后三单双走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        switch ((Convert.ToInt32(row["ball_8"].ToString()) % 2 == 0 ? "双" : "单") + (Convert.ToInt32(row["ball_9"].ToString()) % 2 == 0 ? "双" : "单")
                            + (Convert.ToInt32(row["ball_10"].ToString()) % 2 == 0 ? "双" : "单"))
                        {
                            case "单单单":
                                dataPoint.YValue = -4;
                                break;
                            case "单单双":
                                dataPoint.YValue = -3;
                                break;
                            case "单双单":
                                dataPoint.YValue = -2;
                                break;
                            case "单双双":
                                dataPoint.YValue = -1;
                                break;
                            case "双单单":
                                dataPoint.YValue = 1;
                                break;
                            case "双单双":
                                dataPoint.YValue = 2;
                                break;
                            case "双双单":
                                dataPoint.YValue = 3;
                                break;
                            case "双双双":
                                dataPoint.YValue = 4;
                                break;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Three-position prime pattern over positions 8 to 10; every value isPrime rejects
                // gives 合合合, so 4.
                case "后三质合走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        switch ((PK10Helper.isPrime(Convert.ToInt32(row["ball_8"].ToString())) ? "质" : "合") + (PK10Helper.isPrime(Convert.ToInt32(row["ball_9"].ToString())) ? "质" : "合") +
                            (PK10Helper.isPrime(Convert.ToInt32(row["ball_10"].ToString())) ? "质" : "合"))
                        {
                            case "质质质":
                                dataPoint.YValue = -4;
                                break;
                            case "质质合":
                                dataPoint.YValue = -3;
                                break;
                            case "质合质":
                                dataPoint.YValue = -2;
                                break;
                            case "质合合":
                                dataPoint.YValue = -1;
                                break;
                            case "合质质":
                                dataPoint.YValue = 1;
                                break;
                            case "合质合":
                                dataPoint.YValue = 2;
                                break;
                            case "合合质":
                                dataPoint.YValue = 3;
                                break;
                            case "合合合":
                                dataPoint.YValue = 4;
                                break;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 3, so points sit at 0, 1 or 2: ball_1 = 8 gives 2, 9 gives 0 and 10
                // gives 1.
                case "冠军012路走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_1"].ToString()) % 3);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 3 at position 2.
                case "亚军012路走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_2"].ToString()) % 3);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 3 at position 3.
                case "季军012路走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_3"].ToString()) % 3);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 3 at position 4.
                case "第四名012路走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_4"].ToString()) % 3);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Remainder by 3 at position 5.
                case "第五名012路走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_5"].ToString()) % 3);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 3 at position 6.
                case "第六名012路走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_6"].ToString()) % 3);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 3 at position 7.
                case "第七名012路走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_7"].ToString()) % 3); ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 3 at position 8.
                case "第八名012路走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_8"].ToString()) % 3); ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 3 at position 9.
                case "第九名012路走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_9"].ToString()) % 3); ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 3 at position 10: 3, 6 and 9 all land on 0.
                case "第十名012路走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_10"].ToString()) % 3);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 4 takes values 0 to 3: 4 and 8 give 0, 7 gives 3.
                case "冠军除4余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_1"].ToString()) % 4);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 4 at position 2.
                case "亚军除4余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_2"].ToString()) % 4);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 4 at position 3.
                case "季军除4余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_3"].ToString()) % 4);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Remainder by 4 at position 4.
                case "第四名除4余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_4"].ToString()) % 4);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 4 at position 5.
                case "第五名除4余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_5"].ToString()) % 4);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 4 at position 6.
                case "第六名除4余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_6"].ToString()) % 4);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 4 at position 7.
                case "第七名除4余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_7"].ToString()) % 4); ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 4 at position 8.
                case "第八名除4余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_8"].ToString()) % 4); ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 4 at position 9.
                case "第九名除4余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_9"].ToString()) % 4); ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 4 at position 10: 10 gives 2.
                case "第十名除4余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_10"].ToString()) % 4);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 5 takes values 0 to 4: 5 and 10 both give 0, 9 gives 4.
                case "冠军除5余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_1"].ToString()) % 5);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 5 at position 2.
                case "亚军除5余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_2"].ToString()) % 5);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 5 at position 3.
                case "季军除5余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_3"].ToString()) % 5);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Remainder by 5 at position 4.
                case "第四名除5余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_4"].ToString()) % 5);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 5 at position 5.
                case "第五名除5余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_5"].ToString()) % 5);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 5 at position 6.
                case "第六名除5余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_6"].ToString()) % 5);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 5 at position 7.
                case "第七名除5余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_7"].ToString()) % 5); ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 5 at position 8.
                case "第八名除5余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_8"].ToString()) % 5); ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 5 at position 9.
                case "第九名除5余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_9"].ToString()) % 5); ;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Remainder by 5 at position 10.
                case "第十名除5余数走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)(Convert.ToInt32(row["ball_10"].ToString()) % 5);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Amplitude is the absolute change at position 1 from one row to the next. The
                // previous value starts from data[1], taken from the row before the window, so the
                // first point also has a predecessor. Example: data[1] = 4 and window values 9, 2,
                // 2 give points 5, 7, 0.
                case "冠军振幅走势":
                    int gxfudataOneValue = data[1];
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        // The difference is taken before the update on the next line; swapping the
                        // two lines would make every point 0.
                        dataPoint.YValue = (double)Math.Abs(Convert.ToInt32(row["ball_1"].ToString()) - gxfudataOneValue);
                        // The running value advances only after the point is computed. Because
                        // querytable is ascending by issue number, each row is compared with the
                        // row just before it in issue order.
                        gxfudataOneValue = Convert.ToInt32(row["ball_1"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Amplitude at position 2, seeded from data[2].
                case "亚军振幅走势":
                    int yjzfudataOneValue = data[2];
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Math.Abs(Convert.ToInt32(row["ball_2"].ToString()) - yjzfudataOneValue);
                        yjzfudataOneValue = Convert.ToInt32(row["ball_2"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Amplitude at position 3, seeded from data[3].
                case "季军振幅走势":
                    int jjzfudataOneValue = data[3];
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Math.Abs(Convert.ToInt32(row["ball_3"].ToString()) - jjzfudataOneValue);
                        jjzfudataOneValue = Convert.ToInt32(row["ball_3"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Amplitude at position 4, seeded from data[4].
                case "第四名振幅走势":
                    int dsmzfudataOneValue = data[4];
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Math.Abs(Convert.ToInt32(row["ball_4"].ToString()) - dsmzfudataOneValue);
                        dsmzfudataOneValue = Convert.ToInt32(row["ball_4"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Amplitude at position 5, seeded from data[5].
                case "第五名振幅走势":
                    int dwmzfudataOneValue = data[5];
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Math.Abs(Convert.ToInt32(row["ball_5"].ToString()) - dwmzfudataOneValue);
                        dwmzfudataOneValue = Convert.ToInt32(row["ball_5"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Amplitude at position 6, seeded from data[6].
                case "第六名振幅走势":
                    int lmzfudataOneValue = data[6];
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Math.Abs(Convert.ToInt32(row["ball_6"].ToString()) - lmzfudataOneValue);
                        lmzfudataOneValue = Convert.ToInt32(row["ball_6"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Amplitude at position 7, seeded from data[7].
                case "第七名振幅走势":
                    int qmzfudataOneValue = data[7];
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Math.Abs(Convert.ToInt32(row["ball_7"].ToString()) - qmzfudataOneValue);
                        qmzfudataOneValue = Convert.ToInt32(row["ball_7"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Amplitude at position 8, seeded from data[8].
                case "第八名振幅走势":
                    int bmzfudataOneValue = data[8];
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Math.Abs(Convert.ToInt32(row["ball_8"].ToString()) - bmzfudataOneValue);
                        bmzfudataOneValue = Convert.ToInt32(row["ball_8"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Amplitude at position 9, seeded from data[9].
                case "第九名振幅走势":
                    int jmzfudataOneValue = data[9];
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Math.Abs(Convert.ToInt32(row["ball_9"].ToString()) - jmzfudataOneValue);
                        jmzfudataOneValue = Convert.ToInt32(row["ball_9"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Amplitude at position 10, seeded from data[10]; the ten cases differ only in
                // column and seed index.
                case "第十名振幅走势":
                    int snzfudataOneValue = data[10];
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        dataPoint.YValue = (double)Math.Abs(Convert.ToInt32(row["ball_10"].ToString()) - snzfudataOneValue);
                        snzfudataOneValue = Convert.ToInt32(row["ball_10"].ToString());
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Plots where car 1 finished: it scans positions 1 to 10 and records the position
                // whose value equals 1. If ball_4 holds 1, the point is 4.
                case "01号车名次走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        // The loop does not stop at a match: if the value appeared at more than
                        // one position the last one would win, and if it appeared at none, YValue
                        // would keep the DataPoint's starting value.
                        for (int i = 1; i < 11; i++)
                        {
                            // "ball_" + i builds the column name from the loop index, so i = 7
                            // reads ball_7.
                            if (Convert.ToInt32(row["ball_" + i].ToString()) == 1) dataPoint.YValue = (double)i;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Finds the position holding 2, with the same full scan.
                case "02号车名次走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        for (int i = 1; i < 11; i++)
                        {
                            if (Convert.ToInt32(row["ball_" + i].ToString()) == 2) dataPoint.YValue = (double)i;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Finds the position holding 3.
                case "03号车名次走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        for (int i = 1; i < 11; i++)
                        {
                            if (Convert.ToInt32(row["ball_" + i].ToString()) == 3) dataPoint.YValue = (double)i;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Finds the position holding 4.
                case "04号车名次走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        for (int i = 1; i < 11; i++)
                        {
                            if (Convert.ToInt32(row["ball_" + i].ToString()) == 4) dataPoint.YValue = (double)i;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;

                // Finds the position holding 5.
                case "05号车名次走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        for (int i = 1; i < 11; i++)
                        {
                            if (Convert.ToInt32(row["ball_" + i].ToString()) == 5) dataPoint.YValue = (double)i;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Finds the position holding 6.
                case "06号车名次走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        for (int i = 1; i < 11; i++)
                        {
                            if (Convert.ToInt32(row["ball_" + i].ToString()) == 6) dataPoint.YValue = (double)i;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Finds the position holding 7.
                case "07号车名次走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        for (int i = 1; i < 11; i++)
                        {
                            if (Convert.ToInt32(row["ball_" + i].ToString()) == 7) dataPoint.YValue = (double)i;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Finds the position holding 8.
                case "08号车名次走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        for (int i = 1; i < 11; i++)
                        {
                            if (Convert.ToInt32(row["ball_" + i].ToString()) == 8) dataPoint.YValue = (double)i;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Finds the position holding 9.
                case "09号车名次走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        for (int i = 1; i < 11; i++)
                        {
                            if (Convert.ToInt32(row["ball_" + i].ToString()) == 9) dataPoint.YValue = (double)i;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Finds the position holding 10; only the compared value changes between the ten
                // ranking cases.
                case "10号车名次走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        for (int i = 1; i < 11; i++)
                        {
                            if (Convert.ToInt32(row["ball_" + i].ToString()) == 10) dataPoint.YValue = (double)i;
                        }
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Highest value among positions 1 to 5, built by folding Math.Max over the five
                // columns: 3, 8, 5, 1 and 10 give 10.
                case "前五最大值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        // maxvalue is declared inside the loop body, so each case can declare its
                        // own without clashing in the switch's shared scope.
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_4"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_5"].ToString()));
                        dataPoint.YValue = (double)maxvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Lowest value among positions 1 to 5, folded with Math.Min: 3, 8, 5, 1 and 10
                // give 1.
                case "前五最小值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_4"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_5"].ToString()));
                        dataPoint.YValue = (double)minvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Highest of positions 1 to 4: 3, 8, 5 and 1 give 8.
                case "前四最大值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_4"].ToString()));

                        dataPoint.YValue = (double)maxvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Lowest of positions 1 to 4: 3, 8, 5 and 1 give 1.
                case "前四最小值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_4"].ToString()));

                        dataPoint.YValue = (double)minvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Highest of positions 1 to 3: 3, 8 and 5 give 8.
                case "前三最大值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        dataPoint.YValue = (double)maxvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Lowest of positions 1 to 3: 3, 8 and 5 give 3.
                case "前三最小值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        dataPoint.YValue = (double)minvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Highest of positions 1 and 2: 3 and 8 give 8.
                case "前二最大值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        dataPoint.YValue = (double)maxvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Lowest of positions 1 and 2: 3 and 8 give 3.
                case "前二最小值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        dataPoint.YValue = (double)minvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Highest of positions 6 to 10.
                case "后五最大值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_6"].ToString()), Convert.ToInt32(row["ball_7"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_8"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_9"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_10"].ToString()));
                        dataPoint.YValue = (double)maxvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Lowest of positions 6 to 10.
                case "后五最小值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_6"].ToString()), Convert.ToInt32(row["ball_7"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_8"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_9"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_10"].ToString()));
                        dataPoint.YValue = (double)minvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Highest of positions 7 to 10.
                case "后四最大值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_7"].ToString()), Convert.ToInt32(row["ball_8"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_9"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_10"].ToString()));

                        dataPoint.YValue = (double)maxvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Lowest of positions 7 to 10.
                case "后四最小值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_7"].ToString()), Convert.ToInt32(row["ball_8"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_9"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_10"].ToString()));

                        dataPoint.YValue = (double)minvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Highest of positions 8 to 10.
                case "后三最大值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_8"].ToString()), Convert.ToInt32(row["ball_9"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_10"].ToString()));
                        dataPoint.YValue = (double)maxvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Lowest of positions 8 to 10.
                case "后三最小值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_8"].ToString()), Convert.ToInt32(row["ball_9"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_10"].ToString()));
                        dataPoint.YValue = (double)minvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Highest of positions 9 and 10.
                case "后二最大值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_9"].ToString()), Convert.ToInt32(row["ball_10"].ToString()));

                        dataPoint.YValue = (double)maxvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Lowest of positions 9 and 10.
                case "后二最小值走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_9"].ToString()), Convert.ToInt32(row["ball_10"].ToString()));

                        dataPoint.YValue = (double)minvalue;
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Span is max minus min over positions 1 to 5, from the same two folds as the
                // maximum and minimum charts: 3, 8, 5, 1 and 10 give 10 - 1 = 9. It is never
                // negative.
                case "前五跨度走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_4"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_5"].ToString()));
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_4"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_5"].ToString()));
                        dataPoint.YValue = (double)(maxvalue - minvalue);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Span of positions 1 to 4: 3, 8, 5 and 1 give 8 - 1 = 7.
                case "前四跨度走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_4"].ToString()));
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_4"].ToString()));
                        dataPoint.YValue = (double)(maxvalue - minvalue);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Span of positions 1 to 3: 3, 8 and 5 give 8 - 3 = 5.
                case "前三跨度走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_3"].ToString()));
                        dataPoint.YValue = (double)(maxvalue - minvalue);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Span of positions 1 and 2 equals their absolute difference: 3 and 8 give 5.
                case "前二跨度走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_1"].ToString()), Convert.ToInt32(row["ball_2"].ToString()));
                        dataPoint.YValue = (double)(maxvalue - minvalue);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Span of positions 6 to 10, folding both extremes over the same five columns.
                case "后五跨度走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_6"].ToString()), Convert.ToInt32(row["ball_7"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_8"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_9"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_10"].ToString()));
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_6"].ToString()), Convert.ToInt32(row["ball_7"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_8"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_9"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_10"].ToString()));
                        dataPoint.YValue = (double)(maxvalue - minvalue);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Span of positions 7 to 10.
                case "后四跨度走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_7"].ToString()), Convert.ToInt32(row["ball_8"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_9"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_10"].ToString()));
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_7"].ToString()), Convert.ToInt32(row["ball_8"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_9"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_10"].ToString()));
                        dataPoint.YValue = (double)(maxvalue - minvalue);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Span of positions 8 to 10.
                case "后三跨度走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_8"].ToString()), Convert.ToInt32(row["ball_9"].ToString()));
                        maxvalue = Math.Max(maxvalue, Convert.ToInt32(row["ball_10"].ToString()));
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_8"].ToString()), Convert.ToInt32(row["ball_9"].ToString()));
                        minvalue = Math.Min(minvalue, Convert.ToInt32(row["ball_10"].ToString()));
                        dataPoint.YValue = (double)(maxvalue - minvalue);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
                // Span of positions 9 and 10, the absolute difference of the last two values.
                case "后二跨度走势":
                    foreach (DataRow row in querytable.Rows)
                    {
                        dataPoint = new DataPoint();
                        dataPoint.AxisXLabel = row["qishu"].ToString();
                        int maxvalue = Math.Max(Convert.ToInt32(row["ball_9"].ToString()), Convert.ToInt32(row["ball_10"].ToString()));
                        int minvalue = Math.Min(Convert.ToInt32(row["ball_9"].ToString()), Convert.ToInt32(row["ball_10"].ToString()));
                        dataPoint.YValue = (double)(maxvalue - minvalue);
                        dataSeries.DataPoints.Add(dataPoint); //将数据添加至Dataseries
                    }
                    break;
            }
            // The series is added after the switch whichever case ran, so a header with no
            // matching case still puts an empty series on the chart.
            chart.Series.Add(dataSeries);
        }
      
        
    }
}
