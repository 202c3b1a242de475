/*
 * Builds the main window's whole control tree in code and wires each control to its event handler
 * in the partial class. InitializeComponent first hooks the window's lifecycle events, then
 * creates the controls section by section: plan menu, cloud plans, composite analysis, hot/cold
 * and omission trees, indicator trees and chart, number filter, self-made plans, chat room, menus
 * and title bar. Small static factories each build one control and attach one handler. The tree
 * builders make groups whose leaves share a section handler. It then names the tree nodes, fills
 * the combo boxes and item templates, and places everything as the window's Content: title bar,
 * menu and latest draw on top, one tab per area on the left. Every field stays null until
 * InitializeComponent has run, so no handler may touch them before then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections.TCP;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Media;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Timers;
using Xceed.Wpf.Toolkit;
using System.Windows.Shapes;
using System.Data.SqlTypes;
using Wpf.Controls;
using DotNet.Utilities;
using System.Windows.Media.TextFormatting;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using WPF.DazzleUI2.Controls;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Application = System.Windows.Application;
using Path = System.IO.Path;
using Label = System.Windows.Controls.Label;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
using ComboBoxItem = System.Windows.Controls.ComboBoxItem;
using ListBox = System.Windows.Controls.ListBox;
using RichTextBox = System.Windows.Controls.RichTextBox;
using TextBox = System.Windows.Controls.TextBox;
using TextBlock = System.Windows.Controls.TextBlock;
using DataGrid = System.Windows.Controls.DataGrid;
using MenuItem = System.Windows.Controls.MenuItem;
using ToolBar = System.Windows.Controls.ToolBar;
using TreeViewItem = System.Windows.Controls.TreeViewItem;
using StackPanel = System.Windows.Controls.StackPanel;
using Grid = System.Windows.Controls.Grid;
using ScrollViewer = System.Windows.Controls.ScrollViewer;
using ToggleButton = System.Windows.Controls.Primitives.ToggleButton;
using Popup = System.Windows.Controls.Primitives.Popup;
using PlacementMode = System.Windows.Controls.Primitives.PlacementMode;
using Binding = System.Windows.Data.Binding;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;
using Colors = System.Windows.Media.Colors;
using Orientation = System.Windows.Controls.Orientation;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using VerticalAlignment = System.Windows.VerticalAlignment;
using TreeView = System.Windows.Controls.TreeView;
using Menu = System.Windows.Controls.Menu;
using TabControl = System.Windows.Controls.TabControl;
using Image = System.Windows.Controls.Image;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        internal Label xinqihao, xinhaoma, xinshijian, searchresultnum, title;
        internal MarqueeControl scrollingTextControl;
        /// <summary>
        /// These send toggles get only a Checked handler, so unchecking them runs no code.
        /// </summary>
        internal ToggleButton qqsend_checkBox, wxsend_checkBox, softsend_checkBox;
        internal ToggleButton qqyunsend_checkBox, wxyunsend_checkBox, softyunsend_checkBox;
        internal ToggleButton qqselfsend_CheckBox, wxselfsend_checkBox, softselfsend_checkBox;
        /// <summary>
        /// Each "set" dropdown holds four buttons and each "send" dropdown holds three, in the
        /// order the handlers are passed to CreateDropDown.
        /// </summary>
        internal DropDownButton set_dropdownButton, send_dropdownButton, yunset_dropdownButton, yunsend_dropdownButton, selfset_dropdownButton, selfsend_dropdownButton;
        internal Wpf.Controls.TabControl jiHuaTabControl;
        internal ListBox yunplans_listBox, searchresultListBox, selfplans_listBox, listboxGif, memberListBox;
        internal RichTextBox yunplan_textBlock, selfplan_textBlock, chatBox, messageText;
        internal TextBlock zhfenxiname_TextBlock;
        internal ComboBox zonghefxnum_comboBox, tongjifxnum_comboBox, fxD_comboBox, fxR_comboBox, fxTheme_comboBox, wanfa_comboBox, searchname_comboBox, fontpicker;
        internal ComboBox n1type, n2type, n3type, n4type, n5type, wxsumtype, sxsumtype, ssxsumtype, exsumtype;
        internal DataGrid yiweizhfx_dataGrid, duoweizhfx_dataGrid, fenweizhfx_dataGrid;
        internal Grid LayoutRoot;
        internal Visifire.Charts.Chart chart;
        internal Button clearsearchButton, copyButton, deleteButton, selfplancreateButton, fontButton, colorButton, sendMessageButton, member_search_Button;
        internal CheckBox danmaCheckBox, tuomaCheckBox, paichuCheckBox, n1CheckBox, n2CheckBox, n3CheckBox, n4CheckBox, n5CheckBox, wxsumCheckBox, sxsumCheckBox, ssxsumCheckBox, exsumCheckBox;
        /// <summary>
        /// Within each row of ten toggles, every toggle shares one checked/unchecked handler pair,
        /// so a handler can tell them apart only through its sender argument.
        /// </summary>
        internal ToggleButton danma1, danma2, danma3, danma4, danma5, danma6, danma7, danma8, danma9, danma10;
        internal ToggleButton touma1, touma2, touma3, touma4, touma5, touma6, touma7, touma8, touma9, touma10;
        internal ToggleButton paichu1, paichu2, paichu3, paichu4, paichu5, paichu6, paichu7, paichu8, paichu9, paichu10;
        internal ToggleButton guanjun1, guanjun2, guanjun3, guanjun4, guanjun5, guanjun6, guanjun7, guanjun8, guanjun9, guanjun10;
        internal ToggleButton yajun1, yajun2, yajun3, yajun4, yajun5, yajun6, yajun7, yajun8, yajun9, yajun10;
        internal ToggleButton jijun1, jijun2, jijun3, jijun4, jijun5, jijun6, jijun7, jijun8, jijun9, jijun10;
        internal ToggleButton disiming1, disiming2, disiming3, disiming4, disiming5, disiming6, disiming7, disiming8, disiming9, disiming10;
        internal ToggleButton diwuming1, diwuming2, diwuming3, diwuming4, diwuming5, diwuming6, diwuming7, diwuming8, diwuming9, diwuming10;
        /// <summary>
        /// One toggle for each suffix from 15 through 40, 26 in all, all sharing the same handler
        /// pair.
        /// </summary>
        internal ToggleButton wxsum15, wxsum16, wxsum17, wxsum18, wxsum19, wxsum20, wxsum21, wxsum22, wxsum23, wxsum24, wxsum25, wxsum26, wxsum27,
            wxsum28, wxsum29, wxsum30, wxsum31, wxsum32, wxsum33, wxsum34, wxsum35, wxsum36, wxsum37, wxsum38, wxsum39, wxsum40;
        internal ToggleButton sxsum10, sxsum11, sxsum12, sxsum13, sxsum14, sxsum15, sxsum16, sxsum17, sxsum18, sxsum19, sxsum20, sxsum21, sxsum22,
            sxsum23, sxsum24, sxsum25, sxsum26, sxsum27, sxsum28, sxsum29, sxsum30, sxsum31, sxsum32, sxsum33, sxsum34;
        internal ToggleButton ssxsum6, ssxsum7, ssxsum8, ssxsum9, ssxsum10, ssxsum11, ssxsum12, ssxsum13, ssxsum14, ssxsum15, ssxsum16,
            ssxsum17, ssxsum18, ssxsum19, ssxsum20, ssxsum21, ssxsum22, ssxsum23, ssxsum24, ssxsum25, ssxsum26, ssxsum27;
        internal ToggleButton exsum3, exsum4, exsum5, exsum6, exsum7, exsum8, exsum9, exsum10, exsum11, exsum12, exsum13, exsum14,
            exsum15, exsum16, exsum17, exsum18, exsum19;
        /// <summary>
        /// Each panel holds one condition row: its check box, its type box and its number toggles.
        /// </summary>
        internal StackPanel guanjun_StackPanel, yajun_StackPanel, jijun_StackPanel, disiming_StackPanel, diwuming_StackPanel;
        internal StackPanel wxsum_StackPanel, sxsum_StackPanel, ssxsum_StackPanel, exsum_StackPanel;
        /// <summary>
        /// The popups wrap copyButton, deleteButton and listboxGif as their only child.
        /// </summary>
        internal Popup copyPopup, deletePopup, Pop_Face;
        internal DazzleTabItem selftabitem, liaotabitem;
        internal ScrollViewer scroller;
        internal ToolBar toolBar;
        internal ColorPicker colorpicker;
        internal ToggleButton Btn_Face;
        internal TextBox liaotian_Ads;
        internal WatermarkTextBox member_search_TextBox;
        internal MenuItem qunMenu;
        internal VisualWrapper Player;

        /// <summary>
        /// Each list holds one top-level group per count passed to CreateTreeGroups, in argument
        /// order.
        /// </summary>
        private List<TreeViewItem> jihuaTreeItems;
        private List<TreeViewItem> zhonghefenxiTreeItems;
        private List<TreeViewItem> lengrefenxiTreeItems;
        private List<TreeViewItem> yiloufenxiTreeItems;
        /// <summary>
        /// Unlike the lists above, these two are single roots that contain their groups as
        /// children.
        /// </summary>
        private TreeViewItem zhibiaotongjingTreeItem;
        private TreeViewItem zhibiaozoushiTreeItem;
        /// <summary>The labels of the buttons in each "set" and each "send" dropdown, in handler order.</summary>
        private static readonly string[] SetLabels = { "群发设置", "QQ设置", "微信设置", "聊天室设置" }, SendLabels = { "QQ发送", "微信发送", "聊天室发送" };

        /// <summary>
        /// Calling this a second time would build fresh controls and attach handlers again.
        /// </summary>
        public void InitializeComponent()
        {
            Loaded += DazzleWindow_Loaded;
            StateChanged += Window_StateChanged;
            ContentRendered += Window_ContentRendered;
            Closed += Window_Closed;

            xinqihao = new Label();
            xinhaoma = new Label();
            xinshijian = new Label();
            scrollingTextControl = new MarqueeControl();

            var showdataText = new TextBlock { Text = "开奖数据", VerticalAlignment = VerticalAlignment.Center };
            showdataText.MouseEnter += url_MouseEnter;
            showdataText.MouseLeave += url_MouseLeave;
            showdataText.MouseLeftButtonDown += showdata_MouseLeftButtonDown;

            // 计划菜单
            jihuaTreeItems = CreateTreeGroups(TreeViewItem_MouseLeftButtonUp, 20, 10, 10, 10, 8, 8, 8, 16, 3, 16, 16, 5, 12, 10, 20, 10, 10, 8, 16, 3);
            var gsSearchButton = CreateButton(gsSearchButton_Click, "公式搜索");

            qqsend_checkBox = CreateToggle(qqsendCheckBox_Checked, null);
            wxsend_checkBox = CreateToggle(wxsendcheckBox_Checked, null);
            softsend_checkBox = CreateToggle(softsendcheckBox_Checked, null);
            set_dropdownButton = CreateDropDown("设置", SetLabels, QFSetButton_Click, QQSetButton_Click, WXSetButton_Click, softSetButton_Click);
            send_dropdownButton = CreateDropDown("发送", SendLabels, QQsendButton_Click, WXsendButton_Click, SoftsendButton_Click);

            jiHuaTabControl = new Wpf.Controls.TabControl();
            jiHuaTabControl.TabItemClosed += jiHuaTabControl_TabRemoved;

            // 云计划
            yunplans_listBox = new ListBox();
            var refreshYunButton = CreateButton(refresh_yun_Button_Click, "刷新");
            var tongjiButton = CreateButton(tongjiButton_Click, "统计");
            qqyunsend_checkBox = CreateToggle(qqyunsendcheckBox_Checked, null);
            wxyunsend_checkBox = CreateToggle(wxyunsendcheckBox_Checked, null);
            softyunsend_checkBox = CreateToggle(softyunsendcheckBox_Checked, null);
            yunset_dropdownButton = CreateDropDown("设置", SetLabels, QFSetButton_Click, QQSetButton_Click, WXSetButton_Click, softSetButton_Click);
            yunsend_dropdownButton = CreateDropDown("发送", SendLabels, QQyunsendButton_Click, WXyunsendButton_Click, SoftyunsendButton_Click);
            yunplan_textBlock = new RichTextBox();

            // 综合分析
            zhonghefenxiTreeItems = CreateTreeGroups(Zhonghefenxi, 10, 8, 2);
            zhfenxiname_TextBlock = new TextBlock();
            zonghefxnum_comboBox = CreateComboBox(zonghefxnum_comboBox_SelectionChanged);
            var exportButton = CreateButton(exportButton_Click, "导出Excel");
            yiweizhfx_dataGrid = new DataGrid();
            duoweizhfx_dataGrid = new DataGrid();
            fenweizhfx_dataGrid = new DataGrid();

            // 冷热、遗漏分析
            lengrefenxiTreeItems = CreateTreeGroups(Lengrefenxi, 10);
            yiloufenxiTreeItems = CreateTreeGroups(Yiloufenxi, 10);

            // 指标统计、指标走势
            zhibiaotongjingTreeItem = CreateTreeRoot(Zhibiaotongjing, 10, 10, 10, 10, 5, 8, 8, 12, 10, 20, 10, 10, 8, 16);
            zhibiaozoushiTreeItem = CreateTreeRoot(Zhibiaozoushi, 10, 10, 10, 10, 5, 8, 8, 12, 10, 20, 10, 10, 8, 16);

            tongjifxnum_comboBox = CreateComboBox(tongjifx_comboBox_SelectionChanged);
            fxD_comboBox = new ComboBox();
            fxR_comboBox = CreateComboBox(tongjifx_comboBox_SelectionChanged);
            fxTheme_comboBox = new ComboBox();
            var saveButton = CreateButton(saveButton_Click, "保存图片");
            LayoutRoot = new Grid();
            chart = new Visifire.Charts.Chart();
            LayoutRoot.Children.Add(chart);

            // 缩水
            wanfa_comboBox = CreateComboBox(wanfa_comboBox_SelectionChanged);
            searchname_comboBox = CreateComboBox(searchname_comboBox_SelectionChanged);
            var deleteWanfaItem = new ComboBoxItem();
            deleteWanfaItem.MouseDoubleClick += delete_wanfa;
            searchname_comboBox.Items.Add(deleteWanfaItem);
            var savesearchButton = CreateButton(savesearchButton_Click, "保存方案");
            var excutesearchButton = CreateButton(excutesearchButton_Click, "缩水");
            clearsearchButton = CreateButton(clearsearchButton_Click, "清空");
            var dadisearchButton = CreateButton(dadisearchButton_Click, "大底");
            var exportsearchButton = CreateButton(exportsearchButton_Click, "导出");

            danmaCheckBox = CreateCheckBox(danmaCheckBox_checked, danmaCheckBox_unchecked);
            danma1 = CreateToggle(danma_checked, danma_unchecked);
            danma2 = CreateToggle(danma_checked, danma_unchecked);
            danma3 = CreateToggle(danma_checked, danma_unchecked);
            danma4 = CreateToggle(danma_checked, danma_unchecked);
            danma5 = CreateToggle(danma_checked, danma_unchecked);
            danma6 = CreateToggle(danma_checked, danma_unchecked);
            danma7 = CreateToggle(danma_checked, danma_unchecked);
            danma8 = CreateToggle(danma_checked, danma_unchecked);
            danma9 = CreateToggle(danma_checked, danma_unchecked);
            danma10 = CreateToggle(danma_checked, danma_unchecked);

            tuomaCheckBox = CreateCheckBox(tuomaCheckBox_checked, tuomaCheckBox_unchecked);
            touma1 = CreateToggle(touma_checked, touma_unchecked);
            touma2 = CreateToggle(touma_checked, touma_unchecked);
            touma3 = CreateToggle(touma_checked, touma_unchecked);
            touma4 = CreateToggle(touma_checked, touma_unchecked);
            touma5 = CreateToggle(touma_checked, touma_unchecked);
            touma6 = CreateToggle(touma_checked, touma_unchecked);
            touma7 = CreateToggle(touma_checked, touma_unchecked);
            touma8 = CreateToggle(touma_checked, touma_unchecked);
            touma9 = CreateToggle(touma_checked, touma_unchecked);
            touma10 = CreateToggle(touma_checked, touma_unchecked);

            paichuCheckBox = CreateCheckBox(paichuCheckBox_checked, paichuCheckBox_unchecked);
            paichu1 = CreateToggle(paichu_checked, paichu_unchecked);
            paichu2 = CreateToggle(paichu_checked, paichu_unchecked);
            paichu3 = CreateToggle(paichu_checked, paichu_unchecked);
            paichu4 = CreateToggle(paichu_checked, paichu_unchecked);
            paichu5 = CreateToggle(paichu_checked, paichu_unchecked);
            paichu6 = CreateToggle(paichu_checked, paichu_unchecked);
            paichu7 = CreateToggle(paichu_checked, paichu_unchecked);
            paichu8 = CreateToggle(paichu_checked, paichu_unchecked);
            paichu9 = CreateToggle(paichu_checked, paichu_unchecked);
            paichu10 = CreateToggle(paichu_checked, paichu_unchecked);

            guanjun_StackPanel = new StackPanel();
            n1CheckBox = CreateCheckBox(n1CheckBox_checked, n1CheckBox_unchecked);
            n1type = CreateComboBox(n1type_SelectionChanged);
            guanjun1 = CreateToggle(guanjun_checked, guanjun_unchecked);
            guanjun2 = CreateToggle(guanjun_checked, guanjun_unchecked);
            guanjun3 = CreateToggle(guanjun_checked, guanjun_unchecked);
            guanjun4 = CreateToggle(guanjun_checked, guanjun_unchecked);
            guanjun5 = CreateToggle(guanjun_checked, guanjun_unchecked);
            guanjun6 = CreateToggle(guanjun_checked, guanjun_unchecked);
            guanjun7 = CreateToggle(guanjun_checked, guanjun_unchecked);
            guanjun8 = CreateToggle(guanjun_checked, guanjun_unchecked);
            guanjun9 = CreateToggle(guanjun_checked, guanjun_unchecked);
            guanjun10 = CreateToggle(guanjun_checked, guanjun_unchecked);

            yajun_StackPanel = new StackPanel();
            n2CheckBox = CreateCheckBox(n2CheckBox_checked, n2CheckBox_unchecked);
            n2type = CreateComboBox(n2type_SelectionChanged);
            yajun1 = CreateToggle(yajun_checked, yajun_unchecked);
            yajun2 = CreateToggle(yajun_checked, yajun_unchecked);
            yajun3 = CreateToggle(yajun_checked, yajun_unchecked);
            yajun4 = CreateToggle(yajun_checked, yajun_unchecked);
            yajun5 = CreateToggle(yajun_checked, yajun_unchecked);
            yajun6 = CreateToggle(yajun_checked, yajun_unchecked);
            yajun7 = CreateToggle(yajun_checked, yajun_unchecked);
            yajun8 = CreateToggle(yajun_checked, yajun_unchecked);
            yajun9 = CreateToggle(yajun_checked, yajun_unchecked);
            yajun10 = CreateToggle(yajun_checked, yajun_unchecked);

            jijun_StackPanel = new StackPanel();
            n3CheckBox = CreateCheckBox(n3CheckBox_checked, n3CheckBox_unchecked);
            n3type = CreateComboBox(n3type_SelectionChanged);
            jijun1 = CreateToggle(jijun_checked, jijun_unchecked);
            jijun2 = CreateToggle(jijun_checked, jijun_unchecked);
            jijun3 = CreateToggle(jijun_checked, jijun_unchecked);
            jijun4 = CreateToggle(jijun_checked, jijun_unchecked);
            jijun5 = CreateToggle(jijun_checked, jijun_unchecked);
            jijun6 = CreateToggle(jijun_checked, jijun_unchecked);
            jijun7 = CreateToggle(jijun_checked, jijun_unchecked);
            jijun8 = CreateToggle(jijun_checked, jijun_unchecked);
            jijun9 = CreateToggle(jijun_checked, jijun_unchecked);
            jijun10 = CreateToggle(jijun_checked, jijun_unchecked);

            disiming_StackPanel = new StackPanel();
            n4CheckBox = CreateCheckBox(n4CheckBox_checked, n4CheckBox_unchecked);
            n4type = CreateComboBox(n4type_SelectionChanged);
            disiming1 = CreateToggle(disiming_checked, disiming_unchecked);
            disiming2 = CreateToggle(disiming_checked, disiming_unchecked);
            disiming3 = CreateToggle(disiming_checked, disiming_unchecked);
            disiming4 = CreateToggle(disiming_checked, disiming_unchecked);
            disiming5 = CreateToggle(disiming_checked, disiming_unchecked);
            disiming6 = CreateToggle(disiming_checked, disiming_unchecked);
            disiming7 = CreateToggle(disiming_checked, disiming_unchecked);
            disiming8 = CreateToggle(disiming_checked, disiming_unchecked);
            disiming9 = CreateToggle(disiming_checked, disiming_unchecked);
            disiming10 = CreateToggle(disiming_checked, disiming_unchecked);

            diwuming_StackPanel = new StackPanel();
            n5CheckBox = CreateCheckBox(n5CheckBox_checked, n5CheckBox_unchecked);
            n5type = CreateComboBox(n5type_SelectionChanged);
            diwuming1 = CreateToggle(diwuming_checked, diwuming_unchecked);
            diwuming2 = CreateToggle(diwuming_checked, diwuming_unchecked);
            diwuming3 = CreateToggle(diwuming_checked, diwuming_unchecked);
            diwuming4 = CreateToggle(diwuming_checked, diwuming_unchecked);
            diwuming5 = CreateToggle(diwuming_checked, diwuming_unchecked);
            diwuming6 = CreateToggle(diwuming_checked, diwuming_unchecked);
            diwuming7 = CreateToggle(diwuming_checked, diwuming_unchecked);
            diwuming8 = CreateToggle(diwuming_checked, diwuming_unchecked);
            diwuming9 = CreateToggle(diwuming_checked, diwuming_unchecked);
            diwuming10 = CreateToggle(diwuming_checked, diwuming_unchecked);

            wxsum_StackPanel = new StackPanel();
            wxsumCheckBox = CreateCheckBox(wxsumCheckBox_Checked, wxsumCheckBox_Unchecked);
            wxsumtype = CreateComboBox(wxsumtype_SelectionChanged);
            wxsum15 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum16 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum17 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum18 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum19 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum20 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum21 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum22 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum23 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum24 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum25 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum26 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum27 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum28 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum29 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum30 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum31 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum32 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum33 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum34 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum35 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum36 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum37 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum38 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum39 = CreateToggle(wxsum_checked, wxsum_unchecked);
            wxsum40 = CreateToggle(wxsum_checked, wxsum_unchecked);

            sxsum_StackPanel = new StackPanel();
            sxsumCheckBox = CreateCheckBox(sxsumCheckBox_Checked, sxsumCheckBox_Unchecked);
            sxsumtype = CreateComboBox(sxsumtype_SelectionChanged);
            sxsum10 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum11 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum12 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum13 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum14 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum15 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum16 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum17 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum18 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum19 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum20 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum21 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum22 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum23 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum24 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum25 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum26 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum27 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum28 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum29 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum30 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum31 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum32 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum33 = CreateToggle(sxsum_checked, sxsum_unchecked);
            sxsum34 = CreateToggle(sxsum_checked, sxsum_unchecked);

            ssxsum_StackPanel = new StackPanel();
            ssxsumCheckBox = CreateCheckBox(ssxsumCheckBox_Checked, ssxsumCheckBox_Unchecked);
            ssxsumtype = CreateComboBox(ssxsumtype_SelectionChanged);
            ssxsum6 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum7 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum8 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum9 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum10 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum11 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum12 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum13 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum14 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum15 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum16 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum17 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum18 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum19 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum20 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum21 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum22 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum23 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum24 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum25 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum26 = CreateToggle(ssxsum_checked, ssxsum_unchecked);
            ssxsum27 = CreateToggle(ssxsum_checked, ssxsum_unchecked);

            exsum_StackPanel = new StackPanel();
            exsumCheckBox = CreateCheckBox(exsumCheckBox_Checked, exsumCheckBox_Unchecked);
            exsumtype = CreateComboBox(exsumtype_SelectionChanged);
            exsum3 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum4 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum5 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum6 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum7 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum8 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum9 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum10 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum11 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum12 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum13 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum14 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum15 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum16 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum17 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum18 = CreateToggle(exsum_checked, exsum_unchecked);
            exsum19 = CreateToggle(exsum_checked, exsum_unchecked);

            searchresultnum = new Label();
            searchresultListBox = new ListBox();
            copyButton = CreateButton(copyButton_Click, "复制全部");
            copyPopup = new Popup { Child = copyButton, Placement = PlacementMode.MousePoint, StaysOpen = false };

            // 自建计划
            selftabitem = new DazzleTabItem();
            selfplans_listBox = new ListBox();
            deleteButton = CreateButton(deleteButton_Click, "删除计划");
            deletePopup = new Popup { Child = deleteButton, Placement = PlacementMode.MousePoint, StaysOpen = false };
            var refreshSelfButton = CreateButton(refresh_self_Button_Click, "刷新");
            selfplancreateButton = CreateButton(selfplancreate_Button_Click, "创建");
            var selftongjiButton = CreateButton(selftongjiButton_Click, "统计");
            qqselfsend_CheckBox = CreateToggle(QQselfsend_Checked, null);
            wxselfsend_checkBox = CreateToggle(wxselfsend_Checked, null);
            softselfsend_checkBox = CreateToggle(softselfsend_Checked, null);
            selfset_dropdownButton = CreateDropDown("设置", SetLabels, QFSetButton_Click, QQSetButton_Click, WXSetButton_Click, softSetButton_Click);
            selfsend_dropdownButton = CreateDropDown("发送", SendLabels, QQselfsendButton_Click, WXselfsendButton_Click, SoftselfsendButton_Click);
            selfplan_textBlock = new RichTextBox();

            // 聊天室
            liaotabitem = new DazzleTabItem();
            chatBox = new RichTextBox();
            scroller = new ScrollViewer { Content = chatBox };
            toolBar = new ToolBar();
            fontButton = new Button();
            fontpicker = new ComboBox();
            colorButton = new Button();
            colorpicker = new ColorPicker();
            Btn_Face = CreateToggle(ToggleBtn_Checked, ToggleBtn_UnChecked);
            listboxGif = new ListBox();
            listboxGif.SelectionChanged += listboxGif_SelectionChanged;
            Pop_Face = new Popup { Child = listboxGif, PlacementTarget = Btn_Face, Placement = PlacementMode.Top };
            sendMessageButton = CreateButton(sendMessageButton_Click, "发送");
            messageText = new RichTextBox();
            messageText.KeyDown += messageText_KeyDown;
            liaotian_Ads = new TextBox();
            member_search_TextBox = new WatermarkTextBox();
            member_search_TextBox.PreviewKeyUp += member_search_TextBox_KeyDown;
            member_search_Button = CreateButton(member_search_Button_Click, "搜索");
            memberListBox = new ListBox();

            // 菜单
            var menu = new Menu();
            menu.Items.Add(CreateMenu("数据", CreateMenuItem(kaijiangdataMenuItem_Click, "开奖数据"), CreateMenuItem(checkdataMenuItem_Click, "全盘数据")));
            menu.Items.Add(CreateMenu("用户", CreateMenuItem(userinfoMenuItem_Click, "用户信息"), CreateMenuItem(pwdupdateMenuItem_Click, "修改密码"),
                CreateMenuItem(userlogoutMenuItem_Click, "退出登录")));
            qunMenu = CreateMenu("群管理", CreateMenuItem(quninfoMenuItem_Click, "群信息"), CreateMenuItem(qunadsMenuItem_Click, "群广告"),
                CreateMenuItem(qunmembersMenuItem_Click, "群成员"));
            menu.Items.Add(qunMenu);
            menu.Items.Add(CreateMenu("设置", CreateMenuItem(setMenuItem_Click, "软件设置"), CreateMenuItem(resetMenuItem_Click, "重置用户设置")));
            menu.Items.Add(CreateMenu("工具", CreateMenuItem(notepadMenuItem_Click, "记事本"), CreateMenuItem(caculatorMenuItem_Click, "计算器")));
            menu.Items.Add(CreateMenu("帮助", CreateMenuItem(websiteMenuItem_Click, "官方网站"), CreateMenuItem(tutorialMenuItem_Click, "使用教程"),
                CreateMenuItem(aboutusMenuItem_Click, "关于我们")));

            title = new Label { Content = "北京PK10 v" + version, FontWeight = FontWeights.Bold };
            var closeButton = new DazzleButton { Content = "×", Width = 30 };
            closeButton.Click += CloseButton_Click;
            var minimizedButton = new DazzleButton { Content = "—", Width = 30 };
            minimizedButton.Click += MinimizedButton_Click;
            Player = new VisualWrapper();

            // 树的节点名即各处理方法按名字分派的计划名和分析名
            string[] ranks = PK10Helper.Ranks, groups = PK10Helper.Groups;
            Func<IEnumerable<string>, string, IEnumerable<string>> suffixed = (names, suffix) => names.Select(n => n + suffix);
            // PK10Helper's table order, with the three 普选 plans moved to the group of three after 不定位
            List<string> plans = PK10Helper.Get_Plan_Names().ToList();
            plans.InsertRange(90, plans.GetRange(216, 3));
            plans.RemoveRange(219, 3);
            SetHeaders(jihuaTreeItems, plans, "定码杀码", "大小", "单双", "质合", "直选", "组选", "单式", "不定位", "普选", "和值", "和尾",
                "龙虎", "形态", "012路", "余数", "振幅", "号车名次", "跨度", "最大最小值", "差值");
            SetHeaders(zhonghefenxiTreeItems, suffixed(ranks.Concat(groups), "综合分析").Concat(new[] { "前五名分位走势图", "后五名分位走势图" }),
                "单位分析", "多位分析", "分位走势");
            SetHeaders(lengrefenxiTreeItems, suffixed(ranks, "冷热分析"), "冷热分析");
            SetHeaders(yiloufenxiTreeItems, suffixed(ranks, "遗漏分析"), "遗漏分析");
            // The indicators in update_tongjifenxi's order, named there with 统计 or 走势 appended
            List<string> indicators = ranks.Concat(new[] { "大小", "单双", "质合" }.SelectMany(s => suffixed(ranks, s))).Concat(suffixed(ranks.Take(5), "龙虎"))
                .Concat(suffixed(groups, "和值")).Concat(suffixed(groups, "和尾"))
                .Concat(new[] { "前二", "前三", "后二", "后三" }.SelectMany(g => new[] { g + "大小", g + "单双", g + "质合" }))
                .Concat(new[] { "012路", "除4余数", "除5余数", "振幅" }.SelectMany(s => suffixed(ranks, s)))
                .Concat(Enumerable.Range(1, 10).Select(i => i.ToString("00") + "号车名次"))
                .Concat(new[] { "跨度", "最大值", "最小值" }.SelectMany(s => suffixed(groups, s))).ToList();
            string[] indicatorGroups = { "号码", "大小", "单双", "质合", "龙虎", "和值", "和尾", "形态", "012路", "余数", "振幅", "号车名次", "跨度", "最大最小值" };
            zhibiaotongjingTreeItem.Header = "指标统计";
            SetHeaders(zhibiaotongjingTreeItem.Items.Cast<TreeViewItem>(), suffixed(indicators, "统计"), indicatorGroups);
            zhibiaozoushiTreeItem.Header = "指标走势";
            SetHeaders(zhibiaozoushiTreeItem.Items.Cast<TreeViewItem>(), suffixed(indicators, "走势"), indicatorGroups);

            // 下拉框: 期数在Tag里, 图形在Tag里 ("Column" 柱状, 其余饼状), 玩法和方案按Content比较
            foreach (ComboBox count in new[] { zonghefxnum_comboBox, tongjifxnum_comboBox })
            {
                foreach (int n in new[] { 30, 50, 100, 200, 500 }) count.Items.Add(new ComboBoxItem { Content = "近" + n + "期", Tag = n.ToString() });
                count.SelectedIndex = 0;
            }
            fxR_comboBox.Items.Add(new ComboBoxItem { Content = "柱状图", Tag = "Column" });
            fxR_comboBox.Items.Add(new ComboBoxItem { Content = "饼状图", Tag = "Pie" });
            fxR_comboBox.SelectedIndex = 0;
            foreach (string wanfa in new[] { "五星缩水", "四星缩水", "三星缩水", "二星缩水" }) wanfa_comboBox.Items.Add(new ComboBoxItem { Content = wanfa });
            wanfa_comboBox.SelectedIndex = 0;
            deleteWanfaItem.Content = "默认方案";
            deleteWanfaItem.Foreground = new SolidColorBrush(Colors.DarkGreen);
            deleteWanfaItem.ToolTip = "鼠标右键双击删除";
            searchname_comboBox.SelectedIndex = 0;

            // 列表: 云/自建计划名是Label (点击处理方法读它的Content), 成员显示头像和名字
            yunplans_listBox.ItemTemplate = NameTemplate(TextBlock_MouseLeftButtonUp, null);
            selfplans_listBox.ItemTemplate = NameTemplate(selfplan_TextBlock_MouseLeftButtonUp, selfplan_TextBlock_MouseRightButtonDown);
            searchresultListBox.MouseRightButtonUp += copyresult;
            listboxGif.DisplayMemberPath = "gifTip";
            listboxGif.MaxHeight = 240;
            var member = new FrameworkElementFactory(typeof(StackPanel));
            member.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            var memberImage = new FrameworkElementFactory(typeof(Image));
            memberImage.SetValue(FrameworkElement.WidthProperty, 20.0);
            memberImage.SetBinding(Image.SourceProperty, new Binding("imageSource"));
            var memberName = new FrameworkElementFactory(typeof(TextBlock));
            memberName.SetBinding(TextBlock.TextProperty, new Binding("memberName"));
            member.AppendChild(memberImage);
            member.AppendChild(memberName);
            memberListBox.ItemTemplate = new DataTemplate { VisualTree = member };

            // 缩水条件: 五星缩水时三星、四星、二星和值隐藏 (同wanfa_comboBox_SelectionChanged)
            var filter = new StackPanel();
            filter.Children.Add(Bar(Text("玩法"), wanfa_comboBox, Text("方案"), searchname_comboBox, savesearchButton, excutesearchButton, clearsearchButton, dadisearchButton, exportsearchButton));
            filter.Children.Add(ConditionRow(new StackPanel(), danmaCheckBox, "胆码", null, 1, danma1, danma2, danma3, danma4, danma5, danma6, danma7, danma8, danma9, danma10));
            filter.Children.Add(ConditionRow(new StackPanel(), tuomaCheckBox, "拖码", null, 1, touma1, touma2, touma3, touma4, touma5, touma6, touma7, touma8, touma9, touma10));
            filter.Children.Add(ConditionRow(new StackPanel(), paichuCheckBox, "排除", null, 1, paichu1, paichu2, paichu3, paichu4, paichu5, paichu6, paichu7, paichu8, paichu9, paichu10));
            filter.Children.Add(ConditionRow(guanjun_StackPanel, n1CheckBox, "冠军", n1type, 1, guanjun1, guanjun2, guanjun3, guanjun4, guanjun5, guanjun6, guanjun7, guanjun8, guanjun9, guanjun10));
            filter.Children.Add(ConditionRow(yajun_StackPanel, n2CheckBox, "亚军", n2type, 1, yajun1, yajun2, yajun3, yajun4, yajun5, yajun6, yajun7, yajun8, yajun9, yajun10));
            filter.Children.Add(ConditionRow(jijun_StackPanel, n3CheckBox, "季军", n3type, 1, jijun1, jijun2, jijun3, jijun4, jijun5, jijun6, jijun7, jijun8, jijun9, jijun10));
            filter.Children.Add(ConditionRow(disiming_StackPanel, n4CheckBox, "第四名", n4type, 1, disiming1, disiming2, disiming3, disiming4, disiming5, disiming6, disiming7, disiming8, disiming9, disiming10));
            filter.Children.Add(ConditionRow(diwuming_StackPanel, n5CheckBox, "第五名", n5type, 1, diwuming1, diwuming2, diwuming3, diwuming4, diwuming5, diwuming6, diwuming7, diwuming8, diwuming9, diwuming10));
            filter.Children.Add(ConditionRow(wxsum_StackPanel, wxsumCheckBox, "五星和值", wxsumtype, 15, wxsum15, wxsum16, wxsum17, wxsum18, wxsum19, wxsum20, wxsum21, wxsum22, wxsum23,
                wxsum24, wxsum25, wxsum26, wxsum27, wxsum28, wxsum29, wxsum30, wxsum31, wxsum32, wxsum33, wxsum34, wxsum35, wxsum36, wxsum37, wxsum38, wxsum39, wxsum40));
            filter.Children.Add(ConditionRow(sxsum_StackPanel, sxsumCheckBox, "四星和值", sxsumtype, 10, sxsum10, sxsum11, sxsum12, sxsum13, sxsum14, sxsum15, sxsum16, sxsum17, sxsum18,
                sxsum19, sxsum20, sxsum21, sxsum22, sxsum23, sxsum24, sxsum25, sxsum26, sxsum27, sxsum28, sxsum29, sxsum30, sxsum31, sxsum32, sxsum33, sxsum34));
            filter.Children.Add(ConditionRow(ssxsum_StackPanel, ssxsumCheckBox, "三星和值", ssxsumtype, 6, ssxsum6, ssxsum7, ssxsum8, ssxsum9, ssxsum10, ssxsum11, ssxsum12, ssxsum13,
                ssxsum14, ssxsum15, ssxsum16, ssxsum17, ssxsum18, ssxsum19, ssxsum20, ssxsum21, ssxsum22, ssxsum23, ssxsum24, ssxsum25, ssxsum26, ssxsum27));
            filter.Children.Add(ConditionRow(exsum_StackPanel, exsumCheckBox, "二星和值", exsumtype, 3, exsum3, exsum4, exsum5, exsum6, exsum7, exsum8, exsum9, exsum10, exsum11,
                exsum12, exsum13, exsum14, exsum15, exsum16, exsum17, exsum18, exsum19));
            foreach (StackPanel hidden in new[] { sxsum_StackPanel, ssxsum_StackPanel, exsum_StackPanel })
            {
                hidden.Visibility = Visibility.Hidden;
                hidden.Height = 0;
            }

            // 布局: 标题栏、菜单、最新开奖, 左边一栏一区
            foreach (RichTextBox box in new[] { yunplan_textBlock, selfplan_textBlock })
            {
                box.IsReadOnly = true;
                box.HorizontalAlignment = HorizontalAlignment.Left;
                box.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            }
            chatBox.IsReadOnly = true;
            yunplans_listBox.Width = selfplans_listBox.Width = 200;
            foreach (DataGrid grid in new[] { yiweizhfx_dataGrid, duoweizhfx_dataGrid, fenweizhfx_dataGrid })
            {
                grid.IsReadOnly = true;
                grid.Visibility = Visibility.Collapsed;
            }
            var analysisGrids = new Grid();
            analysisGrids.Children.Add(yiweizhfx_dataGrid);
            analysisGrids.Children.Add(duoweizhfx_dataGrid);
            analysisGrids.Children.Add(fenweizhfx_dataGrid);
            scrollingTextControl.Width = 500;
            liaotian_Ads.IsReadOnly = true;
            liaotian_Ads.TextWrapping = TextWrapping.Wrap;
            liaotian_Ads.Height = 60;
            messageText.Height = 80;
            member_search_TextBox.Watermark = "搜索成员";
            member_search_TextBox.Width = 120;
            fontButton.Content = "字体";
            colorButton.Content = "颜色";
            fontpicker.Width = 120;
            foreach (var tool in new FrameworkElement[] { fontButton, fontpicker, colorButton, colorpicker, With(Btn_Face, "表情") }) toolBar.Items.Add(tool);
            var memberPanel = Docked(memberListBox, (Dock.Top, Bar(member_search_TextBox, member_search_Button)));
            memberPanel.Width = 200;
            var inputPanel = Docked(messageText, (Dock.Top, toolBar), (Dock.Right, sendMessageButton));

            var areas = new TabControl { TabStripPlacement = Dock.Left };
            areas.Items.Add(Tab(new DazzleTabItem(), "计划菜单", Docked(Docked(jiHuaTabControl, (Dock.Top, Bar(gsSearchButton, With(qqsend_checkBox, "QQ群发"),
                With(wxsend_checkBox, "微信群发"), With(softsend_checkBox, "聊天室群发"), set_dropdownButton, send_dropdownButton))), (Dock.Left, Tree(jihuaTreeItems)))));
            areas.Items.Add(Tab(new DazzleTabItem(), "云计划", Docked(Docked(yunplan_textBlock, (Dock.Top, Bar(With(qqyunsend_checkBox, "QQ群发"), With(wxyunsend_checkBox, "微信群发"),
                With(softyunsend_checkBox, "聊天室群发"), yunset_dropdownButton, yunsend_dropdownButton))), (Dock.Left, Docked(yunplans_listBox, (Dock.Top, Bar(refreshYunButton, tongjiButton)))))));
            areas.Items.Add(Tab(selftabitem, "自建计划", Docked(Docked(selfplan_textBlock, (Dock.Top, Bar(With(qqselfsend_CheckBox, "QQ群发"), With(wxselfsend_checkBox, "微信群发"),
                With(softselfsend_checkBox, "聊天室群发"), selfset_dropdownButton, selfsend_dropdownButton))),
                (Dock.Left, Docked(selfplans_listBox, (Dock.Top, Bar(refreshSelfButton, selfplancreateButton, selftongjiButton)))))));
            areas.Items.Add(Tab(new DazzleTabItem(), "综合分析", Docked(Docked(analysisGrids, (Dock.Top, Bar(zhfenxiname_TextBlock, Text("期数"), zonghefxnum_comboBox, exportButton))),
                (Dock.Left, Tree(zhonghefenxiTreeItems)))));
            areas.Items.Add(Tab(new DazzleTabItem(), "统计分析", Docked(Docked(LayoutRoot, (Dock.Top, Bar(Text("期数"), tongjifxnum_comboBox, Text("图形"), fxR_comboBox, saveButton))),
                (Dock.Left, Tree(lengrefenxiTreeItems.Concat(yiloufenxiTreeItems).Concat(new[] { zhibiaotongjingTreeItem, zhibiaozoushiTreeItem }))))));
            areas.Items.Add(Tab(new DazzleTabItem(), "缩水", Docked(Docked(searchresultListBox, (Dock.Top, searchresultnum)),
                (Dock.Left, new ScrollViewer { Content = filter, Width = 640, VerticalScrollBarVisibility = ScrollBarVisibility.Auto }))));
            areas.Items.Add(Tab(liaotabitem, "聊天室", Docked(scroller, (Dock.Right, memberPanel), (Dock.Top, liaotian_Ads), (Dock.Bottom, inputPanel))));

            Title = "北京PK10";
            Width = 1280;
            Height = 800;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Content = Docked(areas, (Dock.Top, Docked(title, (Dock.Right, Bar(minimizedButton, closeButton)))), (Dock.Top, menu),
                (Dock.Top, Bar(Text("最新期号："), xinqihao, Text("开奖号码："), xinhaoma, Text("开奖时间："), xinshijian, showdataText, scrollingTextControl)),
                (Dock.Bottom, Player));
        }

        /// <summary>
        /// Returns a new button showing content, with onClick attached to Click.
        /// </summary>
        private static Button CreateButton(RoutedEventHandler onClick, object content)
        {
            var button = new Button { Content = content, Margin = new Thickness(2), Padding = new Thickness(6, 1, 6, 1) };
            button.Click += onClick;
            return button;
        }

        /// <summary>
        /// Same pattern as CreateButton, for menu items.
        /// </summary>
        private static MenuItem CreateMenuItem(RoutedEventHandler onClick, object header)
        {
            var item = new MenuItem { Header = header };
            item.Click += onClick;
            return item;
        }

        /// <summary>
        /// Attaches onChecked to Checked and, when one is given, onUnchecked to Unchecked.
        /// </summary>
        private static ToggleButton CreateToggle(RoutedEventHandler onChecked, RoutedEventHandler onUnchecked)
        {
            var button = new ToggleButton();
            button.Checked += onChecked;
            // A null onUnchecked is how the send toggles end up with no Unchecked handler.
            if (onUnchecked != null)
                button.Unchecked += onUnchecked;
            return button;
        }

        /// <summary>
        /// Both handlers are attached with no null check, unlike CreateToggle.
        /// </summary>
        private static CheckBox CreateCheckBox(RoutedEventHandler onChecked, RoutedEventHandler onUnchecked)
        {
            var checkBox = new CheckBox();
            checkBox.Checked += onChecked;
            checkBox.Unchecked += onUnchecked;
            return checkBox;
        }

        private static ComboBox CreateComboBox(SelectionChangedEventHandler onSelectionChanged)
        {
            var comboBox = new ComboBox();
            comboBox.SelectionChanged += onSelectionChanged;
            return comboBox;
        }

        /// <summary>
        /// Makes one button per handler, in argument order and labelled from labels, and stacks
        /// them vertically as the dropdown's content. Passing no handlers gives an empty panel.
        /// </summary>
        private static DropDownButton CreateDropDown(object header, string[] labels, params RoutedEventHandler[] clickHandlers)
        {
            var content = new StackPanel();
            for (int i = 0; i < clickHandlers.Length; i++)
                content.Children.Add(CreateButton(clickHandlers[i], labels[i]));
            return new DropDownButton { Content = header, DropDownContent = content, Margin = new Thickness(2) };
        }

        /// <summary>
        /// The group handles its own MouseLeftButtonUp with TreeViewItem_Expand, while each of its
        /// itemCount leaves gets itemHandler. An itemCount of zero gives a group with no leaves.
        /// </summary>
        private TreeViewItem CreateTreeGroup(MouseButtonEventHandler itemHandler, int itemCount)
        {
            var group = new TreeViewItem();
            group.MouseLeftButtonUp += TreeViewItem_Expand;
            for (int i = 0; i < itemCount; i++)
            {
                var item = new TreeViewItem();
                item.MouseLeftButtonUp += itemHandler;
                group.Items.Add(item);
            }
            return group;
        }

        /// <summary>
        /// Builds one group per count. For example, the plan menu passes 20 counts, so it gets 20
        /// groups: the first has 20 leaves, the second 10, and the last 3.
        /// </summary>
        private List<TreeViewItem> CreateTreeGroups(MouseButtonEventHandler itemHandler, params int[] itemCounts)
        {
            var groups = new List<TreeViewItem>();
            foreach (int count in itemCounts)
                groups.Add(CreateTreeGroup(itemHandler, count));
            return groups;
        }

        /// <summary>
        /// Nests the groups from CreateTreeGroups under one root that also expands on click. The
        /// indicator trees pass 14 counts, so each root holds 14 groups; the first four have 10
        /// leaves each.
        /// </summary>
        private TreeViewItem CreateTreeRoot(MouseButtonEventHandler itemHandler, params int[] itemCounts)
        {
            var root = new TreeViewItem();
            root.MouseLeftButtonUp += TreeViewItem_Expand;
            foreach (var group in CreateTreeGroups(itemHandler, itemCounts))
                root.Items.Add(group);
            return root;
        }

        private static MenuItem CreateMenu(object header, params MenuItem[] items)
        {
            var menu = new MenuItem { Header = header };
            foreach (var item in items)
                menu.Items.Add(item);
            return menu;
        }

        /// <summary>
        /// Names the groups in order from headers and their leaves, group after group, from leaves.
        /// </summary>
        private static void SetHeaders(IEnumerable<TreeViewItem> groups, IEnumerable<string> leaves, params string[] headers)
        {
            IEnumerator<string> names = leaves.GetEnumerator();
            int g = 0;
            foreach (TreeViewItem group in groups)
            {
                group.Header = headers[g++];
                foreach (TreeViewItem leaf in group.Items)
                    leaf.Header = names.MoveNext() ? names.Current : null;
            }
        }

        /// <summary>
        /// An item template showing the item's Name in a Label, which gets the click handlers (a
        /// null onRightDown attaches none).
        /// </summary>
        private static DataTemplate NameTemplate(MouseButtonEventHandler onLeftUp, MouseButtonEventHandler onRightDown)
        {
            var label = new FrameworkElementFactory(typeof(Label));
            label.SetBinding(ContentControl.ContentProperty, new Binding("Name"));
            label.AddHandler(MouseLeftButtonUpEvent, onLeftUp);
            if (onRightDown != null)
                label.AddHandler(MouseRightButtonDownEvent, onRightDown);
            return new DataTemplate { VisualTree = label };
        }

        /// <summary>
        /// Fills row with a condition: its check box (checked, as after clearing), its type box
        /// (定码/杀码, when it has one) and its number toggles, numbered from first on (01..10 for
        /// the numbers, plain for the sums).
        /// </summary>
        private static StackPanel ConditionRow(StackPanel row, CheckBox check, string name, ComboBox type, int first, params ToggleButton[] toggles)
        {
            row.Orientation = Orientation.Horizontal;
            row.Margin = new Thickness(0, 4, 0, 0);
            check.Content = name;
            check.Width = 80;
            check.IsChecked = true;
            row.Children.Add(check);
            if (type != null)
            {
                type.Items.Add(new ComboBoxItem { Content = "定码" });
                type.Items.Add(new ComboBoxItem { Content = "杀码" });
                type.SelectedIndex = 0;
                type.Width = 60;
                row.Children.Add(type);
            }
            var numbers = new WrapPanel { Width = 460 };
            for (int i = 0; i < toggles.Length; i++)
            {
                toggles[i].Content = (first + i).ToString(first == 1 ? "00" : "0");
                toggles[i].Width = 32;
                numbers.Children.Add(toggles[i]);
            }
            row.Children.Add(numbers);
            return row;
        }

        private static StackPanel Bar(params UIElement[] items)
        {
            var bar = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (var item in items)
                bar.Children.Add(item);
            return bar;
        }

        private static Label Text(string text)
        {
            return new Label { Content = text, VerticalAlignment = VerticalAlignment.Center };
        }

        private static T With<T>(T control, object content) where T : ContentControl
        {
            control.Content = content;
            control.Margin = new Thickness(2);
            return control;
        }

        /// <summary>
        /// A DockPanel with each edge element docked on its side, in argument order, and fill
        /// taking the rest.
        /// </summary>
        private static DockPanel Docked(UIElement fill, params (Dock side, UIElement element)[] edges)
        {
            var panel = new DockPanel();
            foreach (var edge in edges)
            {
                DockPanel.SetDock(edge.element, edge.side);
                panel.Children.Add(edge.element);
            }
            panel.Children.Add(fill);
            return panel;
        }

        private static TreeView Tree(IEnumerable<TreeViewItem> items)
        {
            var tree = new TreeView { Width = 200 };
            foreach (var item in items)
                tree.Items.Add(item);
            return tree;
        }

        private static DazzleTabItem Tab(DazzleTabItem tab, string header, UIElement content)
        {
            tab.Header = header;
            tab.Content = content;
            return tab;
        }
    }
}
