using System.Windows;

namespace PK10
{
    /// <summary>The group notice shown above the chat room; only the group owner saves a new one.</summary>
    public partial class QunAdsWindow : Window
    {
        private readonly MainWindow main;

        public QunAdsWindow(MainWindow main)
        {
            InitializeComponent();
            this.main = main;
            adsTextBox.Text = main.liao_ads;
        }

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            if (main.uinfo.username != main.uinfo.belongto)
            {
                Notice.Show(this, "你不是群主，无法修改群公告！");
                return;
            }
            int result = PK10Db.GetExcute("update `pk10`.`qun_info` set qun_Ads = @p0 where qunzhu = @p1", adsTextBox.Text, main.uinfo.belongto);
            if (result == -2 || result == -1)
            {
                Notice.Show(this, result == -2 ? "无法连接服务器！" : "群公告保存失败！");
                return;
            }
            main.liao_ads = adsTextBox.Text;
            main.liaotian_Ads.Text = "聊天公告：\n" + adsTextBox.Text;
            Close();
        }
    }
}
