using System.Data;
using System.Windows;

namespace PK10
{
    /// <summary>Changes the user's password in pk10_user after checking the old one.</summary>
    public partial class PwdUpdateWindow : Window
    {
        private readonly MainWindow main;

        public PwdUpdateWindow(MainWindow main)
        {
            InitializeComponent();
            this.main = main;
        }

        private void submitButton_Click(object sender, RoutedEventArgs e)
        {
            if (newPasswordBox.Password == "")
            {
                Notice.Show(this, "新密码不能为空！");
                return;
            }
            if (newPasswordBox.Password != confirmPasswordBox.Password)
            {
                Notice.Show(this, "两次输入的新密码不一致！");
                return;
            }
            DataSet ds = PK10Db.GetDataSet("select password from `pk10`.`pk10_user` where uid = @p0", "pk10_user", main.uinfo.uid);
            if (ds == null)
            {
                Notice.Show(this, "无法连接服务器！");
                return;
            }
            if (ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0]["password"].ToString() != oldPasswordBox.Password)
            {
                Notice.Show(this, "原密码错误！");
                return;
            }
            int result = PK10Db.GetExcute("update `pk10`.`pk10_user` set password = @p0 where uid = @p1", newPasswordBox.Password, main.uinfo.uid);
            Notice.Show(this, result == -2 ? "无法连接服务器！" : result == 1 ? "密码修改成功！" : "密码修改失败！");
            if (result == 1) Close();
        }
    }
}
