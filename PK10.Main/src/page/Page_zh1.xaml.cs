/*
 * Hosts a menu of analysis sub-pages and the four settings they are loaded with: two whole numbers
 * from spinners and two on/off flags from check boxes. On load, intis reads the settings from the
 * ZZTJ_SET section of the ini file, writing the defaults when none exist. On first display only,
 * it then selects the N1 button and shows its page. Every menu click, Enter key, spin or check-box
 * change copies the spinner values into the fields, persists all four through Writeinits and then
 * calls pub_dowork, so the ini file and the shown page receive the same numbers. Sub-pages are
 * created lazily and cached per tag, and dqpage_n records which one is showing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PK10.Main.enty;
using System.Windows.Media.Effects;
using Visifire.Charts;
using System.Windows.Ink;
using pk10UI.Controls;
using PK10.Main.Util;

namespace PK10.Main.page
{
    /// <summary>
    /// Page_zh1.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh1 : Page
    {

        /// <summary>
        /// Tag of the sub-page currently shown; it stays empty until the first pub_dowork call,
        /// which is how loadedaction tells a first load from a later one.
        /// </summary>
        private string dqpage_n = "";
        /// <summary>
        /// The defaults 0, 100, 1 and 1 for these four fields are what Writeinits stores on a first
        /// run; the two Is_ flags hold 1 when the matching check box is checked and 0 when it is
        /// not.
        /// </summary>
        private int Yanchi_qs = 0;
        private int Tongji_qs = 100;
        private int Is_showkj = 1;
        private int Is_showkjfb = 1;
        /// <summary>
        /// One cached instance per menu tag, created by pub_dowork the first time its tag is shown
        /// or when a reload is forced; N1 maps to zh01, N2 to N9 map to zh12 to zh19, and N21 to
        /// N210 map to zh21 to zh210.
        /// </summary>
        private Page_zh01 zh01;
        private Page_zh12 zh12;
        private Page_zh13 zh13;
        private Page_zh14 zh14;
        private Page_zh15 zh15;
        private Page_zh16 zh16;
        private Page_zh17 zh17;
        private Page_zh18 zh18;
        private Page_zh19 zh19;
        private Page_zh21 zh21;
        private Page_zh22 zh22;
        private Page_zh23 zh23;
        private Page_zh24 zh24;
        private Page_zh25 zh25;
        private Page_zh26 zh26;
        private Page_zh27 zh27;
        private Page_zh28 zh28;
        private Page_zh29 zh29;
        private Page_zh210 zh210;
        /// <summary>
        /// Menu button currently checked; uncheckedbox keeps a single button checked, and do_work
        /// does nothing while this is null.
        /// </summary>
        private pk10UI.Controls.CheeckboxButton checkboxbuttoned;



        public Page_zh1()
        {
            InitializeComponent();
            // Loaded can fire more than once, so intis re-reads the ini file each time the page
            // enters the visual tree.
            this.Loaded += new RoutedEventHandler(loadedaction);

        }
        //读取配置
        private void intis()
        {
            string yanchi = IniFiles.instance.IniReadvalue("ZZTJ_SET", "Yanchi_qs");
            string tongji = IniFiles.instance.IniReadvalue("ZZTJ_SET", "Tongji_qs");
            string isshowkj = IniFiles.instance.IniReadvalue("ZZTJ_SET", "Is_showkj");
            string isshowkjfb = IniFiles.instance.IniReadvalue("ZZTJ_SET", "Is_showkjfb");
            // Only the delay key is tested: an empty or missing value counts as a first run, and
            // the field defaults are written. Otherwise all four keys must hold integers, because
            // int.Parse throws on anything else.
            if (yanchi == null || yanchi == "") {//初次写入参数
                Writeinits();
            } else {//加载参数数据
                Yanchi_qs = int.Parse(yanchi);
                Tongji_qs = int.Parse(tongji);
                Is_showkj = int.Parse(isshowkj);
                Is_showkjfb = int.Parse(isshowkjfb);
            }
            // The spinners show the loaded numbers; for example, a stored Tongji_qs of 100 puts
            // 100 in tj_qs.
            yc_qs.Value = Yanchi_qs;
            tj_qs.Value = Tongji_qs;

            // The Checked handlers are detached while IsChecked is set, so restoring a saved value
            // does not trigger their ini write and page refresh, and they are reattached
            // afterwards. The Unchecked handlers stay attached; on first load they raise nothing,
            // because the boxes start unchecked.
            show_kj.Checked -= show_kj_Checked;
            show_kj.IsChecked =  Is_showkj==1;
            show_kj.Checked += show_kj_Checked;
            show_kjfb.Checked -= show_kjfb_Checked;
            show_kjfb.IsChecked = Is_showkjfb == 1;
            show_kjfb.Checked += show_kjfb_Checked;
        }
        //保存配置
        public void Writeinits()
        {
            // Values are stored as decimal text, for example Tongji_qs 100 becomes "100", which is
            // the form intis parses back.
            IniFiles.instance.IniWritevalue("ZZTJ_SET", "Yanchi_qs", Yanchi_qs + "");
            IniFiles.instance.IniWritevalue("ZZTJ_SET", "Tongji_qs", Tongji_qs + "");
            IniFiles.instance.IniWritevalue("ZZTJ_SET", "Is_showkj", Is_showkj + "");
            IniFiles.instance.IniWritevalue("ZZTJ_SET", "Is_showkjfb", Is_showkjfb + "");
        }
        //初始化信息
        private void loadedaction(object sender, RoutedEventArgs e)
        {
            intis();
            // Only on the first load, with no page shown yet, is N1 selected and displayed; on
            // later loads the previously shown sub-page is left as it is.
            if (dqpage_n == "")
            {
                // The button is checked directly rather than through uncheckedbox, because no
                // other button is checked yet.
                checkboxbuttoned = N1;
                checkboxbuttoned.Setchekbox_Checked(true);
                do_work();
            }
        }



        private void CheeckboxButton_CheckboxButtonItemClick(object sender, RoutedEventArgs e)
        {
        }

        //点击选中菜单触发
        private void CheeckboxButton_CheckboxButtonItemClickContent(object sender, RoutedEventArgs e)
        {
            // e.Source is cast without a check, so this handler expects every sender to be a
            // CheeckboxButton, as all items in the menu panel are.
            pk10UI.Controls.CheeckboxButton ce = (pk10UI.Controls.CheeckboxButton)e.Source;
            uncheckedbox(ce);
            // do_work runs even when the clicked button was already selected, so clicking it again
            // forces a reload of the current page.
            do_work();
        }




        /// <summary>
        /// 菜单栏点击触发功能
        /// </summary>
        public void do_work()
        {
            if (checkboxbuttoned != null)
            {
                // The (int) cast truncates the spinner's double, so 12.7 becomes 12.
                Yanchi_qs = (int)yc_qs.Value;
                Tongji_qs = (int)tj_qs.Value;
                Writeinits();
                // The button's Tag selects the sub-page. Because reload is true, N1 always gets a
                // fresh Page_zh01, while the other tags get a fresh page only when switching to
                // them from another tag.
                pub_dowork(checkboxbuttoned.Tag.ToString(), true);
            }
        }

        /// <summary>
        /// 加载内容分页
        /// </summary>
        /// <param name="pagen">页面权限名</param>
        /// <param name="reload">是否强制刷新</param>
        public void pub_dowork(string pagen, bool reload = false)
        {
            // N1 has no dqpage_n check, so its page is set again as the frame content on every
            // call, not only when switching.
            if (pagen == "N1")
            {
                if (zh01 == null | reload)
                    zh01 = new Page_zh01();
                main_grid_page.Content = zh01;
                zh01.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N2")
            {
                // Frame content is replaced only when switching from another tag. When N2 is
                // already showing, the existing zh12 just gets load_data again with the current
                // settings, even if reload is true.
                if (dqpage_n != pagen)
                {
                    // For example, going N2 to N3 to N2 with reload false creates zh12 and zh13
                    // once, then shows the cached zh12 again.
                    if (zh12 == null | reload)
                        zh12 = new Page_zh12();
                    main_grid_page.Content = zh12;
                }
                // load_data runs on every call, so the shown sub-page always receives the four
                // current settings.
                zh12.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N3")
            {
                if (dqpage_n != pagen)
                {
                    if (zh13 == null | reload)
                        zh13 = new Page_zh13();
                    main_grid_page.Content = zh13;
                }
                zh13.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N4")
            {
                if (dqpage_n != pagen)
                {
                    if (zh14 == null | reload)
                        zh14 = new Page_zh14();
                    main_grid_page.Content = zh14;
                }
                zh14.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N5")
            {
                if (dqpage_n != pagen)
                {
                    if (zh15 == null | reload)
                        zh15 = new Page_zh15();
                    main_grid_page.Content = zh15;
                }
                zh15.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N6")
            {
                if (dqpage_n != pagen)
                {
                    if (zh16 == null | reload)
                        zh16 = new Page_zh16();
                    main_grid_page.Content = zh16;
                }
                zh16.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N7")
            {
                if (dqpage_n != pagen)
                {
                    if (zh17 == null || reload)
                        zh17 = new Page_zh17();
                    main_grid_page.Content = zh17;
                }
                zh17.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);

            }
            if (pagen == "N8")
            {
                if (dqpage_n != pagen)
                {
                    if (zh18 == null || reload)
                        zh18 = new Page_zh18();
                    main_grid_page.Content = zh18;
                }
                zh18.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N9")
            {
                if (dqpage_n != pagen)
                {
                    if (zh19 == null || reload)
                        zh19 = new Page_zh19();
                    main_grid_page.Content = zh19;
                }
                zh19.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N21")
            {
                if (dqpage_n != pagen)
                {
                    if (zh21 == null || reload)
                        zh21 = new Page_zh21();
                    main_grid_page.Content = zh21;
                }
                zh21.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N22")
            {
                if (dqpage_n != pagen)
                {
                    if (zh22 == null || reload)
                        zh22 = new Page_zh22();
                    main_grid_page.Content = zh22;
                }
                zh22.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N23")
            {
                if (dqpage_n != pagen)
                {
                    if (zh23 == null || reload)
                        zh23 = new Page_zh23();
                    main_grid_page.Content = zh23;
                }
                zh23.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N24")
            {
                if (dqpage_n != pagen)
                {
                    if (zh24 == null || reload)
                        zh24 = new Page_zh24();
                    main_grid_page.Content = zh24;
                }
                zh24.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N25")
            {
                if (dqpage_n != pagen)
                {
                    if (zh25 == null || reload)
                        zh25 = new Page_zh25();
                    main_grid_page.Content = zh25;
                }
                zh25.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N26")
            {
                if (dqpage_n != pagen)
                {
                    if (zh26 == null || reload)
                        zh26 = new Page_zh26();
                    main_grid_page.Content = zh26;
                }
                zh26.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N27")
            {
                if (dqpage_n != pagen)
                {
                    if (zh27 == null || reload)
                        zh27 = new Page_zh27();
                    main_grid_page.Content = zh27;
                }
                zh27.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N28")
            {
                if (dqpage_n != pagen)
                {
                    if (zh28 == null || reload)
                        zh28 = new Page_zh28();
                    main_grid_page.Content = zh28;
                }
                zh28.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N29")
            {
                if (dqpage_n != pagen)
                {
                    if (zh29 == null || reload)
                        zh29 = new Page_zh29();
                    main_grid_page.Content = zh29;
                }
                zh29.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            if (pagen == "N210")
            {
                if (dqpage_n != pagen)
                {
                    if (zh210 == null || reload)
                        zh210 = new Page_zh210();
                    main_grid_page.Content = zh210;
                }
                zh210.load_data(Yanchi_qs, Tongji_qs, Is_showkj, Is_showkjfb);
            }
            // This is recorded even when pagen matches no branch; an unknown tag then shows
            // nothing new but becomes the current tag for later refreshes.
            dqpage_n = pagen;
        }

        /// <summary>
        /// 点击菜单栏执行
        /// </summary>
        /// <param name="ce"></param>
        public void uncheckedbox(pk10UI.Controls.CheeckboxButton ce)
        {

            // Clicking the already-checked button returns early, so it stays checked; otherwise
            // the old button is cleared before the new one is checked, keeping a single selection.
            if (checkboxbuttoned != null)
            {
                if (checkboxbuttoned == ce)
                    return;
                checkboxbuttoned.Setchekbox_Checked(false);
            }
            checkboxbuttoned = ce;
            checkboxbuttoned.Setchekbox_Checked(true);
        }

        //显示开奖分布
        private void show_kjfb_Unchecked(object sender, RoutedEventArgs e)
        {
            // Each toggle handler follows the same order as do_work: update the flag, copy the
            // spinner values, persist, then refresh the current page without forcing a new
            // instance.
            Is_showkjfb = 0;
            Yanchi_qs = (int)yc_qs.Value;
            Tongji_qs = (int)tj_qs.Value;
            Writeinits();
            pub_dowork(dqpage_n);
        }
        private void show_kjfb_Checked(object sender, RoutedEventArgs e)
        {
            Is_showkjfb = 1;
            Yanchi_qs = (int)yc_qs.Value;
            Tongji_qs = (int)tj_qs.Value;
            Writeinits();
            pub_dowork(dqpage_n);
        }

        //显示开奖
        private void show_kj_Unchecked(object sender, RoutedEventArgs e)
        {
            Is_showkj = 0;
            Yanchi_qs = (int)yc_qs.Value;
            Tongji_qs = (int)tj_qs.Value;
            Writeinits();
            pub_dowork(dqpage_n);
        }


        private void show_kj_Checked(object sender, RoutedEventArgs e)
        {
            Is_showkj = 1;
            Yanchi_qs = (int)yc_qs.Value;
            Tongji_qs = (int)tj_qs.Value;
            Writeinits();
            pub_dowork(dqpage_n);
        }




        private void tj_qs_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Enter commits a typed value; other keys leave the fields and the ini file
            // untouched until the next commit.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                Yanchi_qs = (int)yc_qs.Value;
                Tongji_qs = (int)tj_qs.Value;
                Writeinits();
                pub_dowork(dqpage_n);
            }
        }

        private void tj_qs_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {

        }

        private void tj_qs_Spinned(object sender, Xceed.Wpf.Toolkit.SpinEventArgs e)
        {
            Xceed.Wpf.Toolkit.SpinDirection dx = e.Direction;
            // Nothing happens while the cstj label is null.
            if (cstj != null)
            {
                // The stored count is one step from the shown value in the spin direction. A shown
                // 100 stores 99 for Decrease and 101 for Increase; the spinner's own Value is not
                // set here.
                if (dx == Xceed.Wpf.Toolkit.SpinDirection.Decrease)
                {
                    Yanchi_qs = (int)yc_qs.Value;
                    Tongji_qs = (int)tj_qs.Value -  1;
                    Writeinits();
                    pub_dowork(dqpage_n);
                }
                else
                {
                    Yanchi_qs = (int)yc_qs.Value;
                    Tongji_qs = (int)tj_qs.Value + 1 ;
                    Writeinits();
                    pub_dowork(dqpage_n);
                }
            }
        }

        private void yc_qs_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Same commit as tj_qs_KeyDown: both spinner values are read together, so Enter in
            // either box stores and applies both.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                Yanchi_qs = (int)yc_qs.Value;
                Tongji_qs = (int)tj_qs.Value;
                Writeinits();
                pub_dowork(dqpage_n);
            }
        }

        private void yc_qs_Spinned(object sender, Xceed.Wpf.Toolkit.SpinEventArgs e)
        {
            Xceed.Wpf.Toolkit.SpinDirection dx = e.Direction;
            if (cstj != null)
            {
                if (dx == Xceed.Wpf.Toolkit.SpinDirection.Decrease)
                {
                    // Same one-step adjustment as tj_qs_Spinned, applied to the delay: a shown 0
                    // stores -1 on Decrease, since this handler applies no lower bound.
                    Yanchi_qs =(int) yc_qs.Value - 1;
                    Tongji_qs = (int)tj_qs.Value;
                    Writeinits();
                    pub_dowork(dqpage_n);
                }
                else {
                    Yanchi_qs = (int)yc_qs.Value + 1;
                    Tongji_qs = (int)tj_qs.Value;
                    Writeinits();
                    pub_dowork(dqpage_n);
                }
            }
        }
    }
}
