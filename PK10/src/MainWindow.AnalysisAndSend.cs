using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Visifire.Charts;
using WPF.DazzleUI2.Controls;

namespace PK10
{
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// Fills the grid of the composite analysis the tree item names with the last N draws of
        /// zonghefxnum_comboBox (N in the Tag of its item), oldest first: per number its place in the
        /// distribution (the number where it fell, else its misses over all the draws held) and the
        /// marks ExcelHelper exports. One position fills yiweizhfx_dataGrid, a group of positions
        /// duoweizhfx_dataGrid and the two 分位走势图 fenweizhfx_dataGrid.
        /// </summary>
        private void draw_zhonghefenxi(object treeItem)
        {
            TreeViewItem node = treeItem as TreeViewItem;
            string name = node.Header.ToString();
            selectedzhfenxiname = name;
            int[] weizhi = ZhfxHelper.Weizhi(name);
            if (weizhi == null) return;
            zhfenxiname_TextBlock.Text = name;
            int number = Convert.ToInt32(((ComboBoxItem)zonghefxnum_comboBox.SelectedItem).Tag.ToString());

            List<DataRow> rows = pk10_datatable.Rows.Cast<DataRow>().OrderBy(row => Convert.ToInt32(row["qishu"].ToString())).ToList();
            List<int[]> draws = rows.Select(row => Enumerable.Range(1, 10).Select(b => Convert.ToInt32(row["ball_" + b].ToString())).ToArray()).ToList();
            int start = Math.Max(rows.Count - number, 0);
            bool fenwei = !name.EndsWith("综合分析");
            System.Collections.IList items = fenwei ? new List<FenWeiGridData>() : weizhi.Length == 1 ? (System.Collections.IList)new List<YixingGridData>() : new List<DuoWeiGridData>();
            if (fenwei)
            {
                string[] blocks = { "yi", "er", "san", "si", "wu" };
                int[][][] fenbu = weizhi.Select(p => ZhfxHelper.Fenbu(draws, new[] { p })).ToArray();
                for (int d = start; d < rows.Count; d++)
                {
                    FenWeiGridData item = new FenWeiGridData { qishu = rows[d]["qishu"].ToString(), haoma = Haoma(draws[d]) };
                    for (int k = 0; k < blocks.Length; k++)
                        for (int n = 1; n <= 10; n++)
                        {
                            SetGridValue(item, blocks[k] + "hao" + n, fenbu[k][d][n - 1]);
                            SetGridValue(item, "Is" + blocks[k] + n, draws[d][weizhi[k] - 1] == n);
                        }
                    items.Add(item);
                }
            }
            else
            {
                int[][] fenbu = ZhfxHelper.Fenbu(draws, weizhi);
                for (int d = start; d < rows.Count; d++)
                {
                    object item;
                    if (weizhi.Length == 1)
                    {
                        ZhfxHelper.HaoTezheng t = ZhfxHelper.Tezheng(draws[d][weizhi[0] - 1]);
                        item = new YixingGridData
                        {
                            Isda = t.Da.ToString(), Isdan = t.Dan.ToString(), Iszhi = t.Zhi.ToString(),
                            Islu0 = (t.Lu == 0).ToString(), Islu1 = (t.Lu == 1).ToString(), Islu2 = (t.Lu == 2).ToString(),
                            Isc4yu0 = (t.Yu4 == 0).ToString(), Isc4yu1 = (t.Yu4 == 1).ToString(), Isc4yu2 = (t.Yu4 == 2).ToString(), Isc4yu3 = (t.Yu4 == 3).ToString(),
                            Isc5yu0 = (t.Yu5 == 0).ToString(), Isc5yu1 = (t.Yu5 == 1).ToString(), Isc5yu2 = (t.Yu5 == 2).ToString(),
                            Isc5yu3 = (t.Yu5 == 3).ToString(), Isc5yu4 = (t.Yu5 == 4).ToString()
                        };
                    }
                    else
                    {
                        ZhfxHelper.HezhiTezheng h = ZhfxHelper.Hezhi(draws[d], weizhi);
                        item = new DuoWeiGridData
                        {
                            sum = h.Sum.ToString(), wei = h.Wei.ToString(), maxValue = h.Max.ToString(), minValue = h.Min.ToString(), span = h.Span.ToString()
                        };
                    }
                    SetGridValue(item, "qishu", rows[d]["qishu"]);
                    SetGridValue(item, "haoma", Haoma(draws[d]));
                    for (int n = 1; n <= 10; n++)
                    {
                        SetGridValue(item, "hao" + n, fenbu[d][n - 1]);
                        SetGridValue(item, "Is" + n, weizhi.Any(p => draws[d][p - 1] == n));
                    }
                    items.Add(item);
                }
            }

            DataGrid shown = fenwei ? fenweizhfx_dataGrid : weizhi.Length == 1 ? yiweizhfx_dataGrid : duoweizhfx_dataGrid;
            foreach (DataGrid grid in new[] { yiweizhfx_dataGrid, duoweizhfx_dataGrid, fenweizhfx_dataGrid })
                grid.Visibility = grid == shown ? Visibility.Visible : Visibility.Collapsed;
            shown.ItemsSource = items;
        }

        private static string Haoma(int[] balls)
        {
            return string.Join(",", balls.Select(b => b.ToString().PadLeft(2, '0')));
        }

        /// <summary>The ten balls of a pk10_data row, "01,02,…".</summary>
        internal static string Haoma(DataRow row)
        {
            return string.Join(",", Enumerable.Range(1, 10).Select(b => row["ball_" + b].ToString().PadLeft(2, '0')));
        }

        /// <summary>Sets a string property of a grid row by name (the rows hold ten or fifty alike).</summary>
        private static void SetGridValue(object item, string property, object value)
        {
            item.GetType().GetProperty(property).SetValue(item, value.ToString());
        }

        /// <summary>
        /// Counts, over the draws of tongjifxnum_comboBox, how often each value of the indicator comes
        /// up, as a column or pie chart (fxR_comboBox). The values are those draw_zhibiaozoushi plots
        /// for the twin 走势 indicator, read back from its series.
        /// </summary>
        private void draw_zhibiaotongjing(object treeItem)
        {
            TreeViewItem node = treeItem as TreeViewItem;
            string name = node.Header.ToString();
            TreeViewItem zoushi = new TreeViewItem();
            zoushi.Header = name.Substring(0, name.Length - 2) + "走势";
            draw_zhibiaozoushi(zoushi);
            List<double> values = chart.Series.Count == 0 ? new List<double>() : chart.Series[0].DataPoints.Select(p => p.YValue).ToList();

            tongjifxnum_comboBox.IsEnabled = true;
            fxR_comboBox.IsEnabled = true;
            selectedtjfenxiname = name;
            string rendertype = ((ComboBoxItem)fxR_comboBox.SelectedItem).Tag.ToString();
            Title title = new Title();
            title.Text = name;
            chart.Titles.Clear();
            chart.Series.Clear();
            chart.Titles.Add(title);
            DataSeries dataseries = new DataSeries();
            dataseries.LabelEnabled = true;
            dataseries.LabelStyle = LabelStyles.OutSide;
            dataseries.RenderAs = rendertype == "Column" ? RenderAs.Column : RenderAs.Pie;
            foreach (IGrouping<double, double> value in values.GroupBy(v => v).OrderBy(g => g.Key))
            {
                DataPoint point = new DataPoint();
                point.AxisXLabel = value.Key.ToString();
                point.YValue = value.Count();
                dataseries.DataPoints.Add(point);
            }
            chart.Series.Add(dataseries);
        }

        /// <summary>The lines as one text, line ends as the clipboard wants them.</summary>
        private static string SendText(List<string> messages)
        {
            return string.Concat(messages).TrimEnd('\n').Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        /// <summary>Pastes the lines into the open QQ group windows named in Qun_Conf.QQnames.</summary>
        public void Qun_Send(List<string> messages)
        {
            SendMsgHelper.Send(new List<string>(Qun_Conf.QQnames), SendText(messages), null, 0, false, 0, 0);
        }

        /// <summary>
        /// Pastes the lines into the WeChat windows checked in WX_Conf, as text or, with the format
        /// 图片, as a picture in QF_Conf.picfontcolor; WX_Conf.delay seconds apart, each after a click
        /// at WX_Conf.x/y into its input box.
        /// </summary>
        public void WX_Send(List<string> messages)
        {
            List<string> names = WX_Conf.WXnames.Where((n, i) => i < WX_Conf.WXnames_checked.Count && WX_Conf.WXnames_checked[i] == "Y").ToList();
            string text = SendText(messages);
            System.Drawing.Image picture = null;
            if (WX_Conf.format == "图片")
            {
                System.Windows.Media.Color c = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(QF_Conf.picfontcolor);
                picture = SendMsgHelper.Picture(text, System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B));
            }
            SendMsgHelper.Send(names, text, picture, WX_Conf.delay * 1000, true, WX_Conf.x, WX_Conf.y);
        }

        /// <summary>Sends the lines as one message to the program's own chat room; what the user is typing stays.</summary>
        public void Soft_Send(List<string> messages)
        {
            chatApplication.SendMessage(string.Concat(messages), false);
        }
    }
}
