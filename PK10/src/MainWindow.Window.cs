using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using NetworkCommsDotNet;
using WPF.DazzleUI2.Controls;

namespace PK10
{
    public partial class MainWindow : DazzleWindow
    {
        public class YunPlanList { public string Name { get; set; } }

        public class SelfPlanList { public string Name { get; set; } }

        /// <summary>One draw in the single-ball analysis grid: values per number and their flags ("True"/"False").</summary>
        public class YixingGridData
        {
            public string qishu { get; set; }
            public string haoma { get; set; }
            public string hao1 { get; set; } public string hao2 { get; set; } public string hao3 { get; set; } public string hao4 { get; set; } public string hao5 { get; set; }
            public string hao6 { get; set; } public string hao7 { get; set; } public string hao8 { get; set; } public string hao9 { get; set; } public string hao10 { get; set; }
            public string Isda { get; set; }
            public string Isdan { get; set; }
            public string Iszhi { get; set; }
            public string Islu0 { get; set; } public string Islu1 { get; set; } public string Islu2 { get; set; }
            public string Isc4yu0 { get; set; } public string Isc4yu1 { get; set; } public string Isc4yu2 { get; set; } public string Isc4yu3 { get; set; }
            public string Isc5yu0 { get; set; } public string Isc5yu1 { get; set; } public string Isc5yu2 { get; set; } public string Isc5yu3 { get; set; } public string Isc5yu4 { get; set; }
            public string Is1 { get; set; } public string Is2 { get; set; } public string Is3 { get; set; } public string Is4 { get; set; } public string Is5 { get; set; }
            public string Is6 { get; set; } public string Is7 { get; set; } public string Is8 { get; set; } public string Is9 { get; set; } public string Is10 { get; set; }
        }

        /// <summary>One draw in the multi-ball analysis grid.</summary>
        public class DuoWeiGridData
        {
            public string qishu { get; set; }
            public string haoma { get; set; }
            public string hao1 { get; set; } public string hao2 { get; set; } public string hao3 { get; set; } public string hao4 { get; set; } public string hao5 { get; set; }
            public string hao6 { get; set; } public string hao7 { get; set; } public string hao8 { get; set; } public string hao9 { get; set; } public string hao10 { get; set; }
            public string sum { get; set; }
            public string wei { get; set; }
            public string maxValue { get; set; }
            public string minValue { get; set; }
            public string span { get; set; }
            public string Is1 { get; set; } public string Is2 { get; set; } public string Is3 { get; set; } public string Is4 { get; set; } public string Is5 { get; set; }
            public string Is6 { get; set; } public string Is7 { get; set; } public string Is8 { get; set; } public string Is9 { get; set; } public string Is10 { get; set; }
        }

        /// <summary>One draw in the per-position analysis grid: five blocks of ten values and their flags.</summary>
        public class FenWeiGridData
        {
            public string qishu { get; set; }
            public string haoma { get; set; }
            public string yihao1 { get; set; } public string yihao2 { get; set; } public string yihao3 { get; set; } public string yihao4 { get; set; } public string yihao5 { get; set; }
            public string yihao6 { get; set; } public string yihao7 { get; set; } public string yihao8 { get; set; } public string yihao9 { get; set; } public string yihao10 { get; set; }
            public string erhao1 { get; set; } public string erhao2 { get; set; } public string erhao3 { get; set; } public string erhao4 { get; set; } public string erhao5 { get; set; }
            public string erhao6 { get; set; } public string erhao7 { get; set; } public string erhao8 { get; set; } public string erhao9 { get; set; } public string erhao10 { get; set; }
            public string sanhao1 { get; set; } public string sanhao2 { get; set; } public string sanhao3 { get; set; } public string sanhao4 { get; set; } public string sanhao5 { get; set; }
            public string sanhao6 { get; set; } public string sanhao7 { get; set; } public string sanhao8 { get; set; } public string sanhao9 { get; set; } public string sanhao10 { get; set; }
            public string sihao1 { get; set; } public string sihao2 { get; set; } public string sihao3 { get; set; } public string sihao4 { get; set; } public string sihao5 { get; set; }
            public string sihao6 { get; set; } public string sihao7 { get; set; } public string sihao8 { get; set; } public string sihao9 { get; set; } public string sihao10 { get; set; }
            public string wuhao1 { get; set; } public string wuhao2 { get; set; } public string wuhao3 { get; set; } public string wuhao4 { get; set; } public string wuhao5 { get; set; }
            public string wuhao6 { get; set; } public string wuhao7 { get; set; } public string wuhao8 { get; set; } public string wuhao9 { get; set; } public string wuhao10 { get; set; }
            public string Isyi1 { get; set; } public string Isyi2 { get; set; } public string Isyi3 { get; set; } public string Isyi4 { get; set; } public string Isyi5 { get; set; }
            public string Isyi6 { get; set; } public string Isyi7 { get; set; } public string Isyi8 { get; set; } public string Isyi9 { get; set; } public string Isyi10 { get; set; }
            public string Iser1 { get; set; } public string Iser2 { get; set; } public string Iser3 { get; set; } public string Iser4 { get; set; } public string Iser5 { get; set; }
            public string Iser6 { get; set; } public string Iser7 { get; set; } public string Iser8 { get; set; } public string Iser9 { get; set; } public string Iser10 { get; set; }
            public string Issan1 { get; set; } public string Issan2 { get; set; } public string Issan3 { get; set; } public string Issan4 { get; set; } public string Issan5 { get; set; }
            public string Issan6 { get; set; } public string Issan7 { get; set; } public string Issan8 { get; set; } public string Issan9 { get; set; } public string Issan10 { get; set; }
            public string Issi1 { get; set; } public string Issi2 { get; set; } public string Issi3 { get; set; } public string Issi4 { get; set; } public string Issi5 { get; set; }
            public string Issi6 { get; set; } public string Issi7 { get; set; } public string Issi8 { get; set; } public string Issi9 { get; set; } public string Issi10 { get; set; }
            public string Iswu1 { get; set; } public string Iswu2 { get; set; } public string Iswu3 { get; set; } public string Iswu4 { get; set; } public string Iswu5 { get; set; }
            public string Iswu6 { get; set; } public string Iswu7 { get; set; } public string Iswu8 { get; set; } public string Iswu9 { get; set; } public string Iswu10 { get; set; }
        }

        /// <summary>The number filter's conditions, keyed by condition name.</summary>
        public Dictionary<string, Searchcondition> searchdict = new Dictionary<string, Searchcondition>();
        /// <summary>The open draw list window; null while none is open.</summary>
        private KaijiangdataWindow kaijiangWin;
        /// <summary>One table per plan of the shown self plan, in the order of its Plans_name.</summary>
        public DataSet self_plans_parameter_dataset = new DataSet();
        /// <summary>The chat input as text, built on each send.</summary>
        public string Message;
        private System.Windows.Forms.NotifyIcon notifyIcon;

        public MainWindow()
        {
            // messageBoxStyle, looked up in this window's own Resources
            Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri("/PK10;component/src/Styles.xaml", UriKind.Relative) });
            InitializeComponent();
            notifyIcon = new System.Windows.Forms.NotifyIcon();
            notifyIcon.Icon = System.Drawing.SystemIcons.Application;
            notifyIcon.Text = "北京PK10";
            notifyIcon.Visible = true;
            notifyIcon.DoubleClick += (s, e) =>
            {
                Show();
                WindowState = WindowState.Normal;
                Activate();
            };
        }

        /// <summary>The program version the update check compares with.</summary>
        internal static string Version { get { return version; } }

        /// <summary>The user's folder of settings and caches.</summary>
        internal string UserDir
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10"; }
        }

        /// <summary>Minimised with "hide to tray" on, the window leaves the task bar; the tray icon brings it back.</summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (WindowState == WindowState.Minimized && enable_hidetray) Hide();
        }

        /// <summary>Shows a loading note until the start-up thread has shown the chosen plans (showplan clears it).</summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            if (timer == null) Player.Child = new TextBlock { Text = "正在载入数据……" };
        }

        /// <summary>Saves the selections to States.xml (read at the next start), marks the user off line and ends tray icon and chat.</summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (timer != null) timer.Stop();
            if (uinfo.username != null && Directory.Exists(UserDir))
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
                XmlElement states = doc.CreateElement("States");
                states.SetAttribute("Selected_Yun_Plan", selectedyunplanname ?? "");
                states.SetAttribute("Selected_ZHFenxi", selectedzhfenxiname ?? "");
                states.SetAttribute("Selected_TJFenxi", selectedtjfenxiname ?? "");
                states.SetAttribute("Selected_Self_Plan", selectedselfplanname ?? "");
                states.SetAttribute("Selected_Plans", selectedplans == null ? "" : string.Join(",", selectedplans.Cast<object>()));
                doc.AppendChild(states);
                doc.Save(UserDir + "\\States.xml");
                PK10Db.GetExcute("update `pk10`.`pk10_user` set is_online = 0 where uid = @p0", uinfo.uid);
            }
            notifyIcon.Dispose();
            NetworkComms.Shutdown();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void MinimizedButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void QFSetButton_Click(object sender, RoutedEventArgs e)
        {
            new SetWindow(this, SetWindow.QFTab).ShowDialog();
        }

        private void QQSetButton_Click(object sender, RoutedEventArgs e)
        {
            new SetWindow(this, SetWindow.QQTab).ShowDialog();
        }

        private void WXSetButton_Click(object sender, RoutedEventArgs e)
        {
            new SetWindow(this, SetWindow.WXTab).ShowDialog();
        }

        private void softSetButton_Click(object sender, RoutedEventArgs e)
        {
            new SetWindow(this, SetWindow.SoftTab).ShowDialog();
        }

        private void kaijiangdataWindow_Closed(object sender, EventArgs e)
        {
            kaijiangWin = null;
        }

        /// <summary>A click on a group opens or closes it (a click on its expander arrow is left to the arrow).</summary>
        private void TreeViewItem_Expand(object sender, MouseButtonEventArgs e)
        {
            TreeViewItem item = sender as TreeViewItem;
            for (DependencyObject d = e.OriginalSource as Visual; d != null && d != item; d = VisualTreeHelper.GetParent(d))
                if (d is ToggleButton) return;
            item.IsExpanded = !item.IsExpanded;
            e.Handled = true;
        }

        private void showdata_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            kaijiangdataMenuItem_Click(sender, e);
        }

        private void singleuser_forbidden(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            Notice.Show(this, "您为单用户版客户，升级为多用户版才能使用！");
        }

        private void url_MouseEnter(object sender, MouseEventArgs e)
        {
            TextBlock link = sender as TextBlock;
            link.TextDecorations = TextDecorations.Underline;
            link.Cursor = Cursors.Hand;
        }

        private void url_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as TextBlock).TextDecorations = null;
        }

        /// <summary>Width in pixels of text in that font and size.</summary>
        public double MeasureTextWidth(string text, double fontSize, string fontFamily)
        {
            FormattedText ft = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(fontFamily), fontSize, Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
            return ft.WidthIncludingTrailingWhitespace;
        }

        /// <summary>Lets the plan creation window show the group's self plans again after it saved one.</summary>
        internal void refresh_self_plans()
        {
            refresh_self_Button_Click(null, null);
        }

        // 更新自拟计划数据: the shown self plan is redrawn with the new draw and sent to the ticked channels.
        private void update_self_Plans()
        {
            try
            {
                if (selectedselfplanname == null || selectedselfplanname == "") return;
                selfplan_textBlock.Document.Blocks.Clear();
                string selfplanname = selectedselfplanname;
                var foundRows = self_plans_datatable.Rows.Cast<DataRow>().Where(row => row["Name"].ToString() == selfplanname);
                if (foundRows.Count() == 0) return;
                string[] plans_name = foundRows.First()["Plans_name"].ToString().Split('|');
                string[] plans_othername = foundRows.First()["Plans_othername"].ToString().Split('|');
                string[] is_onlynew = foundRows.First()["is_onlynew"].ToString().Split('|');

                List<string> strlist = new List<string>();
                strlist.Add("=======================\n");
                strlist.Add(Qun_Conf.header + "\n");
                strlist.Add("=======================\n");
                Paragraph paragraph = new Paragraph();
                double axisWidth = 0;
                paragraph.Inlines.Add("======================================================\n\n");
                for (int k = 0; k < plans_name.Length; k++)
                {
                    string head = selfplanname + " " + plans_othername[k];
                    bool onlynew = is_onlynew[k] == "Y";
                    List<PlanRow> rows = get_Plan_Data(plans_name[k], self_plans_parameter_dataset.Tables[k], 0, "TimeUpdated").ToList();
                    foreach (PlanRow row in rows)
                    {
                        double curWidth = MeasureTextWidth(row.Span + " " + head + "【" + row.Value + "】【" + row.LastTerm + "】 " + row.Result, 12, "Microsoft YaHei UI");
                        axisWidth = (axisWidth > curWidth) ? axisWidth : curWidth;
                        paragraph.Inlines.Add(row.Span + " " + head + (onlynew ? "" : "【" + row.Value + "】") + "【" + row.LastTerm + "】 ");
                        if (row.Result == "中") paragraph.Inlines.Add(new Run(row.Result) { Foreground = new SolidColorBrush(Colors.Green) });
                        else if (row.Result == "挂") paragraph.Inlines.Add(new Run(row.Result) { Foreground = new SolidColorBrush(Colors.Red) });
                        else paragraph.Inlines.Add(row.Result);
                        paragraph.Inlines.Add("\n");
                    }
                    if (onlynew && rows.Count > 0) paragraph.Inlines.Add("【" + rows.Last().Value + "】\n");

                    int startpos = ((rows.Count - QF_Conf.shownum) >= 0) ? (rows.Count - QF_Conf.shownum) : 0;
                    for (int i = startpos; i < rows.Count; i++)
                    {
                        PlanRow row = rows[i];
                        string value = onlynew ? "" : "【" + row.Value + "】";
                        if (QF_Conf.appendkjdata) strlist.Add(row.Span + " " + head + value + "【" + row.LastTerm + "】 " + row.Result + "\n");
                        else if (i != rows.Count - 1) strlist.Add(row.Span + " " + head + (onlynew ? " " : value) + row.Result + "\n");
                        else strlist.Add(row.Span + " " + head + value + "【" + row.LastTerm.Replace("进行中", "等开中") + "】 \n");
                    }
                    if (onlynew && rows.Count > 0) strlist.Add("【" + rows.Last().Value + "】\n");
                    paragraph.Inlines.Add("\n\n--------------------------------------------\n\n");
                    strlist.Add("----------------------\n");
                }

                DataRow last = pk10_datatable.Rows[pk10_datatable.Rows.Count - 1];
                string pstr = "第 " + last["qishu"] + " 期开奖号码：" + Haoma(last) + "\n";
                paragraph.Inlines.Add(pstr + "\n\n");
                strlist.Add(pstr);
                paragraph.Inlines.Add("--------------------------------------------\n");
                strlist.Add("----------------------\n");
                string tstr = last["datetime"].ToString();
                tstr = tstr.Substring(0, tstr.Length - 2) + new Random().Next(0, 60).ToString().PadLeft(2, '0');
                paragraph.Inlines.Add("发布时间：" + tstr + "\n\n");
                selfplan_textBlock.Width = ((axisWidth + 20) > 880) ? (axisWidth + 20) : 880;
                selfplan_textBlock.Document.Blocks.Add(paragraph);
                strlist.Add("发布时间：" + tstr + "\n");
                if (Qun_Conf.ads != null) strlist.Add(Qun_Conf.ads + "\n");

                if (qqselfsend_CheckBox.IsChecked == true) Qun_Send(strlist);
                if (softselfsend_checkBox.IsChecked == true) Soft_Send(strlist);
                if (wxselfsend_checkBox.IsChecked == true) WX_Send(strlist);
            }
            catch (Exception e)
            {
                notifyIcon.BalloonTipText = "计划更新失败：" + e.Message;
                notifyIcon.ShowBalloonTip(2000);
            }
        }
    }
}
