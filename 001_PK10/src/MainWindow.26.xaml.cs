/*
 * Builds the main window's whole control tree in code and wires each control to its event handler
 * in the partial class. InitializeComponent first hooks the window's lifecycle events, then
 * creates the controls section by section: plan menu, cloud plans, composite analysis, hot/cold
 * and omission trees, indicator trees and chart, number filter, self-made plans, chat room, menus
 * and title bar. Small static factories each build one control and attach one handler. The tree
 * builders make groups whose leaves share a section handler. Every field stays null until
 * InitializeComponent has run, so no handler may touch them before then.
 */
using System.Collections.Generic;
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
        /// These panels are created empty here and get no children in this method.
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
        /// <summary>
        /// Keeps the controls that have no field of their own, such as buttons, menu items, the
        /// close and minimize buttons and a text block, so the window still holds a reference to
        /// them and their handlers.
        /// </summary>
        private readonly List<FrameworkElement> layoutElements = new List<FrameworkElement>();

        /// <summary>
        /// Calling this a second time would build fresh controls, attach handlers again and append
        /// duplicates to layoutElements. The qunMenu sub-items are not added to layoutElements;
        /// they are reachable only through qunMenu.Items.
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

            var showdataText = new TextBlock();
            showdataText.MouseEnter += url_MouseEnter;
            showdataText.MouseLeave += url_MouseLeave;
            showdataText.MouseLeftButtonDown += showdata_MouseLeftButtonDown;
            layoutElements.Add(showdataText);

            // 计划菜单
            jihuaTreeItems = CreateTreeGroups(TreeViewItem_MouseLeftButtonUp, 20, 10, 10, 10, 8, 8, 8, 16, 3, 16, 16, 5, 12, 10, 20, 10, 10, 8, 16, 3);
            layoutElements.Add(CreateButton(gsSearchButton_Click));

            qqsend_checkBox = CreateToggle(qqsendCheckBox_Checked, null);
            wxsend_checkBox = CreateToggle(wxsendcheckBox_Checked, null);
            softsend_checkBox = CreateToggle(softsendcheckBox_Checked, null);
            set_dropdownButton = CreateDropDown(QFSetButton_Click, QQSetButton_Click, WXSetButton_Click, softSetButton_Click);
            send_dropdownButton = CreateDropDown(QQsendButton_Click, WXsendButton_Click, SoftsendButton_Click);

            jiHuaTabControl = new Wpf.Controls.TabControl();
            jiHuaTabControl.TabItemClosed += jiHuaTabControl_TabRemoved;

            // 云计划
            yunplans_listBox = new ListBox();
            layoutElements.Add(CreateButton(refresh_yun_Button_Click));
            layoutElements.Add(CreateButton(tongjiButton_Click));
            qqyunsend_checkBox = CreateToggle(qqyunsendcheckBox_Checked, null);
            wxyunsend_checkBox = CreateToggle(wxyunsendcheckBox_Checked, null);
            softyunsend_checkBox = CreateToggle(softyunsendcheckBox_Checked, null);
            yunset_dropdownButton = CreateDropDown(QFSetButton_Click, QQSetButton_Click, WXSetButton_Click, softSetButton_Click);
            yunsend_dropdownButton = CreateDropDown(QQyunsendButton_Click, WXyunsendButton_Click, SoftyunsendButton_Click);
            yunplan_textBlock = new RichTextBox();

            // 综合分析
            zhonghefenxiTreeItems = CreateTreeGroups(Zhonghefenxi, 10, 8, 2);
            zhfenxiname_TextBlock = new TextBlock();
            zonghefxnum_comboBox = CreateComboBox(zonghefxnum_comboBox_SelectionChanged);
            layoutElements.Add(CreateButton(exportButton_Click));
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
            layoutElements.Add(CreateButton(saveButton_Click));
            LayoutRoot = new Grid();
            chart = new Visifire.Charts.Chart();
            LayoutRoot.Children.Add(chart);

            // 缩水
            wanfa_comboBox = CreateComboBox(wanfa_comboBox_SelectionChanged);
            searchname_comboBox = CreateComboBox(searchname_comboBox_SelectionChanged);
            var deleteWanfaItem = new ComboBoxItem();
            deleteWanfaItem.MouseDoubleClick += delete_wanfa;
            searchname_comboBox.Items.Add(deleteWanfaItem);
            layoutElements.Add(CreateButton(savesearchButton_Click));
            layoutElements.Add(CreateButton(excutesearchButton_Click));
            clearsearchButton = CreateButton(clearsearchButton_Click);
            layoutElements.Add(CreateButton(dadisearchButton_Click));
            layoutElements.Add(CreateButton(exportsearchButton_Click));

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
            copyButton = CreateButton(copyButton_Click);
            copyPopup = new Popup { Child = copyButton };

            // 自建计划
            selftabitem = new DazzleTabItem();
            selfplans_listBox = new ListBox();
            deleteButton = CreateButton(deleteButton_Click);
            deletePopup = new Popup { Child = deleteButton };
            layoutElements.Add(CreateButton(refresh_self_Button_Click));
            selfplancreateButton = CreateButton(selfplancreate_Button_Click);
            layoutElements.Add(CreateButton(selftongjiButton_Click));
            qqselfsend_CheckBox = CreateToggle(QQselfsend_Checked, null);
            wxselfsend_checkBox = CreateToggle(wxselfsend_Checked, null);
            softselfsend_checkBox = CreateToggle(softselfsend_Checked, null);
            selfset_dropdownButton = CreateDropDown(QFSetButton_Click, QQSetButton_Click, WXSetButton_Click, softSetButton_Click);
            selfsend_dropdownButton = CreateDropDown(QQselfsendButton_Click, WXselfsendButton_Click, SoftselfsendButton_Click);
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
            Pop_Face = new Popup { Child = listboxGif };
            sendMessageButton = CreateButton(sendMessageButton_Click);
            messageText = new RichTextBox();
            messageText.KeyDown += messageText_KeyDown;
            liaotian_Ads = new TextBox();
            member_search_TextBox = new WatermarkTextBox();
            member_search_TextBox.PreviewKeyUp += member_search_TextBox_KeyDown;
            member_search_Button = CreateButton(member_search_Button_Click);
            memberListBox = new ListBox();

            // 菜单
            layoutElements.Add(CreateMenuItem(kaijiangdataMenuItem_Click));
            layoutElements.Add(CreateMenuItem(checkdataMenuItem_Click));
            layoutElements.Add(CreateMenuItem(userinfoMenuItem_Click));
            layoutElements.Add(CreateMenuItem(pwdupdateMenuItem_Click));
            layoutElements.Add(CreateMenuItem(userlogoutMenuItem_Click));
            qunMenu = new MenuItem();
            qunMenu.Items.Add(CreateMenuItem(quninfoMenuItem_Click));
            qunMenu.Items.Add(CreateMenuItem(qunadsMenuItem_Click));
            qunMenu.Items.Add(CreateMenuItem(qunmembersMenuItem_Click));
            layoutElements.Add(CreateMenuItem(setMenuItem_Click));
            layoutElements.Add(CreateMenuItem(resetMenuItem_Click));
            layoutElements.Add(CreateMenuItem(notepadMenuItem_Click));
            layoutElements.Add(CreateMenuItem(caculatorMenuItem_Click));
            layoutElements.Add(CreateMenuItem(websiteMenuItem_Click));
            layoutElements.Add(CreateMenuItem(tutorialMenuItem_Click));
            layoutElements.Add(CreateMenuItem(aboutusMenuItem_Click));

            title = new Label();
            var closeButton = new DazzleButton();
            closeButton.Click += CloseButton_Click;
            layoutElements.Add(closeButton);
            var minimizedButton = new DazzleButton();
            minimizedButton.Click += MinimizedButton_Click;
            layoutElements.Add(minimizedButton);
            Player = new VisualWrapper();
        }

        /// <summary>
        /// Returns a new button with onClick attached to Click; the caller decides whether to keep
        /// it in a field or in layoutElements.
        /// </summary>
        private static Button CreateButton(RoutedEventHandler onClick)
        {
            var button = new Button();
            button.Click += onClick;
            return button;
        }

        /// <summary>
        /// Same pattern as CreateButton, for menu items.
        /// </summary>
        private static MenuItem CreateMenuItem(RoutedEventHandler onClick)
        {
            var item = new MenuItem();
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
        /// Makes one button per handler, in argument order, and stacks them vertically as the
        /// dropdown's content. Passing no handlers gives an empty panel.
        /// </summary>
        private static DropDownButton CreateDropDown(params RoutedEventHandler[] clickHandlers)
        {
            var content = new StackPanel();
            foreach (var handler in clickHandlers)
                content.Children.Add(CreateButton(handler));
            return new DropDownButton { DropDownContent = content };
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
    }
}
