/*
 * Hosts four tabbed pages that set up delivery channels and cloud upload, creating each page only
 * the first time its tab is shown and refreshing it on later visits. Pages get this window as
 * ParentWindow and reach the main window through it, using get_main_recidbox and main_do_upyun.
 * MaWindow is an optional back-reference: every use checks it for null, and closing clears the
 * main window's sendSet field so it no longer points to a closed window.
 */
using pk10UI.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using PK10.Main.Util;
using PK10.Main.page;
using PK10.Main;

namespace PK10.Main.Windows
{
    /// <summary>
    /// sendset.xaml 的交互逻辑
    /// </summary>
    public partial class SendSet : Pkwindow
    {
        /// <summary>
        /// Each page starts as null and is built on the first visit to its tab, then kept for the
        /// life of the window.
        /// </summary>
        PageSend_Qq pageqq;
        PageSend_Wx pagewx;
        PageSend_Is pageis;
        Page_yun pageyun;
        MainWindow maWindow;
        public MainWindow MaWindow
        {
            get
            {
                return maWindow;
            }
            set
            {
                maWindow = value;
            }
        }

        public string get_main_recidbox()
        {
            // Returns an empty string when no main window has been attached.
            string txt = "";
            if (maWindow != null)
            {
                txt = maWindow.get_main_recidbox();
            }
            return txt;
        }
        public void main_do_upyun()
        {
            if (maWindow != null)
            {
                maWindow.do_Upyun();
            }
        }

        public SendSet()
        {
           
            InitializeComponent();
        }


        /// <summary>
        /// 转到TAB另一页
        /// </summary>
        private void Center_Tab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event and also bubbles up from selectors inside the
            // pages, so only events raised by a TabControl are handled.
            if (e.Source.GetType() == typeof(System.Windows.Controls.TabControl))
            {
                // A negative index means nothing is selected, so there is no page to show.
                if (((System.Windows.Controls.TabControl)e.Source).SelectedIndex < 0) return;
                if (Center_Tab.SelectedIndex == 0)
                {
                    // Example: the first visit to tab 0 creates PageSend_Qq and places it in
                    // page_main_qq; each later visit only calls IniListbox to reload its list.
                    if (pageqq != null)
                    {
                        pageqq.IniListbox();
                    }
                    else
                    {
                        pageqq = new PageSend_Qq();
                        page_main_qq.Content = pageqq;
                        pageqq.ParentWindow = this;
                    }
                }
                if (Center_Tab.SelectedIndex == 1)
                {
                    if (pagewx != null)
                    {
                        pagewx.IniListbox();
                    }
                    else
                    {
                        pagewx = new PageSend_Wx();
                        page_main_wx.Content = pagewx;
                        pagewx.ParentWindow = this;
                    }
                }
                if (Center_Tab.SelectedIndex == 2)
                {
                    if (pageis != null)
                    {
                        pageis.IniListbox();
                    }
                    else
                    {
                        pageis = new PageSend_Is();
                        page_main_is.Content = pageis;
                        pageis.ParentWindow = this;
                    }
                }
                if (Center_Tab.SelectedIndex == 3)
                {
                    if (pageyun != null)
                    {
                        // The cloud page has its own refresh method, init, in place of IniListbox.
                        pageyun.init();
                    }
                    else
                    {
                        pageyun = new Page_yun();
                        page_main_yu.Content = pageyun;
                        pageyun.ParentWindow = this;
                    }
                }
            }

        }





        private void PkButton_min_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }

        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            if (maWindow != null)
            {
                // Clearing sendSet before closing leaves the main window without a reference to
                // this window once it is closed.
                this.maWindow.sendSet = null;
            }
            this.Close();
        }
        //关闭函数
        public void SetnSendClose()
        {
           
            if (maWindow != null)
            {
                this.maWindow.sendSet = null;
            }
            base.Close();
        }


    }




}
