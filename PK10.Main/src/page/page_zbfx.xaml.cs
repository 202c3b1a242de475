/*
 * Hosts two sub-pages, N1 (Page_SmNew) and N2 (Page_CL), chosen through a group of CheeckboxButton
 * items, and passes both a delay count and a sample count. The counts are kept in fields, in the
 * yc_qs and tj_qs spinners and in the ZBFX_SET INI section. Each handler copies the spinner values
 * into the fields, saves them with Writeinits and calls pub_dowork to show the current sub-page
 * and run its load_data. On Loaded, intis restores or seeds the INI values, then N1 is selected
 * and loaded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PK10.Main.Util;

namespace PK10.Main.page
{
    /// <summary>
    /// page_zbfx.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zbfx : Page
    {
        /// <summary>
        /// The item that is checked now; do_work passes its Tag to pub_dowork as the page name.
        /// </summary>
        private pk10UI.Controls.CheeckboxButton checkboxbuttoned;
        private Page_SmNew page_smnew;
        private Page_CL page_cl;
        /// <summary>
        /// Stays empty until the first pub_dowork call; loadedaction relies on this to pick N1 only
        /// once.
        /// </summary>
        private string dqpage_n = "";//当前页面选择N标识
        private int Yanchi_qs = 0;//计划延迟出现期数
        /// <summary>
        /// These defaults are what Writeinits stores when ZBFX_SET has no Yanchi_qs value yet.
        /// </summary>
        private int Tongji_qs = 100;//统计参考期数

        public Page_zbfx()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(loadedaction);
        }
        private void intis()
        {
            // These locals have the same names as the fields and hide them, so the fields are
            // reached through this.
            string Yanchi_qs=IniFiles.instance.IniReadvalue("ZBFX_SET","Yanchi_qs");
            string Tongji_qs = IniFiles.instance.IniReadvalue("ZBFX_SET", "Tongji_qs");
            // Only Yanchi_qs decides whether to seed. When it exists, Tongji_qs is parsed too, so
            // both keys must hold whole numbers.
            if (Yanchi_qs == null || Yanchi_qs =="")
            {
                Writeinits();
            }
            else
            {
                this.Yanchi_qs = int.Parse(Yanchi_qs);
                this.Tongji_qs = int.Parse(Tongji_qs);
            }
            //赋值给UI
            yc_qs.Value = this.Yanchi_qs;
            tj_qs.Value = this.Tongji_qs;
        }
        private void CheeckboxButton_CheckboxButtonItemClick(object sender, RoutedEventArgs e)
        {

        }

        //写入配置
        public void Writeinits()
        { 
            IniFiles.instance.IniWritevalue("ZBFX_SET", "Yanchi_qs", Yanchi_qs+"");
            IniFiles.instance.IniWritevalue("ZBFX_SET", "Tongji_qs", this.Tongji_qs+"");
        }
        private void loadedaction(object sender, RoutedEventArgs e)
        {
            //初始化设置值
            intis();
            //页面初始化
            if (dqpage_n == "")
            {
                // Runs only while no page has been chosen, so a repeated Loaded event keeps the
                // user's selection.
                checkboxbuttoned = this.N1;
                checkboxbuttoned.Setchekbox_Checked(true);
                do_work();
            }
        }

        public void do_work()
        {
            if (checkboxbuttoned != null)
            {
                // The spinner values replace the fields and are saved before the page loads with
                // reload true, which builds a new sub-page instance.
                Yanchi_qs = (int)yc_qs.Value;
                Tongji_qs = (int)tj_qs.Value;
                Writeinits();
                pub_dowork(checkboxbuttoned.Tag.ToString(),true);
            }
        }

        /// <summary>
        /// 打开指定页面
        /// </summary>
        /// <param name="pagen"></param>
        public void pub_dowork(string pagen,bool reload=false)
        {
            if (dqpage_n != pagen)
            {
                dqpage_n = pagen;
            }
            if (pagen == "N1")
            {
                // The non-short-circuit | gives the same result as || here: a page is built when
                // none exists or reload is true; otherwise the cached one is reused.
                if (page_smnew == null | reload)
                    page_smnew = new Page_SmNew();

                main_grid_page.Content = page_smnew;
                // load_data runs on every call, so a cached page also gets the current counts.
                page_smnew.load_data(Yanchi_qs, Tongji_qs);
            }
            if (pagen == "N2")
            {
                if (page_cl == null | reload)
                    page_cl = new Page_CL();

                main_grid_page.Content = page_cl;
                page_cl.load_data(Yanchi_qs,Tongji_qs);
            }
        }


        /// <summary>
        /// 点击内容都会更换到这里执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheeckboxButton_CheckboxButtonItemClickContent(object sender, RoutedEventArgs e)
        {
            // Clicking the item that is already selected still reaches do_work, which rebuilds
            // that page with reload true.
            pk10UI.Controls.CheeckboxButton ww = (pk10UI.Controls.CheeckboxButton)e.Source;
            uncheckedbox(ww);
            do_work();
        }
        /// <summary>
        /// 点击内部之后执行方法 如果重复点击不生效
        /// </summary>
        /// <param name="ce"></param>
        public void uncheckedbox(pk10UI.Controls.CheeckboxButton ce)
        {
            if (checkboxbuttoned != null)
            {
                // A repeat click returns here, so the item stays checked rather than toggling off.
                if (checkboxbuttoned == ce)
                    return;
                checkboxbuttoned.Setchekbox_Checked(false);
            }
            this.checkboxbuttoned = ce;
            checkboxbuttoned.Setchekbox_Checked(true);
        }
        /// <summary>
        /// 统计期数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tj_qs_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // On Enter, an empty spinner falls back to the field's current value. pub_dowork runs
            // without reload, so the cached page loads again with the new counts.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                Yanchi_qs = (int)(yc_qs.Value ?? Yanchi_qs);
                Tongji_qs = (int)(tj_qs.Value ?? Tongji_qs);
                Writeinits();
                pub_dowork(dqpage_n);
            }
        }
        /// <summary>
        /// 滚轮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tj_qs_Spinned(object sender, Xceed.Wpf.Toolkit.SpinEventArgs e)
        {
            var dr = e.Direction;//获取方向
            // Nothing happens unless cstj is non-null.
            if (cstj != null)
            {
                if (dr == Xceed.Wpf.Toolkit.SpinDirection.Decrease)
                {
                    Yanchi_qs = (int)yc_qs.Value;
                    // The step is applied by hand to the value read from tj_qs: with 100 shown, a
                    // Decrease spin saves and loads 99 and an Increase loads 101.
                    Tongji_qs = (int)tj_qs.Value - 1;
                    Writeinits();
                    pub_dowork(dqpage_n);
                }
                else
                {
                    Yanchi_qs = (int)yc_qs.Value;
                    Tongji_qs = (int)tj_qs.Value + 1;
                    Writeinits();
                    pub_dowork(dqpage_n);
                }
            }
        }

        /// <summary>
        /// 延迟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yc_qs_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // Same Enter handling as tj_qs_KeyDown; either spinner re-reads both values before
                // the reload.
                Yanchi_qs = (int)(yc_qs.Value ?? Yanchi_qs);
                Tongji_qs = (int)(tj_qs.Value ?? Tongji_qs);
                Writeinits();
                pub_dowork(dqpage_n);
            }
        }
        /// <summary>
        /// 滚轮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yc_qs_Spinned(object sender, Xceed.Wpf.Toolkit.SpinEventArgs e)
        {
            var dr = e.Direction;//获取方向
            if (cstj != null)
            {
                if (dr == Xceed.Wpf.Toolkit.SpinDirection.Decrease)
                {
                    // As in tj_qs_Spinned, but the step goes to the delay: with yc_qs showing 3, a
                    // Decrease spin saves and loads 2 while Tongji_qs stays as shown.
                    Yanchi_qs = (int)yc_qs.Value-1;
                    Tongji_qs = (int)tj_qs.Value;
                    Writeinits();
                    pub_dowork(dqpage_n);
                }
                else
                {
                    Yanchi_qs = (int)yc_qs.Value+1;
                    Tongji_qs = (int)tj_qs.Value;
                    Writeinits();
                    pub_dowork(dqpage_n);
                }
            }
        }
    }
}
