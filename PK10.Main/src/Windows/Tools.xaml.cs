/*
 * The tools window: hosts Page_tools (the number filter conditions). Closing clears the main
 * window's tools field so the menu opens a new one next time.
 */
using pk10UI.Controls;
using PK10.Main.page;
using System.Windows;

namespace PK10.Main.Windows
{
    public partial class Tools : Pkwindow
    {
        public MainWindow MaWindow { get; set; }

        public Tools()
        {
            InitializeComponent();
            page_tools.Content = new Page_tools();
        }

        private void PkButton_min_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            if (MaWindow != null)
            {
                MaWindow.tools = null;
            }
            this.Close();
        }
    }
}
