using System.Windows;

namespace PK10
{
    /// <summary>Tells the user that a newer version than this one is out.</summary>
    public partial class UpdateWindow : Window
    {
        public UpdateWindow(string newversion)
        {
            InitializeComponent();
            messageTextBlock.Text = "发现新版本 " + newversion + "（当前版本 " + MainWindow.Version + "），请到官方网站下载更新。";
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
