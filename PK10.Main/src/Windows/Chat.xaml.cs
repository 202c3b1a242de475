/*
 * Hosts four analysis pages in tab frames and provides its own minimise, maximise-restore and
 * close buttons. The constructor starts ini_page_nrfxc_async, which runs ini_page_nrfxc on a
 * worker task and, after awaiting it, creates the pages and places them in the frames. Closing
 * sets the owner's chats field to null through MaWindow when that is set.
 */
using PK10.Main.page;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using pk10UI.Controls;

namespace PK10.Main.Windows
{
    /// <summary>
    /// Chat.xaml 的交互逻辑
    /// </summary>
    public partial class Chat : Pkwindow
    {
        public MainWindow MaWindow
        {
            get { return maWindow; }
            set { maWindow = value; }
        }
        public Chat()
        {
            InitializeComponent();
            ini_page_nrfxc_async();
        }
        public async void ini_page_nrfxc_async()
        {
            // The await resumes on the UI thread that ran the constructor, so the page objects
            // below are created on the thread that owns the frames.
            Task slowTask = Task.Factory.StartNew(() => ini_page_nrfxc());
            await slowTask;

            page_zh1 = new Page_zh1();
            page_zh.Content = page_zh1;
            page_nrfxc = new Page_nrfx();
            page_nrfx.Content = page_nrfxc;
            page_ylx = new Page_ylfx();
            page_ylfx.Content = page_ylx;
            page_zb = new Page_zbfx();
            page_zbfx.Content = page_zb;
        }
        public void ini_page_nrfxc()
        {

        }

        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            if (maWindow != null)
            {
                maWindow.chats = null;
            }
            this.Close();


        }

        private void PkButton_min_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private bool ismaxwindow = false;
        private Rect rcnormal;


        /// <summary>
        /// Maximising saves the current bounds in rcnormal, clears isllow_DragMove, sets gridMargin
        /// and gridThickness to zero, and sizes the window to SystemParameters.WorkArea at the
        /// top-left corner. Restoring puts those bounds and values back, and ismaxwindow records
        /// which state is current.
        /// </summary>
        private void PkButton_resize_Click(object sender, RoutedEventArgs e)
        {
            if (ismaxwindow)
            {
                this.Left = rcnormal.Left;
                this.Top = rcnormal.Top;
                this.Width = rcnormal.Width;
                this.Height = rcnormal.Height;
                ismaxwindow = false;
                isllow_DragMove = true;
                base.gridMargin = new Thickness(10);
                base.gridThickness = new Thickness(1);
            }
            else
            {
                isllow_DragMove = false;
                base.gridMargin = new Thickness(0);
                base.gridThickness = new Thickness(0);
                rcnormal = new Rect(this.Left, this.Top, this.Width, this.Height);
                this.Left = 0;
                this.Top = 0;
                Rect rc = SystemParameters.WorkArea;
                this.Width = rc.Width;
                this.Height = rc.Height;
                ismaxwindow = true;
            }
        }

        private Page_nrfx page_nrfxc;
        private Page_zh1 page_zh1;
        private Page_ylfx page_ylx;
        private Page_zbfx page_zb;
        private MainWindow maWindow;
    }
}
