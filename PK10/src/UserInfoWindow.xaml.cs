using System.Collections.Generic;
using System.Windows;

namespace PK10
{
    /// <summary>The logged-in user's account: name, edition, group, purchase and expiry, login address.</summary>
    public partial class UserInfoWindow : Window
    {
        public UserInfoWindow(MainWindow main)
        {
            InitializeComponent();
            UserInfo u = main.uinfo;
            infoItems.ItemsSource = new Dictionary<string, string>
            {
                { "用户名：", u.username },
                { "版本：", u.level == 0 ? "单用户版" : u.level == 2 ? "单机版" : "多用户版" },
                { "所属群：", u.belongto },
                { "购买时间：", u.purchase_datetime.ToString("yyyy-MM-dd HH:mm:ss") },
                { "到期时间：", u.purchase_length == -1 ? "永久" : u.purchase_datetime.AddDays(u.purchase_length).ToString("yyyy-MM-dd HH:mm:ss") },
                { "登录IP：", u.login_ip },
                { "聊天：", u.is_forbidden ? "已禁言" : "正常" },
            };
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
