/*
 * Rebuilds the filter area when the play type changes: it resets the scheme list to one default
 * entry, clears the current search, records the chosen play's name, then shows or collapses each
 * filter panel for that play. Every case in the switch sets all seven panels, so the layout
 * depends only on the chosen play and not on what was shown before. Panels are hidden with
 * Visibility.Hidden plus zero height and margin. They are shown by copying the window's own
 * Visibility, with a fixed height and a left and top margin.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;
using System.Windows.Media.Animation;

using Microsoft.Win32.SafeHandles;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Handles the play-type combo box; the sender must be a ComboBox whose selected item is a
        /// ComboBoxItem, and a null selection would throw when its Content is read.
        /// </summary>
        private void wanfa_comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips changes raised before the window has loaded, such as the initial selection
            // applied while the XAML is still being built, so neither the scheme list nor the
            // panels are touched and no play name is recorded for those changes.
            if (this.IsLoaded)
            {
                //1.0清除搜索方案
                searchname_comboBox.Items.Clear();
                // Clearing Items first and then adding this single entry leaves exactly one
                // scheme, the default one, selected in the list.
                System.Windows.Controls.ComboBoxItem item_b = new System.Windows.Controls.ComboBoxItem();
                item_b.Content = "默认方案";
                item_b.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkGreen);
                item_b.IsSelected = true;
                item_b.ToolTip = "鼠标右键双击删除";
                // Each rebuilt default entry gets its own double-click handler wired to
                // delete_wanfa; the tooltip tells the user that a right-button double-click
                // removes it.
                item_b.MouseDoubleClick += new MouseButtonEventHandler(delete_wanfa);
                searchname_comboBox.Items.Add(item_b);
                // Calls the clear button's click handler directly with null event args, so that
                // handler must not read its RoutedEventArgs.
                clearsearchButton_Click(clearsearchButton, null);

                //1.1将此处定义的点击方案添加到缩水方案
                System.Windows.Controls.ComboBoxItem item = (System.Windows.Controls.ComboBoxItem)(sender as System.Windows.Controls.ComboBox).SelectedItem;
                // The switch below compares this text exactly, so the play names shown in the
                // combo box must equal the case labels character for character.
                string it = item.Content.ToString();
                // AppendWanfaName receives the play name before any panel is laid out, and it runs
                // for every change after loading, including names that match no case.
                AppendWanfaName(it); //添加到智能搜索方案

                //1.2智能搜索
                switch (it)
                {
                    //1.1.2二星方案
                    case "二星缩水":
                        // Hidden still reserves layout space, so height and margin are also set to
                        // zero to close the gap the panel would otherwise leave.
                        this.jijun_StackPanel.Visibility = Visibility.Hidden;
                        this.jijun_StackPanel.Height = 0;
                        this.jijun_StackPanel.Margin = new Thickness(0);

                        this.disiming_StackPanel.Visibility = Visibility.Hidden;
                        this.disiming_StackPanel.Height = 0;
                        this.disiming_StackPanel.Margin = new Thickness(0);

                        this.diwuming_StackPanel.Visibility = Visibility.Hidden;
                        this.diwuming_StackPanel.Height = 0;
                        this.diwuming_StackPanel.Margin = new Thickness(0);

                        this.wxsum_StackPanel.Visibility = Visibility.Hidden;
                        this.wxsum_StackPanel.Height = 0;
                        this.wxsum_StackPanel.Margin = new Thickness(0);

                        this.sxsum_StackPanel.Visibility = Visibility.Hidden;
                        this.sxsum_StackPanel.Height = 0;
                        this.sxsum_StackPanel.Margin = new Thickness(0);

                        this.ssxsum_StackPanel.Visibility = Visibility.Hidden;
                        this.ssxsum_StackPanel.Height = 0;
                        this.ssxsum_StackPanel.Margin = new Thickness(0);

                        // Assigning Visibility alone copies the window's own Visibility property,
                        // which is Visible while the window is showing; two-star play therefore
                        // shows only exsum_StackPanel, at height 50.
                        this.exsum_StackPanel.Visibility = Visibility;
                        this.exsum_StackPanel.Height = 50;
                        this.exsum_StackPanel.Margin = new Thickness(30, 10, 0, 0);
                        break;

                    //1.1.3三星方案
                    case "三星缩水":
                        // Three-star play shows jijun_StackPanel at height 35 and
                        // ssxsum_StackPanel at height 75, and it collapses the other five panels.
                        this.jijun_StackPanel.Visibility = Visibility;
                        this.jijun_StackPanel.Height = 35;
                        this.jijun_StackPanel.Margin = new Thickness(30, 10, 0, 0);

                        this.disiming_StackPanel.Visibility = Visibility.Hidden;
                        this.disiming_StackPanel.Height = 0;
                        this.disiming_StackPanel.Margin = new Thickness(0);

                        this.diwuming_StackPanel.Visibility = Visibility.Hidden;
                        this.diwuming_StackPanel.Height = 0;
                        this.diwuming_StackPanel.Margin = new Thickness(0);

                        this.wxsum_StackPanel.Visibility = Visibility.Hidden;
                        this.wxsum_StackPanel.Height = 0;
                        this.wxsum_StackPanel.Margin = new Thickness(0);

                        this.sxsum_StackPanel.Visibility = Visibility.Hidden;
                        this.sxsum_StackPanel.Height = 0;
                        this.sxsum_StackPanel.Margin = new Thickness(0);

                        this.ssxsum_StackPanel.Visibility = Visibility;
                        this.ssxsum_StackPanel.Height = 75;
                        this.ssxsum_StackPanel.Margin = new Thickness(30, 10, 0, 0);

                        this.exsum_StackPanel.Visibility = Visibility.Hidden;
                        this.exsum_StackPanel.Height = 0;
                        this.exsum_StackPanel.Margin = new Thickness(0);
                        break;

                    //1.1.4四星方案
                    case "四星缩水":
                        // Four-star play shows the jijun, disiming and sxsum panels; each position
                        // panel is 35 high and the sum panel is 75.
                        this.jijun_StackPanel.Visibility = Visibility;
                        this.jijun_StackPanel.Height = 35;
                        this.jijun_StackPanel.Margin = new Thickness(30, 10, 0, 0);

                        this.disiming_StackPanel.Visibility = Visibility;
                        this.disiming_StackPanel.Height = 35;
                        this.disiming_StackPanel.Margin = new Thickness(30, 10, 0, 0);

                        this.diwuming_StackPanel.Visibility = Visibility.Hidden;
                        this.diwuming_StackPanel.Height = 0;
                        this.diwuming_StackPanel.Margin = new Thickness(0);

                        this.wxsum_StackPanel.Visibility = Visibility.Hidden;
                        this.wxsum_StackPanel.Height = 0;
                        this.wxsum_StackPanel.Margin = new Thickness(0);

                        this.sxsum_StackPanel.Visibility = Visibility;
                        this.sxsum_StackPanel.Height = 75;
                        this.sxsum_StackPanel.Margin = new Thickness(30, 10, 0, 0);

                        this.ssxsum_StackPanel.Visibility = Visibility.Hidden;
                        this.ssxsum_StackPanel.Height = 0;
                        this.ssxsum_StackPanel.Margin = new Thickness(0);

                        // The second assignment overrides the first, so exsum_StackPanel ends
                        // Hidden with zero height in this case.
                        this.exsum_StackPanel.Visibility = Visibility;
                        this.exsum_StackPanel.Visibility = Visibility.Hidden;
                        this.exsum_StackPanel.Height = 0;
                        this.exsum_StackPanel.Margin = new Thickness(0);
                        break;

                    //1.1.5五星方案
                    case "五星缩水":
                        // Five-star play shows all three position panels plus wxsum_StackPanel,
                        // for example 35 + 35 + 35 + 75 = 180 pixels of panel height, plus a
                        // 10-pixel top margin on each of the four panels.
                        this.jijun_StackPanel.Visibility = Visibility;
                        this.jijun_StackPanel.Height = 35;
                        this.jijun_StackPanel.Margin = new Thickness(30, 10, 0, 0);

                        this.disiming_StackPanel.Visibility = Visibility;
                        this.disiming_StackPanel.Height = 35;
                        this.disiming_StackPanel.Margin = new Thickness(30, 10, 0, 0);

                        this.diwuming_StackPanel.Visibility = Visibility;
                        this.diwuming_StackPanel.Height = 35;
                        this.diwuming_StackPanel.Margin = new Thickness(30, 10, 0, 0);

                        this.wxsum_StackPanel.Visibility = Visibility;
                        this.wxsum_StackPanel.Height = 75;
                        this.wxsum_StackPanel.Margin = new Thickness(30, 10, 0, 0);

                        this.sxsum_StackPanel.Visibility = Visibility.Hidden;
                        this.sxsum_StackPanel.Height = 0;
                        this.sxsum_StackPanel.Margin = new Thickness(0);

                        this.ssxsum_StackPanel.Visibility = Visibility.Hidden;
                        this.ssxsum_StackPanel.Height = 0;
                        this.ssxsum_StackPanel.Margin = new Thickness(0);

                        // As in the four-star case, the Hidden assignment wins and
                        // exsum_StackPanel stays collapsed.
                        this.exsum_StackPanel.Visibility = Visibility;
                        this.exsum_StackPanel.Visibility = Visibility.Hidden;
                        this.exsum_StackPanel.Height = 0;
                        this.exsum_StackPanel.Margin = new Thickness(0);
                        break;
                    // Any other play name leaves every panel as the previous selection set it,
                    // even though the scheme list has already been reset and the name recorded.
                    default:
                        break;
                }
            }
        }
    }
}
