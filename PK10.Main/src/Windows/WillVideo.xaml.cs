/*
 * Shows the draw video page (Conf.Video_path, given by the login reply) in a browser control.
 * Closing clears the main window's video field so the menu opens a new one next time.
 */
using pk10UI.Controls;
using PK10.Main.conf;
using PK10.Main.Handlers;
using System.Windows;

namespace PK10.Main.Windows
{
    public partial class WillVideo : Pkwindow
    {
        public MainWindow MaWindow { get; set; }

        public WillVideo()
        {
            InitializeComponent();
            video_browser.MenuHandler = new MenuHandler();
            video_browser.LifeSpanHandler = new LifespanHandler();
            video_browser.Address = Conf.Video_path;
        }

        private void PkButton_min_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            if (MaWindow != null)
            {
                MaWindow.video = null;
            }
            this.Close();
        }
    }
}
