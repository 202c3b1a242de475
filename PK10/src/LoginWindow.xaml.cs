using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Xml;

namespace PK10
{
    /// <summary>
    /// Checks the user against pk10_user and opens MainWindow with uinfo filled. An expired
    /// account (purchase_datetime + purchase_length days, -1 unlimited) is refused. The last user
    /// name is kept in LoginForm.xml.
    /// </summary>
    public partial class LoginWindow : Window
    {
        private readonly string formFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\LoginForm.xml";

        public LoginWindow()
        {
            InitializeComponent();
            if (File.Exists(formFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(formFile);
                usernameTextBox.Text = doc.DocumentElement.GetAttribute("Username");
            }
            if (usernameTextBox.Text == "") usernameTextBox.Focus(); else passwordBox.Focus();
        }

        private void loginButton_Click(object sender, RoutedEventArgs e)
        {
            string name = usernameTextBox.Text.Trim();
            if (name == "" || passwordBox.Password == "")
            {
                Notice.Show(this, "请输入用户名和密码！");
                return;
            }
            DataSet ds = PK10Db.GetDataSet("select * from `pk10`.`pk10_user` where username = @p0", "pk10_user", name);
            if (ds == null)
            {
                Notice.Show(this, "无法连接服务器！");
                return;
            }
            DataRow row = ds.Tables[0].Rows.Cast<DataRow>().FirstOrDefault(r => r["password"].ToString() == passwordBox.Password);
            if (row == null)
            {
                Notice.Show(this, "用户名或密码错误！");
                return;
            }
            UserInfo uinfo = new UserInfo();
            uinfo.uid = Convert.ToInt32(row["uid"]);
            uinfo.username = row["username"].ToString();
            uinfo.level = Convert.ToInt32(row["level"]);
            uinfo.belongto = row["belongto"].ToString();
            uinfo.purchase_datetime = Convert.ToDateTime(row["purchase_datetime"]);
            uinfo.purchase_length = Convert.ToInt32(row["purchase_length"]);
            uinfo.is_forbidden = Convert.ToBoolean(row["is_forbidden"]);
            uinfo.login_ip = LocalAddress();
            if (uinfo.purchase_length != -1 && uinfo.purchase_datetime.AddDays(uinfo.purchase_length) < DateTime.Now)
            {
                Notice.Show(this, "你的账号已经到期，要继续使用请先续费！");
                return;
            }
            SaveForm();

            MainWindow main = new MainWindow();
            main.uinfo = uinfo;
            Application.Current.MainWindow = main;
            main.Show();
            Close();
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SaveForm()
        {
            if (rememberCheckBox.IsChecked != true)
            {
                if (File.Exists(formFile)) File.Delete(formFile);
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(formFile));
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement form = doc.CreateElement("LoginForm");
            form.SetAttribute("Username", usernameTextBox.Text.Trim());
            doc.AppendChild(form);
            doc.Save(formFile);
        }

        private static string LocalAddress()
        {
            IPAddress ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return ip == null ? "127.0.0.1" : ip.ToString();
        }
    }
}
