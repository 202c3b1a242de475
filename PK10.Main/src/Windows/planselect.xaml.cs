/*
 * Searches the saved plan formulas in the background and lists those whose hit statistics pass the
 * thresholds the user sets. The constructor fills the period and code combos and restores the
 * filter settings from the INI file. A tree click switches the play type. start_suosuo_Click
 * writes the settings back to the INI file, copies every filter into fields, then starts a worker.
 * bw_DoWork runs each plan through ProcessZh.Get_ZXfan_Dan again and again, and reports every
 * result. bw_ProgressChanged runs on the UI thread: it updates the status text, drops rows that
 * fail a filter and adds the rest, until the result limit cancels the worker.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using pk10UI.Controls;
using PK10.Main.enty;
using log4net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading;
using PK10.Main.conf;
using System.Windows.Markup;
using PK10.Main.page;
using PK10.Main.Util;
using System.Windows.Data;

namespace PK10.Main.Windows
{
    public partial class PlanSelect : Pkwindow
    {
        /// <summary>
        /// Raised with the plan tree tag, the period key, the code key and the plan number when a
        /// row is picked by its button or by a double-click; if no handler is attached, picking a
        /// row does nothing.
        /// </summary>
        public event PlanSelect_Handler PlanSelectvent;
        /// <summary>
        /// Rows bound to gridList through DataContext in the constructor; only bw_ProgressChanged
        /// adds to it, and it is cleared when a search starts and by the clear button.
        /// </summary>
        private ObservableCollection<FaClass> datagrid_data = new ObservableCollection<FaClass>();
        /// <summary>
        /// A fresh worker is built for every search; the close and stop buttons cancel whichever
        /// one was started last.
        /// </summary>
        private BackgroundWorker bw;
        private TreeViewLib tree_planselect;
        /// <summary>
        /// Number of progress reports in the current search, shown as the search count; bw_DoWork
        /// resets it and bw_ProgressChanged increments it.
        /// </summary>
        private int soucs = 0;
        /// <summary>
        /// Holds "tag,name": the part before the comma goes to the tree and to
        /// Pk10_YHFAJH.Tree_tag, the part after it is shown in wfname_select and in the status
        /// text.
        /// </summary>
        private string plan_tree_selectname;
        private TimeNum timenum;
        /// <summary>
        /// Query object built when a search starts; for each plan the worker overwrites Zxfa_id and
        /// Dq_fa before computing it, so it must be assigned before RunWorkerAsync.
        /// </summary>
        private Pk10_YHFAJH demain;
        /// <summary>
        /// Set when a search starts if the alert box is checked, and cleared after the first alert,
        /// so the sound plays at most once per search.
        /// </summary>
        private bool checkbox_bj_bo = false;
        private System.Windows.Media.MediaPlayer player = new System.Windows.Media.MediaPlayer();
        /// <summary>
        /// Colour string copied into each added row; the accuracy column binds its Foreground to
        /// it, so the rows turn red while the accuracy filter is on.
        /// </summary>
        private string ZunQueLucolor = "#000000";
        /// <summary>
        /// Status label for the current play, built in start_suosuo_Click as name|code label|period
        /// label, or name|period label.
        /// </summary>
        private string dangqianms = "";
        /// <summary>
        /// Count of rows that passed every filter in the current search; it is compared with the
        /// result limit in combox_jg_str.
        /// </summary>
        private int jgint = 0;
        private System.Windows.Media.SolidColorBrush soubocolor = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#7aa64b"));

        /// <summary>
        /// Each flag and string group is a copy of one filter row, taken when the search starts;
        /// bw_ProgressChanged reads these copies, not the controls, so edits made during a search
        /// have no effect until the next start.
        /// </summary>
        private bool checkbox_1_bo;
        private string combox_1_str;
        private string combox_11_str;

        private bool checkbox_2_bo;
        private string combox_2_str;
        private string combox_21_str;

        private bool checkbox_3_bo;
        private string combox_3_str;
        private string combox_31_str;

        private bool checkbox_4_bo;
        private string combox_4_str;
        private string combox_41_str;

        private bool checkbox_5_bo;
        private string combox_5_str;
        private string combox_51_str;

        private bool checkbox_6_bo;
        private string combox_6_str;
        private string combox_61_str;

        /// <summary>
        /// Text of the selected "已开" item ("任意", a digit, or "大于9"); the filter compares this text,
        /// not the index.
        /// </summary>
        private string combox_yk_str;
        private string combox_jg_str;

        /// <summary>
        /// Period count passed to ProcessZh.Get_ZXfan_Dan; set from the INI value "zjqsxs_all"
        /// minus one, with a floor of zero.
        /// </summary>
        private int main_xsqs;

        /// <summary>
        /// Static, so one lock is shared by every PlanSelect window; WaitOne has no timeout and
        /// blocks until the lock is free.
        /// </summary>
        private static Mutex mutex = new Mutex();

        /// <summary>
        /// mainselect is "tag,name"; qis and mas must parse as integers, because they are matched
        /// against the integer Key of the combo items.
        /// </summary>
        public PlanSelect(string mainselect, string qis, string mas)
        {
            InitializeComponent();
            // The tree page lives in PageContext; a click on it comes back through TreeItemClick.
            this.tree_planselect = new TreeViewLib();
            this.tree_planselect.TreeItemClicevent += new TreeItemClickHandler(this.TreeItemClick);

            //开奖期数部分
            main_com_qs.ItemsSource = Conf.main_com3_all_nozdy();
            // The combos use the dictionary Key as the value and show the Value, so SelectedValue
            // is the integer key that the rest of the code reads.
            main_com_qs.SelectedValuePath = "Key";
            main_com_qs.DisplayMemberPath = "Value";
            main_com_qs.SelectedValue = int.Parse(qis);

            //开奖码数部分
            main_com_ma.ItemsSource = Conf.main_com4;
            main_com_ma.SelectedValuePath = "Key";
            main_com_ma.DisplayMemberPath = "Value";

            // Restores the saved filters before the tree and code combo are set up; it does not
            // touch those two controls.
            intit_select();

            this.PageContext.Content = this.tree_planselect;
            // Only the tag part before the comma is used to select the tree node.
            this.tree_planselect.Tree_select(mainselect.Split(',')[0]);

            //更新开奖码数 所有下拉内容
            SetCombox_mas_v(mainselect.Split(',')[0],true);

            // Must come after SetCombox_mas_v, because that call replaces ItemsSource and resets
            // the index to 0, which would wipe out an earlier selection.
            main_com_ma.SelectedValue = int.Parse(mas);

            plan_tree_selectname = mainselect;

            // A mainselect without a comma leaves the play name blank.
            if (plan_tree_selectname.Split(',').Length > 1)
            {
                wfname_select.Text = plan_tree_selectname.Split(',')[1];
            }

            // ItemsSource="{Binding}" in the XAML resolves to this collection, so add and clear
            // show up in the grid at once.
            gridList.DataContext = datagrid_data;
        }

        /// <summary>
        /// Loads the checkboxes, comparison combos, "已开" combo and number boxes from the
        /// "Plan_Select" section; a missing key reads as an empty string and gets the default
        /// below.
        /// </summary>
        public void intit_select()
        {
            string checkbox_1_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "check_1");
            string checkbox_2_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "check_2");
            string checkbox_3_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "check_3");
            string checkbox_4_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "check_4");
            string checkbox_5_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "check_5");
            string checkbox_6_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "check_6");
            string checkbox_bj_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "check_bj");
            // With no saved value, the accuracy filter starts switched on.
            if (checkbox_2_str == "")
                checkbox_2_str = "1";

            string combox_1_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "combox_1");
            string combox_2_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "combox_2");
            string combox_3_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "combox_3");
            string combox_4_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "combox_4");
            string combox_5_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "combox_5");
            string combox_6_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "combox_6");
            string combox_yk_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "combox_yk");
            // Defaults are combo indexes: 0 picks ">=" and 1 picks "<=" in the XAML order; for
            // combox_yk, 0 is "任意".
            if (combox_1_str == "")
                combox_1_str = "0";
            if (combox_2_str == "")
                combox_2_str = "0";
            if (combox_3_str == "")
                combox_3_str = "1";
            if (combox_4_str == "")
                combox_4_str = "1";
            if (combox_5_str == "")
                combox_5_str = "0";
            if (combox_6_str == "")
                combox_6_str = "1";
            if (combox_yk_str == "")
                combox_yk_str = "0";

            string combox_11_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "Down_1");
            string combox_21_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "Down_2");
            string combox_31_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "Down_3");
            string combox_41_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "Down_4");
            string combox_51_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "Down_5");
            string combox_61_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "Down_6");
            string combox_jg_str = IniFiles.instance_planselect.IniReadvalue("Plan_Select", "Down_jg");

            // Only the exact text "1" checks a box; any other saved value leaves it unchecked.
            checkbox_1.IsChecked = checkbox_1_str == "1" ? true : false;
            checkbox_2.IsChecked = checkbox_2_str == "1" ? true : false;
            checkbox_3.IsChecked = checkbox_3_str == "1" ? true : false;
            checkbox_4.IsChecked = checkbox_4_str == "1" ? true : false;
            checkbox_5.IsChecked = checkbox_5_str == "1" ? true : false;
            checkbox_6.IsChecked = checkbox_6_str == "1" ? true : false;
            checkbox_bj.IsChecked = checkbox_bj_str == "1" ? true : false;
            // int.Parse throws on any saved value that is not numeric.
            combox_1.SelectedIndex = int.Parse(combox_1_str);
            combox_2.SelectedIndex = int.Parse(combox_2_str);
            combox_3.SelectedIndex = int.Parse(combox_3_str);
            combox_4.SelectedIndex = int.Parse(combox_4_str);
            combox_5.SelectedIndex = int.Parse(combox_5_str);
            combox_6.SelectedIndex = int.Parse(combox_6_str);
            combox_yk.SelectedIndex = int.Parse(combox_yk_str);

            // A number box is set only when its key exists; otherwise it keeps its XAML default
            // (0, or 100 for the result limit).
            if (combox_11_str != "") { combox_11_updown.Value = int.Parse(combox_11_str); }
            if (combox_11_str != "") { combox_11_updown.Value = int.Parse(combox_11_str); }
            if (combox_21_str != "") { combox_21_updown.Value = int.Parse(combox_21_str); }
            if (combox_31_str != "") { combox_31_updown.Value = int.Parse(combox_31_str); }
            if (combox_41_str != "") { combox_41_updown.Value = int.Parse(combox_41_str); }
            if (combox_51_str != "") { combox_51_updown.Value = int.Parse(combox_51_str); }
            if (combox_61_str != "") { combox_61_updown.Value = int.Parse(combox_61_str); }
            if (combox_jg_str != "") { combox_jg_updown.Value = int.Parse(combox_jg_str); }
        }


        /// <summary>
        /// Sorts the grid's default collection view on one property; SortKey is a property name of
        /// FaClass, such as "ZunQueLu".
        /// </summary>
        private void Sort_grid(string SortKey, ListSortDirection Direction)
        {
            ICollectionView dataView = CollectionViewSource.GetDefaultView(gridList.ItemsSource);
            if (dataView != null)
            {
                // Clearing first makes the new key the only sort, not a secondary one.
                dataView.SortDescriptions.Clear();
                SortDescription currentPageModeSortDescription0 = new SortDescription(SortKey, Direction);
                dataView.SortDescriptions.Add(currentPageModeSortDescription0);
                dataView.Refresh();
            }
        }

        /// <summary>
        /// Called by the tree with "tag,name"; a name without exactly one comma is ignored and the
        /// current play stays.
        /// </summary>
        public void TreeItemClick(string name)
        {
            string[] aratr = name.Split(',');//分割为中英文
            if (aratr.Length != 2) return;
            // The search does not restart here; the new play takes effect at the next start.
            plan_tree_selectname = name;

            if (plan_tree_selectname.Split(',').Length > 1)
            {
                wfname_select.Text = plan_tree_selectname.Split(',')[1];
            }

            // false lets SetCombox_mas_v also pick a default code value for the new play.
            SetCombox_mas_v(name, false);
        }

        /// <summary>
        /// Shows or hides the code combo for the tag, fills it with the item set that fits the
        /// play, and, unless iscsh is true, selects a default value for that play.
        /// </summary>
        public void SetCombox_mas_v(string treetag, bool iscsh)
        {
            // For play tags outside this list the code combo is hidden, but it is still filled and
            // a value is still picked below.
            if (treetag.IndexOf("Tree_1_") >= 0
                || treetag.IndexOf("Tree_4_") >= 0
                || treetag.IndexOf("Tree_5_") >= 0
                || treetag.IndexOf("Tree_8_") >= 0
                || treetag.IndexOf("Tree_9_") >= 0
                || treetag.IndexOf("Tree_10_") >= 0
                || treetag.IndexOf("Tree_11_") >= 0
                || treetag.IndexOf("Tree_12_") >= 0)
            {
                main_com_ma.Visibility = Visibility.Visible;
            }
            else
            {
                main_com_ma.Visibility = Visibility.Collapsed;
            }

            bool com_li = false;
            // The number after "Tree_12_d_" picks the item set, for example "Tree_12_d_3" gives 3,
            // so main_com4_z2 is used; a tag in another form makes int.Parse throw.
            if (treetag.IndexOf("Tree_12_") >= 0)//排大小单双
            {
                int lx = int.Parse(treetag.Split(',')[0].Replace("Tree_12_d_", ""));
                if (lx == 1 || lx == 3)//大小
                {
                    main_com_ma.ItemsSource = Conf.main_com4_z2;
                    main_com_ma.SelectedValuePath = "Key";
                    main_com_ma.DisplayMemberPath = "Value";
                    main_com_ma.SelectedIndex = 0;
                    com_li = true;
                }
                else
                {
                    main_com_ma.ItemsSource = Conf.main_com4_z3;
                    main_com_ma.SelectedValuePath = "Key";
                    main_com_ma.DisplayMemberPath = "Value";
                    main_com_ma.SelectedIndex = 0;
                    com_li = true;
                }
            }
            // These checks run one after another, not as else-if, so a later match replaces an
            // earlier ItemsSource.
            if (treetag.IndexOf("Tree_8_d_1") >= 0 || treetag.IndexOf("Tree_8_d_3") >= 0)//合球单双
            {
                main_com_ma.ItemsSource = Conf.main_com4_zx3;
                main_com_ma.SelectedValuePath = "Key";
                main_com_ma.DisplayMemberPath = "Value";
                main_com_ma.SelectedIndex = 0;
                com_li = true;
            }
            if (treetag.IndexOf("Tree_8_d_2") >= 0 || treetag.IndexOf("Tree_8_d_4") >= 0)//和球大小
            {
                main_com_ma.ItemsSource = Conf.main_com4_zx2;
                main_com_ma.SelectedValuePath = "Key";
                main_com_ma.DisplayMemberPath = "Value";
                main_com_ma.SelectedIndex = 0;
                com_li = true;
            }
            // com_li records whether any special set was applied; without one the plain main_com4
            // list is used.
            if (treetag.IndexOf("Tree_10_") >= 0)//任选二
            {
                main_com_ma.ItemsSource = Conf.main_com4_all;
                main_com_ma.SelectedValuePath = "Key";
                main_com_ma.DisplayMemberPath = "Value";
                main_com_ma.SelectedIndex = 0;
                com_li = true;
            }

            if (!com_li)//没有匹配到，默认码数
            {
                main_com_ma.ItemsSource = Conf.main_com4;
                main_com_ma.SelectedValuePath = "Key";
                main_com_ma.DisplayMemberPath = "Value";
                main_com_ma.SelectedIndex = 0;
            }

            // iscsh is true only from the constructor, which sets the value from its own argument
            // right after.
            if (!iscsh)//初始化不执行
            {
                // Later checks override earlier ones, so the last matching tag wins; for example
                // "Tree_8_d_2" skips the Tree_4 checks and gets "6".
                string icva = "4";

                if (treetag.IndexOf("Tree_4_d_") >= 0)//拖码
                {
                    icva = "4";
                }

                if (treetag.IndexOf("Tree_4_s_") >= 0)//三字现
                {
                    icva = "1";
                }

                if (treetag.IndexOf("Tree_8_") >= 0)
                {
                    icva = "6";
                }

                if (treetag.IndexOf("Tree_10_") >= 0)//任选二
                {
                    icva = "6";
                }

                // Tree_12 plays use 50 for types 1 and 3 and 500 for all others, keys that must
                // exist in main_com4_z2 or main_com4_z3.
                if (treetag.IndexOf("Tree_12_") >= 0)//大小单双
                {
                    int lx = int.Parse(treetag.Split(',')[0].Replace("Tree_12_d_", ""));
                    if (lx == 1 || lx == 3)//大小
                    {
                        icva = "50";
                    }
                    else
                    {
                        icva = "500";
                    }
                }

                // If the chosen key is not among the items, the combo is left with no selection.
                main_com_ma.SelectedValue = int.Parse(icva);
            }
        }

        /// <summary>
        /// Cancels the running search and stops the alert sound before closing; CancelAsync only
        /// sets a flag, and the worker stops at its next plan.
        /// </summary>
        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            if (bw != null) bw.CancelAsync();
            player.Close();
            this.Close();
        }

        /// <summary>
        /// 开始搜索计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void start_suosuo_Click(object sender, RoutedEventArgs e)
        {
            // Resets the match count so the result limit applies to this search only.
            jgint = 0;
            // For example, "zjqsxs_all" = 30 gives 29, and 0 stays 0; a missing or non-numeric
            // value makes int.Parse throw.
            main_xsqs = int.Parse(IniFiles.instance.IniReadvalue("Plan_SET", "zjqsxs_all"));
            main_xsqs = main_xsqs - 1 < 0 ? 0 : main_xsqs - 1;//显示期数减一

            // Arms the one-time alert for this search and saves the checkbox state.
            if (checkbox_bj.IsChecked == true)
            {
                checkbox_bj_bo = true;
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_bj", "1");
            }
            else
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_bj", "0");
                checkbox_bj_bo = false;
            }

            // Operator and threshold are saved whether or not the filter is on, so they come back
            // on the next open.
            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "combox_1", combox_1.SelectedIndex + "");
            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "Down_1", combox_11_updown.Value + "");
            if (checkbox_1.IsChecked == true)
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_1", "1");
                checkbox_1_bo = true;
                // The operator text is ">=" or "<=", compared with ">=" in bw_ProgressChanged.
                combox_1_str = ((ComboBoxItem)combox_1.SelectedItem).Content.ToString();
                combox_11_str = combox_11_updown.Value + "";

                // Column 3 in the XAML order is "当前连对"; it turns red while its filter is on.
                DataGridTextColumn dcc = gridList.Columns[3] as DataGridTextColumn;
                if (dcc != null)
                {
                    dcc.Foreground = Brushes.Red;
                }
            }
            else
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_1", "0");
                checkbox_1_bo = false;
                combox_1_str = "";
                combox_11_str = "";

                DataGridTextColumn dcc = gridList.Columns[3] as DataGridTextColumn;
                if (dcc != null)
                {
                    dcc.Foreground = Brushes.Black;
                }
            }

            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "combox_2", combox_2.SelectedIndex + "");
            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "Down_2", combox_21_updown.Value + "");
            if (checkbox_2.IsChecked == true)
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_2", "1");
                checkbox_2_bo = true;
                combox_2_str = ((ComboBoxItem)combox_2.SelectedItem).Content.ToString();
                combox_21_str = combox_21_updown.Value + "";

                // The accuracy column gets its colour from each row's ZunQueLucolor, not from the
                // column.
                ZunQueLucolor = "#ff0000";
            }
            else
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_2", "0");
                checkbox_2_bo = false;
                combox_2_str = "";
                combox_21_str = "";
                ZunQueLucolor = "#000000";
            }

            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "combox_3", combox_3.SelectedIndex + "");
            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "Down_3", combox_31_updown.Value + "");
            if (checkbox_3.IsChecked == true)
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_3", "1");
                checkbox_3_bo = true;
                combox_3_str = ((ComboBoxItem)combox_3.SelectedItem).Content.ToString();
                combox_31_str = combox_31_updown.Value + "";

                // Column 5 is "共错".
                DataGridTextColumn dcc = gridList.Columns[5] as DataGridTextColumn;
                if (dcc != null)
                {
                    dcc.Foreground = Brushes.Red;
                }
            }
            else
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_3", "0");
                checkbox_3_bo = false;
                combox_3_str = "";
                combox_31_str = "";

                DataGridTextColumn dcc = gridList.Columns[5] as DataGridTextColumn;
                if (dcc != null)
                {
                    dcc.Foreground = Brushes.Black;
                }
            }

            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "combox_4", combox_4.SelectedIndex + "");
            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "Down_4", combox_41_updown.Value + "");
            if (checkbox_4.IsChecked == true)
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_4", "1");
                checkbox_4_bo = true;
                combox_4_str = ((ComboBoxItem)combox_4.SelectedItem).Content.ToString();
                combox_41_str = combox_41_updown.Value + "";

                // Column 2 is "当前连错".
                DataGridTextColumn dcc = gridList.Columns[2] as DataGridTextColumn;
                if (dcc != null)
                {
                    dcc.Foreground = Brushes.Red;
                }
            }
            else
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_4", "0");
                checkbox_4_bo = false;
                combox_4_str = "";
                combox_41_str = "";

                DataGridTextColumn dcc = gridList.Columns[2] as DataGridTextColumn;
                if (dcc != null)
                {
                    dcc.Foreground = Brushes.Black;
                }
            }

            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "combox_5", combox_5.SelectedIndex + "");
            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "Down_5", combox_51_updown.Value + "");
            if (checkbox_5.IsChecked == true)
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_5", "1");
                checkbox_5_bo = true;
                combox_5_str = ((ComboBoxItem)combox_5.SelectedItem).Content.ToString();
                combox_51_str = combox_51_updown.Value + "";

                // Column 7 is "最大连对".
                DataGridTextColumn dcc = gridList.Columns[7] as DataGridTextColumn;
                if (dcc != null)
                {
                    dcc.Foreground = Brushes.Red;
                }
            }
            else
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_5", "0");
                checkbox_5_bo = false;
                combox_5_str = "";
                combox_51_str = "";

                DataGridTextColumn dcc = gridList.Columns[7] as DataGridTextColumn;
                if (dcc != null)
                {
                    dcc.Foreground = Brushes.Black;
                }
            }

            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "combox_6", combox_6.SelectedIndex + "");
            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "Down_6", combox_61_updown.Value + "");
            if (checkbox_6.IsChecked == true)
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_6", "1");
                checkbox_6_bo = true;
                combox_6_str = ((ComboBoxItem)combox_6.SelectedItem).Content.ToString();
                combox_61_str = combox_61_updown.Value + "";

                // Column 6 is "最大连错".
                DataGridTextColumn dcc = gridList.Columns[6] as DataGridTextColumn;
                if (dcc != null)
                {
                    dcc.Foreground = Brushes.Red;
                }
            }
            else
            {
                IniFiles.instance_planselect.IniWritevalue("Plan_Select", "check_6", "0");
                checkbox_6_bo = false;
                combox_6_str = "";
                combox_61_str = "";

                DataGridTextColumn dcc = gridList.Columns[6] as DataGridTextColumn;
                if (dcc != null)
                {
                    dcc.Foreground = Brushes.Black;
                }
            }


            // Throws if no item is selected; intit_select always sets an index, so one normally
            // is.
            combox_yk_str = ((ComboBoxItem)combox_yk.SelectedItem).Content.ToString();
            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "combox_yk", combox_yk.SelectedIndex + "");

            // The result limit is kept as text and parsed again in bw_ProgressChanged each time a
            // row passes the filters.
            combox_jg_str = combox_jg_updown.Value + "";
            IniFiles.instance_planselect.IniWritevalue("Plan_Select", "Down_jg", combox_jg_str ?? "");

            // The query uses the period and code chosen at start time; later changes to the combos
            // do not affect the running search.
            demain = new Pk10_YHFAJH();
            demain.Qis = main_com_qs.SelectedValue.ToString();
            demain.Mas = main_com_ma.SelectedValue.ToString();

            demain.Tree_tag = this.plan_tree_selectname.Split(',')[0];

            // For example "name|code label|period label"; the code label is looked up in
            // main_com4_all by the selected key.
            dangqianms = "";
            if (plan_tree_selectname.IndexOf("Tree_1_") >= 0
                || plan_tree_selectname.IndexOf("Tree_4_") >= 0
                || plan_tree_selectname.IndexOf("Tree_5_") >= 0
                || plan_tree_selectname.IndexOf("Tree_8_") >= 0
                || plan_tree_selectname.IndexOf("Tree_9_") >= 0
                || plan_tree_selectname.IndexOf("Tree_10_") >= 0
                || plan_tree_selectname.IndexOf("Tree_11_") >= 0)
            {
                dangqianms = plan_tree_selectname.Split(',')[1] + "|" + Conf.main_com4_all[int.Parse(main_com_ma.SelectedValue.ToString())] + "|" + Conf.main_com3_all_nozdy()[int.Parse(main_com_qs.SelectedValue.ToString())];
            }
            else
            {
                dangqianms = plan_tree_selectname.Split(',')[1] + "|" + Conf.main_com3_all_nozdy()[int.Parse(main_com_qs.SelectedValue.ToString())];
            }

            // Tree_12 plays replace the label above with the code label from their own set,
            // because the keys 50 and 500 belong to those sets.
            if (plan_tree_selectname.IndexOf("Tree_12_") >= 0)
            {
                int lx = int.Parse(plan_tree_selectname.Split(',')[0].Replace("Tree_12_d_", ""));
                if (lx == 1 || lx == 3)//大小
                {
                    dangqianms = plan_tree_selectname.Split(',')[1] + "|" + Conf.main_com4_z2[int.Parse(main_com_ma.SelectedValue.ToString())] + "|" + Conf.main_com3_all_nozdy()[int.Parse(main_com_qs.SelectedValue.ToString())];
                }
                else
                {
                    dangqianms = plan_tree_selectname.Split(',')[1] + "|" + Conf.main_com4_z3[int.Parse(main_com_ma.SelectedValue.ToString())] + "|" + Conf.main_com3_all_nozdy()[int.Parse(main_com_qs.SelectedValue.ToString())];
                }
            }

            // Start stays disabled until comtron runs, so only one worker from this window runs at
            // a time.
            start_suosuo.IsEnabled = false;
            stop_suosuo.IsEnabled = true;
            datagrid_data.Clear();
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(comtron);
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            // RunWorkerAsync calls bw_DoWork on a pool thread; ReportProgress sends each result
            // back to bw_ProgressChanged on the UI thread.
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread when the worker ends, after a stop, close or result-limit
        /// cancellation; it stops the sound and switches the buttons back.
        /// </summary>
        private void comtron(object sender, RunWorkerCompletedEventArgs e)
        {
            player.Close();
            start_suosuo.IsEnabled = true;
            stop_suosuo.IsEnabled = false;
        }

        /// <summary>
        /// Receives one computed plan per report, updates the status text with its figures, then
        /// adds it to the grid only if it passes every enabled filter and the result limit.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The lock is released in finally, so the early returns of rejected rows do not leave
            // it held.
            if (mutex.WaitOne())
            {
                try
                {
                    // Counted before filtering, so the search count includes rejected plans.
                    soucs++;

                    FaClass data = e.UserState as FaClass;
                    if (datagrid_data == null) return;

                    int sjys = 0;
                    if (timenum != null)
                    {
                        TimeSpan ts = timenum.GetResult();
                        // Only minutes, seconds and milliseconds are used; for example 1 min 2 s
                        // 345 ms gives 62345.
                        sjys = (ts.Minutes * 60) * 1000 + (ts.Seconds * 1000) + ts.Milliseconds;
                    }
                    // Setting Text to empty removes the inlines of the previous report before the
                    // new ones are added.
                    textblock_suoming.Text = "";
                    textblock_suoming.Inlines.Add(new Run("总用时")
                    {
                    });
                    textblock_suoming.Inlines.Add(new Run(sjys + "")
                    {
                        Foreground = soubocolor
                    });
                    textblock_suoming.Inlines.Add(new Run("ms,第")
                    {
                    });
                    textblock_suoming.Inlines.Add(new Run(soucs + "")
                    {
                        Foreground = soubocolor
                    });
                    textblock_suoming.Inlines.Add(new Run("次次搜索,当前(" + dangqianms + "): ")
                    {
                    });

                    textblock_suoming.Inlines.Add(new Run("" + data.GongShi + "\r\n")
                    {
                        Foreground = soubocolor
                    });

                    textblock_suoming.Inlines.Add(new Run("共")
                    {
                    });
                    textblock_suoming.Inlines.Add(new Run((data.GongDui + data.GongCuo) + "")
                    {
                        Foreground = Brushes.Red
                    });
                    textblock_suoming.Inlines.Add(new Run("计划,错误")
                    {
                    });
                    textblock_suoming.Inlines.Add(new Run("" + data.GongCuo)
                    {
                        Foreground = Brushes.Red
                    });
                    textblock_suoming.Inlines.Add(new Run("; 正确率")
                    {
                    });
                    textblock_suoming.Inlines.Add(new Run("" + data.ZunQueLu)
                    {
                        Foreground = Brushes.Red
                    });
                    textblock_suoming.Inlines.Add(new Run("%,当前连对")
                    {
                    });
                    textblock_suoming.Inlines.Add(new Run("" + data.XianDui)
                    {
                        Foreground = Brushes.Red
                    });
                    textblock_suoming.Inlines.Add(new Run(",当前连错")
                    {
                    });
                    textblock_suoming.Inlines.Add(new Run("" + data.XianCuo)
                    {
                        Foreground = Brushes.Red
                    });

                    textblock_suoming.Inlines.Add(new Run(",最大连对")
                    {
                    });
                    textblock_suoming.Inlines.Add(new Run("" + data.DaDui)
                    {
                        Foreground = Brushes.Red
                    });
                    textblock_suoming.Inlines.Add(new Run(",最大连错")
                    {
                    });
                    textblock_suoming.Inlines.Add(new Run("" + data.DaCuo)
                    {
                        Foreground = Brushes.Red
                    });

                    // Each enabled filter can reject the row with return; the status text above
                    // has already been updated for it.
                    if (combox_yk_str != "任意")
                    {
                        if (combox_yk_str == "大于9")
                        {
                            if (data.YiKai <= 9)
                                return;
                        }
                        else
                        {
                            if (data.YiKai != int.Parse(combox_yk_str))
                                return;
                        }
                    }

                    if (checkbox_1_bo)
                    {
                        // ">=" rejects values below the threshold; any other operator text is
                        // treated as "<=" and rejects values above it.
                        if (combox_1_str == ">=")
                        {
                            if (data.XianDui < int.Parse(combox_11_str))
                                return;
                        }
                        else
                        {
                            if (data.XianDui > int.Parse(combox_11_str))
                                return;
                        }
                    }
                    if (checkbox_2_bo)
                    {
                        if (combox_2_str == ">=")
                        {
                            if (data.ZunQueLu < int.Parse(combox_21_str))
                                return;
                        }
                        else
                        {
                            if (data.ZunQueLu > int.Parse(combox_21_str))
                                return;
                        }
                    }
                    if (checkbox_3_bo)
                    {
                        if (combox_3_str == ">=")
                        {
                            if (data.GongCuo < int.Parse(combox_31_str))
                                return;
                        }
                        else
                        {
                            if (data.GongCuo > int.Parse(combox_31_str))
                                return;
                        }
                    }
                    if (checkbox_4_bo)
                    {
                        if (combox_4_str == ">=")
                        {
                            if (data.XianCuo < int.Parse(combox_41_str))
                                return;
                        }
                        else
                        {
                            if (data.XianCuo > int.Parse(combox_41_str))
                                return;
                        }
                    }
                    if (checkbox_5_bo)
                    {
                        if (combox_5_str == ">=")
                        {
                            if (data.DaDui < int.Parse(combox_51_str))
                                return;
                        }
                        else
                        {
                            if (data.DaDui > int.Parse(combox_51_str))
                                return;
                        }
                    }
                    if (checkbox_6_bo)
                    {
                        if (combox_6_str == ">=")
                        {
                            if (data.DaCuo < int.Parse(combox_61_str))
                                return;
                        }
                        else
                        {
                            if (data.DaCuo > int.Parse(combox_61_str))
                                return;
                        }
                    }

                    // Only rows that pass every filter are counted; with a limit of 100, the 101st
                    // match cancels the worker and is not added.
                    jgint++;
                    if (jgint > int.Parse(combox_jg_str))
                    {
                        if (bw != null) bw.CancelAsync();
                        return;
                    }


                    // Copies the colour chosen at start time into the row for the accuracy column.
                    data.ZunQueLucolor = ZunQueLucolor;
                    int id = e.ProgressPercentage;//进度
                    // ProgressPercentage carries the worker's running plan count, so only plans
                    // reported while that count is below 10000 are added.
                    if (id < 10000)
                    {
                        datagrid_data.Add(data);
                    }

                    // Plays the sound for the first added row only, then disarms until the next
                    // start.
                    if (checkbox_bj_bo)
                    {
                        // The sound file is taken from the process's current directory, not from
                        // the executable's folder.
                        player.Open(new Uri(System.Environment.CurrentDirectory + "/Skin/Csh/1.wav"));
                        player.Volume = 1.0f;
                        player.Play();
                        checkbox_bj_bo = false;
                    }
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread: it loads the plans once, then computes and reports each one
        /// until cancellation is requested.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The plan list is loaded once per search; later passes reuse the same list.
            List<FaClass> faclass = pk10DB.Getpkdd_Fa("1");
            timenum = new TimeNum();
            soucs = 0;
            int pianyi = 0;

            bool biao = false;
            // Passes over the whole list again and again; the only exit is a cancellation request
            // from stop, close or the result limit. With no saved plans there is nothing to pass
            // over, and the worker ends at once.
            while (!biao && faclass.Count > 0)
            {
                foreach (FaClass fa in faclass)
                {
                    if (((BackgroundWorker)sender).CancellationPending)
                    {
                        e.Cancel = true;
                        biao = true;
                        break;
                    }

                    // The shared demain object is changed for each plan before the calculation, so
                    // plans are computed one at a time.
                    demain.Zxfa_id = fa.FaBh + "";
                    demain.Dq_fa = "1";
                    FaClass data = ProcessZh.Get_ZXfan_Dan(demain, fa, main_xsqs, MainWindow.Replay_Jh);
                    // pianyi keeps growing across passes and is sent as the progress value, which
                    // the UI compares with 10000.
                    bw.ReportProgress(pianyi, data);
                    // The 2 ms pause between plans limits how quickly reports reach the UI thread.
                    System.Threading.Thread.Sleep(2);
                    pianyi++;
                }
            }

            // comtron ignores the result; only the completion itself is used.
            e.Result = "";
        }



        /// <summary>
        /// Sets the cancel flag and stops the sound; the buttons switch back only when comtron runs
        /// after the worker ends.
        /// </summary>
        private void stop_suosuo_Click(object sender, RoutedEventArgs e)
        {
            if (bw != null) bw.CancelAsync();
            player.Close();
        }

        /// <summary>
        /// The worker keeps running after a clear, so new matches are still added, and jgint is not
        /// reset.
        /// </summary>
        private void clear_sousuo_Click(object sender, RoutedEventArgs e)
        {
            datagrid_data.Clear();
        }

        /// <summary>
        /// Reads gridList.SelectedItem, not the button's own row data; with no selected FaClass no
        /// event is raised.
        /// </summary>
        private void FButton_Click_datagrid_select(object sender, RoutedEventArgs e)
        {
            FaClass fc = gridList.SelectedItem as FaClass;

            string qis = main_com_qs.SelectedValue.ToString();
            string mas = main_com_ma.SelectedValue.ToString();
            if (fc != null)
            {
                if (PlanSelectvent != null)
                {
                    // The last two arguments are always "1" and "".
                    this.PlanSelectvent(plan_tree_selectname, qis, mas, fc.FaBh + "", "1", "");
                }
            }
        }

        /// <summary>
        /// Replaces the grid's own sort so the default collection view is sorted by the column's
        /// SortMemberPath.
        /// </summary>
        private void Sort_grid(object sender, DataGridSortingEventArgs e)
        {
            e.Handled = true; // This overrides the built in sort from the Grid
            string computername = e.Column.SortMemberPath;
            // Any state but Ascending, including an unsorted column, gives Ascending; a second
            // click gives Descending.
            ListSortDirection direction = (e.Column.SortDirection != ListSortDirection.Ascending) ? ListSortDirection.Ascending : ListSortDirection.Descending;
            Sort_grid(computername, direction);

            // The arrow is set after sorting so the next click sees this direction and flips it.
            e.Column.SortDirection = direction;
        }

        /// <summary>
        /// Sorts by accuracy, highest first, before any rows arrive; the view keeps that order as
        /// rows are added.
        /// </summary>
        private void Pkwindow_Loaded(object sender, RoutedEventArgs e)
        {
            Sort_grid("ZunQueLu", ListSortDirection.Descending);
            // Display index 1 is the "正确率" column; marking it Descending makes the first click on
            // it sort ascending.
            gridList.ColumnFromDisplayIndex(1).SortDirection = ListSortDirection.Descending;
        }

        /// <summary>
        /// Raises the same event as the row button, but only for a double-click that lands inside a
        /// data row.
        /// </summary>
        private void gridList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Nothing is selected, so there is no plan to return.
            if (gridList.SelectedIndex == -1)
            {
                return;
            }

            var dg = sender as DataGrid;
            System.Windows.Point hitPoint = e.GetPosition(dg);
            var hitTestResult = dg.InputHitTest(hitPoint);
            var parent = hitTestResult as DependencyObject;
            // Walks up the visual tree from the clicked element; reaching the root without a
            // DataGridRow means the click was on a header or an empty area.
            while (parent != null)
            {
                if (parent is DataGridRow)
                {
                    break;
                }
                parent = VisualTreeHelper.GetParent(parent);
            }

            // Double-clicks outside a row are ignored even when a row is selected.
            if (parent != null)
            {
                FaClass fc = gridList.SelectedItem as FaClass;

                string qis = main_com_qs.SelectedValue.ToString();
                string mas = main_com_ma.SelectedValue.ToString();
                if (fc != null)
                {
                    if (PlanSelectvent != null)
                    {
                        this.PlanSelectvent(plan_tree_selectname, qis, mas, fc.FaBh + "", "1", "");
                    }
                }
            }
        }

    }
}
