using System.Windows;

namespace PK10
{
    public partial class AboutusWindow : Window
    {
        public AboutusWindow()
        {
            InitializeComponent();
            versionTextBlock.Text = "版本 " + MainWindow.Version;
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
