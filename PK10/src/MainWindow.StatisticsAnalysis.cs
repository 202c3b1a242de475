/*
 * Dispatches an analysis name to one of four chart-drawing routines, both when the statistics
 * combo box changes and when a refresh is asked for. It also saves a rendered element as a PNG
 * file and fills the search combo box with saved solution names read from a per-user XML file. The
 * two dispatchers share the field selectedtjfenxiname, which must already hold the name before
 * either runs. They only choose among draw_lengrefenxi, draw_yiloufenxi, draw_zhibiaotongjing and
 * draw_zhibiaozoushi, each time passing a new TreeViewItem whose Header is that name.
 * saveButton_Click asks for a file name and hands LayoutRoot to SaveToImage, while AppendWanfaName
 * only adds items and leaves earlier ones in place.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml;
using DatabaseClient;
using Visifire.Charts;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using System.Windows.Resources;
using WPF.DazzleUI2.Controls;
using Axis=Visifire.Charts.Axis;
using DataPoint=Visifire.Charts.DataPoint;
using System.Windows.Forms;

namespace PK10
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
    public partial class MainWindow : DazzleWindow
    {
		#region 分析统计
		/// <summary>
		/// Runs on the combo's selection change but ignores both the event arguments and the
		/// combo's own value: what gets drawn depends only on selectedtjfenxiname, so that field
		/// decides the result whatever item the combo now shows.
		/// </summary>
		private void tongjifx_comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // IsLoaded stays false until the window has loaded, so a selection change raised while
            // the XAML is still being applied draws nothing.
            if (IsLoaded)
            {
                // A null name means there is nothing to draw; unlike update_tongjifenxi, an empty
                // string is not filtered here, but it matches no case and so also draws nothing.
                if (selectedtjfenxiname != null)
                {
                    // A new TreeViewItem is made on every call and is never added to any tree
                    // here; it only carries the name in Header as the argument the draw methods
                    // take.
                    TreeViewItem selitem = new TreeViewItem();
                    selitem.Header = selectedtjfenxiname;
                    // The match is exact and case-sensitive on the whole name: a label that
                    // differs in any character, or is not listed below, falls out of the switch
                    // and nothing is redrawn.
                    switch (selectedtjfenxiname)
                    {
						#region 冷热分析
						// Hot/cold names exist for each of the ten finishing positions, 冠军 (first)
						// through 第十名 (tenth); all ten call draw_lengrefenxi, and the only thing
						// that differs between those calls is the Header text.
						case "冠军冷热分析":
                        case "亚军冷热分析":
                        case "季军冷热分析":
                        case "第四名冷热分析":
                        case "第五名冷热分析":
                        case "第六名冷热分析":
                        case "第七名冷热分析":
                        case "第八名冷热分析":
                        case "第九名冷热分析":
                        case "第十名冷热分析":
						{
							draw_lengrefenxi(selitem);
							break;
						}
						#endregion
						#region 遗漏分析
						// Gap (遗漏) names follow the same ten-position pattern and all go to
						// draw_yiloufenxi.
						case "冠军遗漏分析":
                        case "亚军遗漏分析":
                        case "季军遗漏分析":
                        case "第四名遗漏分析":
                        case "第五名遗漏分析":
                        case "第六名遗漏分析":
                        case "第七名遗漏分析":
                        case "第八名遗漏分析":
                        case "第九名遗漏分析":
                        case "第十名遗漏分析":
						{
							draw_yiloufenxi(selitem);
							break;
						}
						#endregion
						#region 统计
						// Every name ending in 统计 goes to draw_zhibiaotongjing. Coverage is
						// uneven: 龙虎 exists only for the first five positions, and the group
						// measures 大小, 单双 and 质合 only for 前二, 前三, 后二 and 后三. 和值, 和尾, 跨度, 最大值 and
						// 最小值 cover 前二 to 前五 and 后二 to 后五, so a name such as 第六名龙虎统计 draws
						// nothing. A new name must be added here and in update_tongjifenxi.
						case "冠军统计":
                        case "亚军统计":
                        case "季军统计":
                        case "第四名统计":
                        case "第五名统计":
                        case "第六名统计":
                        case "第七名统计":
                        case "第八名统计":
                        case "第九名统计":
                        case "第十名统计":
                        case "冠军大小统计":
                        case "亚军大小统计":
                        case "季军大小统计":
                        case "第四名大小统计":
                        case "第五名大小统计":
                        case "第六名大小统计":
                        case "第七名大小统计":
                        case "第八名大小统计":
                        case "第九名大小统计":
                        case "第十名大小统计":
                        case "冠军单双统计":
                        case "亚军单双统计":
                        case "季军单双统计":
                        case "第四名单双统计":
                        case "第五名单双统计":
                        case "第六名单双统计":
                        case "第七名单双统计":
                        case "第八名单双统计":
                        case "第九名单双统计":
                        case "第十名单双统计":
                        case "冠军质合统计":
                        case "亚军质合统计":
                        case "季军质合统计":
                        case "第四名质合统计":
                        case "第五名质合统计":
                        case "第六名质合统计":
                        case "第七名质合统计":
                        case "第八名质合统计":
                        case "第九名质合统计":
                        case "第十名质合统计":
                        case "冠军龙虎统计":
                        case "亚军龙虎统计":
                        case "季军龙虎统计":
                        case "第四名龙虎统计":
                        case "第五名龙虎统计":
                        case "前二和值统计":
                        case "前三和值统计":
                        case "前四和值统计":
                        case "前五和值统计":
                        case "后二和值统计":
                        case "后三和值统计":
                        case "后四和值统计":
                        case "后五和值统计":
                        case "前二和尾统计":
                        case "前三和尾统计":
                        case "前四和尾统计":
                        case "前五和尾统计":
                        case "后二和尾统计":
                        case "后三和尾统计":
                        case "后四和尾统计":
                        case "后五和尾统计":
                        case "前二大小统计":
                        case "前二单双统计":
                        case "前二质合统计":
                        case "前三大小统计":
                        case "前三单双统计":
                        case "前三质合统计":
                        case "后二大小统计":
                        case "后二单双统计":
                        case "后二质合统计":
                        case "后三大小统计":
                        case "后三单双统计":
                        case "后三质合统计":
                        case "冠军012路统计":
                        case "亚军012路统计":
                        case "季军012路统计":
                        case "第四名012路统计":
                        case "第五名012路统计":
                        case "第六名012路统计":
                        case "第七名012路统计":
                        case "第八名012路统计":
                        case "第九名012路统计":
                        case "第十名012路统计":
                        case "冠军除4余数统计":
                        case "亚军除4余数统计":
                        case "季军除4余数统计":
                        case "第四名除4余数统计":
                        case "第五名除4余数统计":
                        case "第六名除4余数统计":
                        case "第七名除4余数统计":
                        case "第八名除4余数统计":
                        case "第九名除4余数统计":
                        case "第十名除4余数统计":
                        case "冠军除5余数统计":
                        case "亚军除5余数统计":
                        case "季军除5余数统计":
                        case "第四名除5余数统计":
                        case "第五名除5余数统计":
                        case "第六名除5余数统计":
                        case "第七名除5余数统计":
                        case "第八名除5余数统计":
                        case "第九名除5余数统计":
                        case "第十名除5余数统计":
                        case "冠军振幅统计":
                        case "亚军振幅统计":
                        case "季军振幅统计":
                        case "第四名振幅统计":
                        case "第五名振幅统计":
                        case "第六名振幅统计":
                        case "第七名振幅统计":
                        case "第八名振幅统计":
                        case "第九名振幅统计":
                        case "第十名振幅统计":
                        // These ten labels are keyed by car number 01 to 10 rather than by
                        // position; the zero-padded form must match exactly, so 1号车名次统计 would not
                        // be drawn.
                        case "01号车名次统计":
                        case "02号车名次统计":
                        case "03号车名次统计":
                        case "04号车名次统计":
                        case "05号车名次统计":
                        case "06号车名次统计":
                        case "07号车名次统计":
                        case "08号车名次统计":
                        case "09号车名次统计":
                        case "10号车名次统计":
                        case "前二跨度统计":
                        case "前三跨度统计":
                        case "前四跨度统计":
                        case "前五跨度统计":
                        case "后二跨度统计":
                        case "后三跨度统计":
                        case "后四跨度统计":
                        case "后五跨度统计":
                        case "前二最大值统计":
                        case "前三最大值统计":
                        case "前四最大值统计":
                        case "前五最大值统计":
                        case "后二最大值统计":
                        case "后三最大值统计":
                        case "后四最大值统计":
                        case "后五最大值统计":
                        case "前二最小值统计":
                        case "前三最小值统计":
                        case "前四最小值统计":
                        case "前五最小值统计":
                        case "后二最小值统计":
                        case "后三最小值统计":
                        case "后四最小值统计":
                        case "后五最小值统计":
						{
							draw_zhibiaotongjing(selitem);
							break;
						}
						#endregion
						#region 走势
						// Every name ending in 走势 goes to draw_zhibiaozoushi; this list mirrors
						// the 统计 list label for label with only the suffix changed, so a measure
						// added to one list usually needs its twin in the other.
						case "冠军走势":
                        case "亚军走势":
                        case "季军走势":
                        case "第四名走势":
                        case "第五名走势":
                        case "第六名走势":
                        case "第七名走势":
                        case "第八名走势":
                        case "第九名走势":
                        case "第十名走势":
                        case "冠军大小走势":
                        case "亚军大小走势":
                        case "季军大小走势":
                        case "第四名大小走势":
                        case "第五名大小走势":
                        case "第六名大小走势":
                        case "第七名大小走势":
                        case "第八名大小走势":
                        case "第九名大小走势":
                        case "第十名大小走势":
                        case "冠军单双走势":
                        case "亚军单双走势":
                        case "季军单双走势":
                        case "第四名单双走势":
                        case "第五名单双走势":
                        case "第六名单双走势":
                        case "第七名单双走势":
                        case "第八名单双走势":
                        case "第九名单双走势":
                        case "第十名单双走势":
                        case "冠军质合走势":
                        case "亚军质合走势":
                        case "季军质合走势":
                        case "第四名质合走势":
                        case "第五名质合走势":
                        case "第六名质合走势":
                        case "第七名质合走势":
                        case "第八名质合走势":
                        case "第九名质合走势":
                        case "第十名质合走势":
                        case "冠军龙虎走势":
                        case "亚军龙虎走势":
                        case "季军龙虎走势":
                        case "第四名龙虎走势":
                        case "第五名龙虎走势":
                        case "前二和值走势":
                        case "前三和值走势":
                        case "前四和值走势":
                        case "前五和值走势":
                        case "后二和值走势":
                        case "后三和值走势":
                        case "后四和值走势":
                        case "后五和值走势":
                        case "前二和尾走势":
                        case "前三和尾走势":
                        case "前四和尾走势":
                        case "前五和尾走势":
                        case "后二和尾走势":
                        case "后三和尾走势":
                        case "后四和尾走势":
                        case "后五和尾走势":
                        case "前二大小走势":
                        case "前二单双走势":
                        case "前二质合走势":
                        case "前三大小走势":
                        case "前三单双走势":
                        case "前三质合走势":
                        case "后二大小走势":
                        case "后二单双走势":
                        case "后二质合走势":
                        case "后三大小走势":
                        case "后三单双走势":
                        case "后三质合走势":
                        case "冠军012路走势":
                        case "亚军012路走势":
                        case "季军012路走势":
                        case "第四名012路走势":
                        case "第五名012路走势":
                        case "第六名012路走势":
                        case "第七名012路走势":
                        case "第八名012路走势":
                        case "第九名012路走势":
                        case "第十名012路走势":
                        case "冠军除4余数走势":
                        case "亚军除4余数走势":
                        case "季军除4余数走势":
                        case "第四名除4余数走势":
                        case "第五名除4余数走势":
                        case "第六名除4余数走势":
                        case "第七名除4余数走势":
                        case "第八名除4余数走势":
                        case "第九名除4余数走势":
                        case "第十名除4余数走势":
                        case "冠军除5余数走势":
                        case "亚军除5余数走势":
                        case "季军除5余数走势":
                        case "第四名除5余数走势":
                        case "第五名除5余数走势":
                        case "第六名除5余数走势":
                        case "第七名除5余数走势":
                        case "第八名除5余数走势":
                        case "第九名除5余数走势":
                        case "第十名除5余数走势":
                        case "冠军振幅走势":
                        case "亚军振幅走势":
                        case "季军振幅走势":
                        case "第四名振幅走势":
                        case "第五名振幅走势":
                        case "第六名振幅走势":
                        case "第七名振幅走势":
                        case "第八名振幅走势":
                        case "第九名振幅走势":
                        case "第十名振幅走势":
                        case "01号车名次走势":
                        case "02号车名次走势":
                        case "03号车名次走势":
                        case "04号车名次走势":
                        case "05号车名次走势":
                        case "06号车名次走势":
                        case "07号车名次走势":
                        case "08号车名次走势":
                        case "09号车名次走势":
                        case "10号车名次走势":
                        case "前二跨度走势":
                        case "前三跨度走势":
                        case "前四跨度走势":
                        case "前五跨度走势":
                        case "后二跨度走势":
                        case "后三跨度走势":
                        case "后四跨度走势":
                        case "后五跨度走势":
                        case "前二最大值走势":
                        case "前三最大值走势":
                        case "前四最大值走势":
                        case "前五最大值走势":
                        case "后二最大值走势":
                        case "后三最大值走势":
                        case "后四最大值走势":
                        case "后五最大值走势":
                        case "前二最小值走势":
                        case "前三最小值走势":
                        case "前四最小值走势":
                        case "前五最小值走势":
                        case "后二最小值走势":
                        case "后三最小值走势":
                        case "后四最小值走势":
                        case "后五最小值走势":
							{
								draw_zhibiaozoushi(selitem);
								break;
							}
						#endregion
					}
                }
            }
        }
        
        /// <summary>
        /// Uses the WinForms SaveFileDialog, so its result is compared with
        /// System.Windows.Forms.DialogResult rather than a nullable bool; on Cancel nothing is
        /// rendered or written.
        /// </summary>
        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog pngsave = new System.Windows.Forms.SaveFileDialog();
            pngsave.Filter = "PNG Files (*.png)|*.png";
            // With AddExtension on, a name typed without an extension, such as chart, is saved as
            // chart.png.
            pngsave.DefaultExt = ".png";
            pngsave.AddExtension = true;
            // OverwritePrompt makes the dialog ask before an existing file is chosen; SaveToImage
            // itself replaces files without asking.
            pngsave.OverwritePrompt = true;
            pngsave.CheckPathExists = true;
            if (pngsave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The whole LayoutRoot element tree is captured, so everything it shows at this
                // moment goes into the image.
                SaveToImage(LayoutRoot, pngsave.FileName);
            }
        }

        /// <summary>
        /// Renders ui into an off-screen bitmap at its current size and writes it to fileName as a
        /// single-frame PNG.
        /// </summary>
        private void SaveToImage(FrameworkElement ui, string fileName)
        {
            // FileMode.Create truncates an existing file or creates a new one, and the file is
            // opened before any rendering starts.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            // 渲染 image
            RenderTargetBitmap rtb = new RenderTargetBitmap((int)ui.ActualWidth, (int)ui.ActualHeight, 96, 96, PixelFormats.Pbgra32);
            // At 96 DPI one bitmap pixel equals one device-independent unit, so the image is
            // ActualWidth by ActualHeight with the fractions cut off by the int casts: a 1024.7 by
            // 600.2 element gives a 1024 by 600 image. Pbgra32 keeps alpha, so areas of ui with no
            // background come out transparent. Render draws ui from its last completed layout.
            rtb.Render(ui);

            // The encoder gets exactly one frame built from the rendered bitmap, and Save writes
            // the encoded PNG bytes to fs.
            BitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(rtb));
            encoder.Save(fs);
            // Closing the stream flushes the remaining bytes and releases the file so other
            // programs can open it.
            fs.Close();
        }
		
		#endregion

		/// <summary>
		/// Redraws whatever selectedtjfenxiname names, using the same name-to-method mapping as
		/// tongjifx_comboBox_SelectionChanged but without the IsLoaded check, so it draws whenever
		/// it is called.
		/// </summary>
		private void update_tongjifenxi()
        {
            // Any exception thrown while drawing is caught below and its message is shown to the
            // user, so a chart that failed is reported.
            try
            {
                // Both null and the empty string mean there is no choice, so nothing is drawn.
                if ((selectedtjfenxiname != null) && (selectedtjfenxiname != ""))
                {
                    TreeViewItem selitem = new TreeViewItem();
                    selitem.Header = selectedtjfenxiname;
                    // This switch must list exactly the same names, grouped the same way, as the
                    // one in tongjifx_comboBox_SelectionChanged; otherwise a metric would draw on
                    // selection but not on refresh, or the other way round.
                    switch (selectedtjfenxiname)
                    {
						#region 冷热分析
						// Same grouping as in the selection handler: hot/cold names for the ten
						// positions go to draw_lengrefenxi.
						case "冠军冷热分析":
                        case "亚军冷热分析":
                        case "季军冷热分析":
                        case "第四名冷热分析":
                        case "第五名冷热分析":
                        case "第六名冷热分析":
                        case "第七名冷热分析":
                        case "第八名冷热分析":
                        case "第九名冷热分析":
                        case "第十名冷热分析":
						{
							draw_lengrefenxi(selitem);
							break;
						}
						#endregion
						#region 遗漏分析
						// Gap names for the ten positions go to draw_yiloufenxi, as in the
						// selection handler.
						case "冠军遗漏分析":
                        case "亚军遗漏分析":
                        case "季军遗漏分析":
                        case "第四名遗漏分析":
                        case "第五名遗漏分析":
                        case "第六名遗漏分析":
                        case "第七名遗漏分析":
                        case "第八名遗漏分析":
                        case "第九名遗漏分析":
                        case "第十名遗漏分析":
						{
							draw_yiloufenxi(selitem);
							break;
						}
						#endregion
						#region 统计
						// All 统计 names, identical to the selection handler's list, go to
						// draw_zhibiaotongjing.
						case "冠军统计":
                        case "亚军统计":
                        case "季军统计":
                        case "第四名统计":
                        case "第五名统计":
                        case "第六名统计":
                        case "第七名统计":
                        case "第八名统计":
                        case "第九名统计":
                        case "第十名统计":
                        case "冠军大小统计":
                        case "亚军大小统计":
                        case "季军大小统计":
                        case "第四名大小统计":
                        case "第五名大小统计":
                        case "第六名大小统计":
                        case "第七名大小统计":
                        case "第八名大小统计":
                        case "第九名大小统计":
                        case "第十名大小统计":
                        case "冠军单双统计":
                        case "亚军单双统计":
                        case "季军单双统计":
                        case "第四名单双统计":
                        case "第五名单双统计":
                        case "第六名单双统计":
                        case "第七名单双统计":
                        case "第八名单双统计":
                        case "第九名单双统计":
                        case "第十名单双统计":
                        case "冠军质合统计":
                        case "亚军质合统计":
                        case "季军质合统计":
                        case "第四名质合统计":
                        case "第五名质合统计":
                        case "第六名质合统计":
                        case "第七名质合统计":
                        case "第八名质合统计":
                        case "第九名质合统计":
                        case "第十名质合统计":
                        case "冠军龙虎统计":
                        case "亚军龙虎统计":
                        case "季军龙虎统计":
                        case "第四名龙虎统计":
                        case "第五名龙虎统计":
                        case "前二和值统计":
                        case "前三和值统计":
                        case "前四和值统计":
                        case "前五和值统计":
                        case "后二和值统计":
                        case "后三和值统计":
                        case "后四和值统计":
                        case "后五和值统计":
                        case "前二和尾统计":
                        case "前三和尾统计":
                        case "前四和尾统计":
                        case "前五和尾统计":
                        case "后二和尾统计":
                        case "后三和尾统计":
                        case "后四和尾统计":
                        case "后五和尾统计":
                        case "前二大小统计":
                        case "前二单双统计":
                        case "前二质合统计":
                        case "前三大小统计":
                        case "前三单双统计":
                        case "前三质合统计":
                        case "后二大小统计":
                        case "后二单双统计":
                        case "后二质合统计":
                        case "后三大小统计":
                        case "后三单双统计":
                        case "后三质合统计":
                        case "冠军012路统计":
                        case "亚军012路统计":
                        case "季军012路统计":
                        case "第四名012路统计":
                        case "第五名012路统计":
                        case "第六名012路统计":
                        case "第七名012路统计":
                        case "第八名012路统计":
                        case "第九名012路统计":
                        case "第十名012路统计":
                        case "冠军除4余数统计":
                        case "亚军除4余数统计":
                        case "季军除4余数统计":
                        case "第四名除4余数统计":
                        case "第五名除4余数统计":
                        case "第六名除4余数统计":
                        case "第七名除4余数统计":
                        case "第八名除4余数统计":
                        case "第九名除4余数统计":
                        case "第十名除4余数统计":
                        case "冠军除5余数统计":
                        case "亚军除5余数统计":
                        case "季军除5余数统计":
                        case "第四名除5余数统计":
                        case "第五名除5余数统计":
                        case "第六名除5余数统计":
                        case "第七名除5余数统计":
                        case "第八名除5余数统计":
                        case "第九名除5余数统计":
                        case "第十名除5余数统计":
                        case "冠军振幅统计":
                        case "亚军振幅统计":
                        case "季军振幅统计":
                        case "第四名振幅统计":
                        case "第五名振幅统计":
                        case "第六名振幅统计":
                        case "第七名振幅统计":
                        case "第八名振幅统计":
                        case "第九名振幅统计":
                        case "第十名振幅统计":
                        case "01号车名次统计":
                        case "02号车名次统计":
                        case "03号车名次统计":
                        case "04号车名次统计":
                        case "05号车名次统计":
                        case "06号车名次统计":
                        case "07号车名次统计":
                        case "08号车名次统计":
                        case "09号车名次统计":
                        case "10号车名次统计":
                        case "前二跨度统计":
                        case "前三跨度统计":
                        case "前四跨度统计":
                        case "前五跨度统计":
                        case "后二跨度统计":
                        case "后三跨度统计":
                        case "后四跨度统计":
                        case "后五跨度统计":
                        case "前二最大值统计":
                        case "前三最大值统计":
                        case "前四最大值统计":
                        case "前五最大值统计":
                        case "后二最大值统计":
                        case "后三最大值统计":
                        case "后四最大值统计":
                        case "后五最大值统计":
                        case "前二最小值统计":
                        case "前三最小值统计":
                        case "前四最小值统计":
                        case "前五最小值统计":
                        case "后二最小值统计":
                        case "后三最小值统计":
                        case "后四最小值统计":
                        case "后五最小值统计":
						{
							draw_zhibiaotongjing(selitem);
							break;
						}
						#endregion
						#region 走势
						// All 走势 names, identical to the selection handler's list, go to
						// draw_zhibiaozoushi.
						case "冠军走势":
                        case "亚军走势":
                        case "季军走势":
                        case "第四名走势":
                        case "第五名走势":
                        case "第六名走势":
                        case "第七名走势":
                        case "第八名走势":
                        case "第九名走势":
                        case "第十名走势":
                        case "冠军大小走势":
                        case "亚军大小走势":
                        case "季军大小走势":
                        case "第四名大小走势":
                        case "第五名大小走势":
                        case "第六名大小走势":
                        case "第七名大小走势":
                        case "第八名大小走势":
                        case "第九名大小走势":
                        case "第十名大小走势":
                        case "冠军单双走势":
                        case "亚军单双走势":
                        case "季军单双走势":
                        case "第四名单双走势":
                        case "第五名单双走势":
                        case "第六名单双走势":
                        case "第七名单双走势":
                        case "第八名单双走势":
                        case "第九名单双走势":
                        case "第十名单双走势":
                        case "冠军质合走势":
                        case "亚军质合走势":
                        case "季军质合走势":
                        case "第四名质合走势":
                        case "第五名质合走势":
                        case "第六名质合走势":
                        case "第七名质合走势":
                        case "第八名质合走势":
                        case "第九名质合走势":
                        case "第十名质合走势":
                        case "冠军龙虎走势":
                        case "亚军龙虎走势":
                        case "季军龙虎走势":
                        case "第四名龙虎走势":
                        case "第五名龙虎走势":
                        case "前二和值走势":
                        case "前三和值走势":
                        case "前四和值走势":
                        case "前五和值走势":
                        case "后二和值走势":
                        case "后三和值走势":
                        case "后四和值走势":
                        case "后五和值走势":
                        case "前二和尾走势":
                        case "前三和尾走势":
                        case "前四和尾走势":
                        case "前五和尾走势":
                        case "后二和尾走势":
                        case "后三和尾走势":
                        case "后四和尾走势":
                        case "后五和尾走势":
                        case "前二大小走势":
                        case "前二单双走势":
                        case "前二质合走势":
                        case "前三大小走势":
                        case "前三单双走势":
                        case "前三质合走势":
                        case "后二大小走势":
                        case "后二单双走势":
                        case "后二质合走势":
                        case "后三大小走势":
                        case "后三单双走势":
                        case "后三质合走势":
                        case "冠军012路走势":
                        case "亚军012路走势":
                        case "季军012路走势":
                        case "第四名012路走势":
                        case "第五名012路走势":
                        case "第六名012路走势":
                        case "第七名012路走势":
                        case "第八名012路走势":
                        case "第九名012路走势":
                        case "第十名012路走势":
                        case "冠军除4余数走势":
                        case "亚军除4余数走势":
                        case "季军除4余数走势":
                        case "第四名除4余数走势":
                        case "第五名除4余数走势":
                        case "第六名除4余数走势":
                        case "第七名除4余数走势":
                        case "第八名除4余数走势":
                        case "第九名除4余数走势":
                        case "第十名除4余数走势":
                        case "冠军除5余数走势":
                        case "亚军除5余数走势":
                        case "季军除5余数走势":
                        case "第四名除5余数走势":
                        case "第五名除5余数走势":
                        case "第六名除5余数走势":
                        case "第七名除5余数走势":
                        case "第八名除5余数走势":
                        case "第九名除5余数走势":
                        case "第十名除5余数走势":
                        case "冠军振幅走势":
                        case "亚军振幅走势":
                        case "季军振幅走势":
                        case "第四名振幅走势":
                        case "第五名振幅走势":
                        case "第六名振幅走势":
                        case "第七名振幅走势":
                        case "第八名振幅走势":
                        case "第九名振幅走势":
                        case "第十名振幅走势":
                        case "01号车名次走势":
                        case "02号车名次走势":
                        case "03号车名次走势":
                        case "04号车名次走势":
                        case "05号车名次走势":
                        case "06号车名次走势":
                        case "07号车名次走势":
                        case "08号车名次走势":
                        case "09号车名次走势":
                        case "10号车名次走势":
                        case "前二跨度走势":
                        case "前三跨度走势":
                        case "前四跨度走势":
                        case "前五跨度走势":
                        case "后二跨度走势":
                        case "后三跨度走势":
                        case "后四跨度走势":
                        case "后五跨度走势":
                        case "前二最大值走势":
                        case "前三最大值走势":
                        case "前四最大值走势":
                        case "前五最大值走势":
                        case "后二最大值走势":
                        case "后三最大值走势":
                        case "后四最大值走势":
                        case "后五最大值走势":
                        case "前二最小值走势":
                        case "前三最小值走势":
                        case "前四最小值走势":
                        case "前五最小值走势":
                        case "后二最小值走势":
                        case "后三最小值走势":
                        case "后四最小值走势":
                        case "后五最小值走势":
							{
								draw_zhibiaozoushi(selitem);
								break;
							}
						#endregion
					}
                }
            }
            catch(Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
		
		/// <summary>
		/// Adds one ComboBoxItem to searchname_comboBox for every saved solution whose Type
		/// attribute equals type, in document order. Items are only appended and the combo is never
		/// cleared here, so calling this twice without clearing shows each solution twice.
		/// </summary>
		private void AppendWanfaName(string type)
	    {
	    	// The path is the user's Personal folder, then a fixed chain of subfolders,
	    	// uinfo.username and a 北京PK10 folder, ending in Solutions.xml; uinfo.username must be
	    	// set before the call, and each user name reads its own file.
	    	string path = @"" + (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\Solutions.xml");
            // No file means no saved solutions, so the method returns and leaves the combo
            // untouched.
            if(!File.Exists(path))
            	return;
	    	XmlDocument doc=new XmlDocument();
            // Load reads the whole file into memory; malformed XML or a read error throws out of
            // this method, since nothing here catches it.
            doc.Load(path);
            XmlElement root = doc.DocumentElement;
            // GetElementsByTagName searches all descendants of the root, so Solution elements
            // nested at any depth count, not just direct children.
            XmlNodeList nods = root.GetElementsByTagName("Solution");
            for (int i = 0; i < nods.Count; i++)
            {
                // GetElementsByTagName returns only elements, so the cast always succeeds; Type is
                // compared with ordinal, case-sensitive string equality.
                if ((nods[i] as XmlElement).GetAttribute("Type") == type)
                {
	    			ComboBoxItem item = new ComboBoxItem();
			        // The displayed text is the Name attribute, so two solutions with the same
			        // Name show as two identical entries.
			        item.Content = (nods[i] as XmlElement).GetAttribute("Name");
			        // Dark green text sets these entries apart, and the tooltip text tells the
			        // user that a right-button double-click deletes them.
			        item.Foreground = new SolidColorBrush(Colors.DarkGreen);
			        item.ToolTip = "鼠标右键双击删除";
			        // Each item gets its own subscription to delete_wanfa, so that handler
			        // receives the clicked ComboBoxItem as its sender.
			        item.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(delete_wanfa);
			        // New items go after any already present, keeping document order among the
			        // ones added in this call.
			        searchname_comboBox.Items.Add(item);
			    }
			}
	    }
    }
}
