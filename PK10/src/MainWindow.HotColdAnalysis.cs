/*
 * Handles the main window's analysis panel: it redraws and exports the chosen combined analysis,
 * and it draws a hot/cold frequency chart for a single draw position. Tree-node clicks reach the
 * draw_ methods through small mouse handlers, which pass on the clicked node and mark the event
 * handled. The node's header text then decides what is drawn. draw_lengrefenxi reads the draw
 * count and chart type from two combo boxes, keeps only the most recent draws in pk10_datatable by
 * qishu, counts how often each number 1–10 appears in the chosen ball_ column, and replaces the
 * chart's title and series with those counts. The export handler and update_zhonghefenxi both
 * depend on selectedzhfenxiname, the name of the combined analysis chosen last.
 */
using DotNet.Utilities;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WPF.DazzleUI2.Controls;
using Visifire.Charts;
using System.Windows.Media.Animation;
using TreeViewItem = System.Windows.Controls.TreeViewItem;
using Label = System.Windows.Controls.Label;
using TreeView = System.Windows.Controls.TreeView;
using Binding = System.Windows.Data.Binding;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using TextBox = System.Windows.Controls.TextBox;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// Redraws the combined analysis named in selectedzhfenxiname without a tree click. If no
        /// analysis has been chosen yet, the name is null and nothing is drawn.
        /// </summary>
        private void update_zhonghefenxi()
        {
            try
            {
                // draw_zhonghefenxi takes a tree node and reads its Header. The name alone is not
                // enough to call it.
                if (selectedzhfenxiname != null)
                {
                    // The node is a throwaway that is never added to any tree. It only carries the
                    // header text, so the redraw takes the same path as a real node click.
                    TreeViewItem node = new TreeViewItem();
                    node.Header = selectedzhfenxiname;
                    draw_zhonghefenxi(node);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Exports the table of the current combined analysis to a file the user chooses. If the
        /// dialog is cancelled, nothing is written.
        /// </summary>
        private void exportButton_Click(object sender, RoutedEventArgs e)
        {
            // The helper is created before the dialog, so it exists even when the user cancels and
            // nothing is saved.
            ExcelHelper excel = new ExcelHelper();
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog()
            {
                DefaultExt = "xls",
                Filter = "XLS Files (*.xls)|*.xls|All files (*.*)|*.*",
                FilterIndex = 1
            };
            // With AddExtension and DefaultExt set to xls, a name typed without an extension gets
            // .xls added. OverwritePrompt asks before an existing file is replaced, and
            // CheckPathExists rejects folders that do not exist.
            dialog.AddExtension = true;
            dialog.OverwritePrompt = true;
            dialog.CheckPathExists = true;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Any exception thrown while saving is caught and its message is shown to the
                // user.
                try
                {
                    // The analysis name picks which of three grids is saved. A name that is not
                    // listed here, including null before any analysis is chosen, matches no case
                    // and writes nothing.
                    switch (selectedzhfenxiname)
                    {
                        // The ten single-position combined analyses, first place through tenth,
                        // all share the yiwei grid.
                        case "冠军综合分析":
                        case "亚军综合分析":
                        case "季军综合分析":
                        case "第四名综合分析":
                        case "第五名综合分析":
                        case "第六名综合分析":
                        case "第七名综合分析":
                        case "第八名综合分析":
                        case "第九名综合分析":
                        case "第十名综合分析":
                            // Passes the chosen path, the grid and the short label "yiwei" to the
                            // helper.
                            excel.SaveToExcel(dialog.FileName, yiweizhfx_dataGrid,"yiwei");
                            break;
                        // The front and back groups of two to five positions all share the duowei
                        // grid.
                        case "前二综合分析":
                        case "前三综合分析":
                        case "前四综合分析":
                        case "前五综合分析":
                        case "后二综合分析":
                        case "后三综合分析":
                        case "后四综合分析":
                        case "后五综合分析":
                            excel.SaveToExcel(dialog.FileName, duoweizhfx_dataGrid,"duowei");
                            break;
                        // The two position-split trend charts, front five and back five, share the
                        // fenwei grid.
                        case "前五名分位走势图":
                        case "后五名分位走势图":
                            excel.SaveToExcel(dialog.FileName, fenweizhfx_dataGrid, "fenwei");
                            break;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }              
            }
        }
      
        #region 参数条件统计
        /// <summary>
        /// Mouse handler for a hot/cold tree node. The clicked node arrives as sender, and
        /// draw_lengrefenxi reads its header.
        /// </summary>
        private void Lengrefenxi(object sender, MouseButtonEventArgs e)
        {
            draw_lengrefenxi(sender);
            // Setting Handled stops the bubbling mouse event here. Without it, parent tree items
            // would also receive the click.
            e.Handled = true;
        }
        /// <summary>
        /// Same forwarding pattern as above, for the miss analysis node.
        /// </summary>
        private void Yiloufenxi(object sender, MouseButtonEventArgs e)
        {
            draw_yiloufenxi(sender);
            e.Handled = true;
        }
        /// <summary>
        /// Same forwarding pattern as above, for the indicator-statistics node.
        /// </summary>
        private void Zhibiaotongjing(object sender, MouseButtonEventArgs e)
        {
            draw_zhibiaotongjing(sender);
            e.Handled = true;
        }
        /// <summary>
        /// Same forwarding pattern as above, for the indicator-trend node.
        /// </summary>
        private void Zhibiaozoushi(object sender, MouseButtonEventArgs e)
        {
            draw_zhibiaozoushi(sender);
            e.Handled = true;
        }
        /// <summary>
        /// Counts how many times each number 01–10 was drawn at one position over the last N draws,
        /// then shows the counts as a column or pie chart. The position comes from the clicked
        /// node's header, and N and the chart type come from the two combo boxes.
        /// </summary>
        private void draw_lengrefenxi(object sender)
        {
            // Both combo boxes are turned on, so their selections can be read now and changed by
            // the user for later redraws.
            this.tongjifxnum_comboBox.IsEnabled = true;
            this.fxR_comboBox.IsEnabled = true;
            string lastterm;
            var item = (ComboBoxItem)this.tongjifxnum_comboBox.SelectedItem;
            // The Tag of the chosen item holds the draw count N as text. A Tag that is not numeric
            // throws here.
            int tongjifxnum = Convert.ToInt32(item.Tag.ToString());
            // Finds the qishu where the last N draws begin. The row is picked by position, which
            // assumes pk10_datatable is in ascending qishu order. For example, with 100 rows
            // numbered 1001–1100 and N = 30, Rows[70] gives 1071. With only 20 rows and N = 30,
            // Rows[0] is used and every row is kept. An empty table makes Rows[0] throw.
            if (pk10_datatable.Rows.Count < tongjifxnum)
                lastterm = Convert.ToString(pk10_datatable.Rows[0]["qishu"]);
            else
                lastterm = Convert.ToString(pk10_datatable.Rows[pk10_datatable.Rows.Count - tongjifxnum]["qishu"]);
            // Selects rows by value rather than by position and sorts them by ascending qishu.
            // Continuing the example, qishu >= 1071 keeps 1071–1100, which is exactly 30 rows. If
            // the same qishu appears twice, every copy passes the filter and is counted.
            var selectedrows = from row in pk10_datatable.Rows.Cast<DataRow>()
                               where Convert.ToInt32(row["qishu"].ToString()) >= Convert.ToInt32(lastterm)
                               orderby Convert.ToInt32(row["qishu"].ToString())
                               select row;

            DataTable selectData = new System.Data.DataTable();//定义DataTable类用于保存查询的DataTable数据源
            // Copies the selected rows into a new table, so counting does not touch
            // pk10_datatable. CopyToDataTable throws if no row matched, because the library
            // rejects an empty source.
            selectData = System.Data.DataTableExtensions.CopyToDataTable(selectedrows);
            TreeViewItem node = sender as TreeViewItem;
            this.LayoutRoot.Visibility = Visibility;
            // Records which statistics node was drawn, so its name is available after this method
            // returns.
            selectedtjfenxiname = node.Header.ToString();
            item = (ComboBoxItem)this.fxR_comboBox.SelectedItem;
            // A Tag of exactly "Column" gives a column chart. Any other Tag gives a pie chart.
            string rendertype = item.Tag.ToString();

            Visifire.Charts.Title title = new Visifire.Charts.Title();
            title.Text = node.Header.ToString();
            // Old titles and series are cleared first, so each click replaces the earlier chart
            // instead of layering a new one on top.
            this.chart.Titles.Clear();
            this.chart.Series.Clear();
            this.chart.AxesX.Clear();
            this.chart.Titles.Add(title);

            // The new X axis has its labels turned on, so the "01"–"10" labels on the data points
            // are shown.
            Axis axis = new Axis();
            AxisLabels labels = new AxisLabels();
            labels.Enabled = true;
            axis.AxisLabels = labels;
            chart.AxesX.Add(axis);
            DataSeries dataseries = new DataSeries();
            dataseries.LabelEnabled = true;
            // Value labels are placed outside the columns or pie slices.
            dataseries.LabelStyle = LabelStyles.OutSide;
            dataseries.RenderAs = rendertype == "Column" ? RenderAs.Column : RenderAs.Pie;

            // One counter point for each possible number. The last character of each name is the
            // number it counts.
            DataPoint yixin1 = new DataPoint();
            DataPoint yixin2 = new DataPoint();
            DataPoint yixin3 = new DataPoint();
            DataPoint yixin4 = new DataPoint();
            DataPoint yixin5 = new DataPoint();
            DataPoint yixin6 = new DataPoint();
            DataPoint yixin7 = new DataPoint();
            DataPoint yixin8 = new DataPoint();
            DataPoint yixin9 = new DataPoint();
            DataPoint yixin10 = new DataPoint();

            // The labels are fixed and always have two digits, so the axis always reads 01 through
            // 10.
            yixin1.AxisXLabel = "01";
            yixin2.AxisXLabel = "02";
            yixin3.AxisXLabel = "03";
            yixin4.AxisXLabel = "04";
            yixin5.AxisXLabel = "05";
            yixin6.AxisXLabel = "06";
            yixin7.AxisXLabel = "07";
            yixin8.AxisXLabel = "08";
            yixin9.AxisXLabel = "09";
            yixin10.AxisXLabel = "10";

            // Every count starts at zero, so a number that never came up still appears as an empty
            // column or a zero-value slice.
            yixin1.YValue = 0;
            yixin2.YValue = 0;
            yixin3.YValue = 0;
            yixin4.YValue = 0;
            yixin5.YValue = 0;
            yixin6.YValue = 0;
            yixin7.YValue = 0;
            yixin8.YValue = 0;
            yixin9.YValue = 0;
            yixin10.YValue = 0;

            // The header text picks the ball_ column to count: first place reads ball_1 and tenth
            // place reads ball_10. A header that matches no case leaves all ten counts at zero.
            switch (node.Header.ToString())
            {
                // First place reads ball_1. For example, five rows with values 3, 7, 3, 10, 1 give
                // 03 a count of 2, and 01, 07 and 10 a count of 1 each.
                case "冠军冷热分析":
                    foreach (DataRow item2 in selectData.Rows)
                    {
                        // Each value is parsed as an integer. Values outside 1–10 match no case
                        // and are skipped, and text that is not a number throws a FormatException.
                        switch (Convert.ToInt32(item2["ball_1"].ToString()))
                        {
                            case 1:
                                yixin1.YValue++;
                                break;
                            case 2:
                                yixin2.YValue++;
                                break;
                            case 3:
                                yixin3.YValue++;
                                break;
                            case 4:
                                yixin4.YValue++;
                                break;
                            case 5:
                                yixin5.YValue++;
                                break;
                            case 6:
                                yixin6.YValue++;
                                break;
                            case 7:
                                yixin7.YValue++;
                                break;
                            case 8:
                                yixin8.YValue++;
                                break;
                            case 9:
                                yixin9.YValue++;
                                break;
                            case 10:
                                yixin10.YValue++;
                                break;
                        }
                    }
                    break;
                // Second place: the same counting loop over ball_2.
                case "亚军冷热分析":
                    foreach (DataRow item2 in selectData.Rows)
                    {
                        switch (Convert.ToInt32(item2["ball_2"].ToString()))
                        {
                            case 1:
                                yixin1.YValue++;
                                break;
                            case 2:
                                yixin2.YValue++;
                                break;
                            case 3:
                                yixin3.YValue++;
                                break;
                            case 4:
                                yixin4.YValue++;
                                break;
                            case 5:
                                yixin5.YValue++;
                                break;
                            case 6:
                                yixin6.YValue++;
                                break;
                            case 7:
                                yixin7.YValue++;
                                break;
                            case 8:
                                yixin8.YValue++;
                                break;
                            case 9:
                                yixin9.YValue++;
                                break;
                            case 10:
                                yixin10.YValue++;
                                break;
                        }
                    }
                    break;
                // Third place: the same counting loop over ball_3.
                case "季军冷热分析":
                    foreach (DataRow item2 in selectData.Rows)
                    {
                        switch (Convert.ToInt32(item2["ball_3"].ToString()))
                        {
                            case 1:
                                yixin1.YValue++;
                                break;
                            case 2:
                                yixin2.YValue++;
                                break;
                            case 3:
                                yixin3.YValue++;
                                break;
                            case 4:
                                yixin4.YValue++;
                                break;
                            case 5:
                                yixin5.YValue++;
                                break;
                            case 6:
                                yixin6.YValue++;
                                break;
                            case 7:
                                yixin7.YValue++;
                                break;
                            case 8:
                                yixin8.YValue++;
                                break;
                            case 9:
                                yixin9.YValue++;
                                break;
                            case 10:
                                yixin10.YValue++;
                                break;
                        }
                    }
                    break;
                // Fourth place: the same counting loop over ball_4.
                case "第四名冷热分析":
                    foreach (DataRow item2 in selectData.Rows)
                    {
                        switch (Convert.ToInt32(item2["ball_4"].ToString()))
                        {
                            case 1:
                                yixin1.YValue++;
                                break;
                            case 2:
                                yixin2.YValue++;
                                break;
                            case 3:
                                yixin3.YValue++;
                                break;
                            case 4:
                                yixin4.YValue++;
                                break;
                            case 5:
                                yixin5.YValue++;
                                break;
                            case 6:
                                yixin6.YValue++;
                                break;
                            case 7:
                                yixin7.YValue++;
                                break;
                            case 8:
                                yixin8.YValue++;
                                break;
                            case 9:
                                yixin9.YValue++;
                                break;
                            case 10:
                                yixin10.YValue++;
                                break;
                        }
                    }
                    break;
                // Fifth place: the same counting loop over ball_5.
                case "第五名冷热分析":
                    foreach (DataRow item2 in selectData.Rows)
                    {
                        switch (Convert.ToInt32(item2["ball_5"].ToString()))
                        {
                            case 1:
                                yixin1.YValue++;
                                break;
                            case 2:
                                yixin2.YValue++;
                                break;
                            case 3:
                                yixin3.YValue++;
                                break;
                            case 4:
                                yixin4.YValue++;
                                break;
                            case 5:
                                yixin5.YValue++;
                                break;
                            case 6:
                                yixin6.YValue++;
                                break;
                            case 7:
                                yixin7.YValue++;
                                break;
                            case 8:
                                yixin8.YValue++;
                                break;
                            case 9:
                                yixin9.YValue++;
                                break;
                            case 10:
                                yixin10.YValue++;
                                break;
                        }
                    }
                    break;
                // Sixth place: the same counting loop over ball_6.
                case "第六名冷热分析":
                    foreach (DataRow item2 in selectData.Rows)
                    {
                        switch (Convert.ToInt32(item2["ball_6"].ToString()))
                        {
                            case 1:
                                yixin1.YValue++;
                                break;
                            case 2:
                                yixin2.YValue++;
                                break;
                            case 3:
                                yixin3.YValue++;
                                break;
                            case 4:
                                yixin4.YValue++;
                                break;
                            case 5:
                                yixin5.YValue++;
                                break;
                            case 6:
                                yixin6.YValue++;
                                break;
                            case 7:
                                yixin7.YValue++;
                                break;
                            case 8:
                                yixin8.YValue++;
                                break;
                            case 9:
                                yixin9.YValue++;
                                break;
                            case 10:
                                yixin10.YValue++;
                                break;
                        }
                    }
                    break;
                // Seventh place: the same counting loop over ball_7.
                case "第七名冷热分析":
                    foreach (DataRow item2 in selectData.Rows)
                    {
                        switch (Convert.ToInt32(item2["ball_7"].ToString()))
                        {
                            case 1:
                                yixin1.YValue++;
                                break;
                            case 2:
                                yixin2.YValue++;
                                break;
                            case 3:
                                yixin3.YValue++;
                                break;
                            case 4:
                                yixin4.YValue++;
                                break;
                            case 5:
                                yixin5.YValue++;
                                break;
                            case 6:
                                yixin6.YValue++;
                                break;
                            case 7:
                                yixin7.YValue++;
                                break;
                            case 8:
                                yixin8.YValue++;
                                break;
                            case 9:
                                yixin9.YValue++;
                                break;
                            case 10:
                                yixin10.YValue++;
                                break;
                        }
                    }
                    break;
                // Eighth place: the same counting loop over ball_8.
                case "第八名冷热分析":
                    foreach (DataRow item2 in selectData.Rows)
                    {
                        switch (Convert.ToInt32(item2["ball_8"].ToString()))
                        {
                            case 1:
                                yixin1.YValue++;
                                break;
                            case 2:
                                yixin2.YValue++;
                                break;
                            case 3:
                                yixin3.YValue++;
                                break;
                            case 4:
                                yixin4.YValue++;
                                break;
                            case 5:
                                yixin5.YValue++;
                                break;
                            case 6:
                                yixin6.YValue++;
                                break;
                            case 7:
                                yixin7.YValue++;
                                break;
                            case 8:
                                yixin8.YValue++;
                                break;
                            case 9:
                                yixin9.YValue++;
                                break;
                            case 10:
                                yixin10.YValue++;
                                break;
                        }
                    }
                    break;
                // Ninth place: the same counting loop over ball_9.
                case "第九名冷热分析":
                    foreach (DataRow item2 in selectData.Rows)
                    {
                        switch (Convert.ToInt32(item2["ball_9"].ToString()))
                        {
                            case 1:
                                yixin1.YValue++;
                                break;
                            case 2:
                                yixin2.YValue++;
                                break;
                            case 3:
                                yixin3.YValue++;
                                break;
                            case 4:
                                yixin4.YValue++;
                                break;
                            case 5:
                                yixin5.YValue++;
                                break;
                            case 6:
                                yixin6.YValue++;
                                break;
                            case 7:
                                yixin7.YValue++;
                                break;
                            case 8:
                                yixin8.YValue++;
                                break;
                            case 9:
                                yixin9.YValue++;
                                break;
                            case 10:
                                yixin10.YValue++;
                                break;
                        }
                    }
                    break;
                // Tenth place: the same counting loop over ball_10.
                case "第十名冷热分析":
                    foreach (DataRow item2 in selectData.Rows)
                    {
                        // As in the other cases, every counted row adds exactly 1 to one point.
                        // The ten counts therefore add up to the number of rows whose value lay in
                        // 1–10.
                        switch (Convert.ToInt32(item2["ball_10"].ToString()))
                        {
                            case 1:
                                yixin1.YValue++;
                                break;
                            case 2:
                                yixin2.YValue++;
                                break;
                            case 3:
                                yixin3.YValue++;
                                break;
                            case 4:
                                yixin4.YValue++;
                                break;
                            case 5:
                                yixin5.YValue++;
                                break;
                            case 6:
                                yixin6.YValue++;
                                break;
                            case 7:
                                yixin7.YValue++;
                                break;
                            case 8:
                                yixin8.YValue++;
                                break;
                            case 9:
                                yixin9.YValue++;
                                break;
                            case 10:
                                yixin10.YValue++;
                                break;
                        }
                    }
                    break;
            }
            // Points are added in number order, so the axis and the pie slices run from 01 to 10.
            dataseries.DataPoints.Add(yixin1);
            dataseries.DataPoints.Add(yixin2);
            dataseries.DataPoints.Add(yixin3);
            dataseries.DataPoints.Add(yixin4);
            dataseries.DataPoints.Add(yixin5);
            dataseries.DataPoints.Add(yixin6);
            dataseries.DataPoints.Add(yixin7);
            dataseries.DataPoints.Add(yixin8);
            dataseries.DataPoints.Add(yixin9);
            dataseries.DataPoints.Add(yixin10);
            // The series is added only after every count is final, so the chart receives the
            // complete counts in one step.
            this.chart.Series.Add(dataseries);

        }
        #endregion

    }
}
