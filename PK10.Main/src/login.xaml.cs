/*
 * Drives the login window: the constructors restore the saved account, the remember-password and
 * auto-login flags and the protected password from the INI store, and the Loaded handler prepares
 * the local database and plan settings, then starts a login at once if auto-login is checked. A
 * login DES-encrypts the posted credentials with Conf.PK10PS, awaits the HTTP reply, decrypts it
 * and hands it to do_login_end. On success, do_login_end writes the returned draw records to the
 * local database, copies session and display values into static Conf fields, saves the settings
 * and password, prunes the saved Zdy_qs list, and then swaps this window for MainWindow. Every
 * failure path re-enables the login button through reset_login.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using pk10UI;
using pk10UI.Controls;
using PK10.Main.modl;
using PK10.Main.enty;
using PK10.Main.conf;
using PK10.Main.Util;
using PK10.Main.Windows;
using System.Net.Http;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace PK10.Main
{
    /// <summary>
    /// Login.xaml 的交互逻辑
    /// </summary>
    public partial class Login : pk10UI.Controls.Pkwindow
    {
        /// <summary>
        /// Serves as the DataContext; its PopupIsOpen property opens and closes the settings popup.
        /// </summary>
        private PK10.Main.modl.MainModl mainmodl = new PK10.Main.modl.MainModl();
        /// <summary>
        /// Holds the last parsed server reply. writetodb reads it on a worker thread, so it must be
        /// assigned before that task starts.
        /// </summary>
        private PK10.Main.enty.Login_Enty login1;
        /// <summary>
        /// Mirrors the popup state for the xsetting toggle; popupContent_Closed resets it, so the
        /// next click opens the popup instead of trying to close it.
        /// </summary>
        private bool isopen = false;
        public Login()
        {
            InitializeComponent();
            this.DataContext = mainmodl;
            initloginset();
        }
        /// <summary>
        /// Shown in the error panel by MessageBoxx_error after load; an empty string means the
        /// panel stays hidden.
        /// </summary>
        public string error_msg = "";
        public Login(string msg)
        {
            error_msg = msg;
            InitializeComponent();
            this.DataContext = mainmodl;
            initloginset();
        }
        private void popupContent_Closed(object sender, EventArgs e)
        {
            isopen = false;
        }
        private void Button_pop_Click(object sender, RoutedEventArgs e)
        {
            // The action depends on the Tag of the clicked Button, and unknown tags do nothing.
            // The two dialog cases close the popup before showing a modal dialog owned by this
            // window.
            string tag = (e.OriginalSource as Button).Tag.ToString();
            switch (tag)
            {
                case "rjgm":
                    Conf.openother_link("http://www.vendor.example/purchase.htm");
                    break;
                case "lxwm":
                    Conf.openother_link("http://a.vendor.example/about.php");
                    break;
                case "about":
                    this.mainmodl.PopupIsOpen = false;
                    About about = new About();
                    about.Owner = this;
                    about.ShowDialog();
                    break;
                case "jcxbb":
                    this.mainmodl.PopupIsOpen = false;
                    // Mode 1 with no version data; do_login_end uses mode 2 with a VersionEnty.
                    CheckUpdate chbs = new CheckUpdate(1, null);
                    chbs.Owner = this;
                    chbs.ShowDialog();
                    break;
                default:
                    break;
            }
        }

        private void xsetting_Click(object sender, RoutedEventArgs e)
        {
            if (isopen)
            {
                this.mainmodl.PopupIsOpen = false;
                isopen = false;
            }
            else
            {
                this.mainmodl.PopupIsOpen = true;
                isopen = true;
            }


        }

        /// <summary>
        /// Minimizing only changes the window state; the process keeps running.
        /// </summary>
        private void PkButton_min_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }
        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            // Ends the whole process after closing, even if other windows are open.
            Process.GetCurrentProcess().Kill();
        }

        private void FButton_Click(object sender, RoutedEventArgs e)
        {
            // The account is checked before the password, so only one warning shows per click;
            // do_login runs only when both fields are non-empty.
            if (username.Text == "" || username.Text.Length < 1)
            {
                MessageBoxx.Warning("请输入账号");
                username.Focus();
            }
            else if (passwod_login.Password == "" || passwod_login.Password.Length < 1)
            {
                MessageBoxx.Warning("请输入密码");
                passwod_login.Focus();
            }
            else
            {
                do_login();
            }


        }
        public void do_login()
        {
            // The button stays disabled until reset_login runs on a failure path or the window
            // closes, so a second login cannot start while one is in flight.
            login_button.IsEnabled = false;
            login_button.Content = "登陆中...";
            // The account ID is saved before the server answers, so it is remembered even when the
            // login fails.
            PK10.Main.Util.IniFiles.instance.IniWritevalue("longinset", "id", username.Text);
            PostData pk10login = new PostData();
            pk10login.Id = username.Text;
            pk10login.Psw = passwod_login.Password;
            pk10login.Versioncode = Conf.Versioncode;
            // pk10_login is async void, so do_login returns before the reply arrives.
            pk10_login(pk10login);
        }

        private void autologin_check_Click(object sender, RoutedEventArgs e)
        {
            // Checking auto-login also checks remember, and remember_check_Click clears auto-login
            // when remember is cleared, so auto-login always implies remember.
            if (autologin_check.IsChecked == true)
            {
                autologin_check.IsChecked = true;
                remember_check.IsChecked = true;
            }
            else
            {
                autologin_check.IsChecked = false;
            }
        }

        private async void pk10_login(object da)
        {
            PK10.Main.enty.PostData posts = da as PK10.Main.enty.PostData;
            List<KeyValuePair<string, string>> paramList = new List<KeyValuePair<string, string>>();
            // The PostData is serialized to JSON, DES-encrypted with Conf.PK10PS and sent as the
            // single form field "data".
            paramList.Add(new KeyValuePair<string, string>("data", EncryptUtils.EncryptDES(JsonHelper.stringify(posts), Conf.PK10PS)));
            string data = await HttpRequestUtil.posturl(Conf.app_loginurl, paramList);
            string datav = "";
            // posturl returns HttpRequestUtil.net_state when the request fails. In that case datav
            // stays "", which do_login_end reports as no connection.
            if (data != HttpRequestUtil.net_state)
            {
                datav = EncryptUtils.DecryptDES(data, Conf.PK10PS);
            }
            do_login_end(datav);
        }
        public void reset_login()
        {
            login_button.IsEnabled = true;
            login_button.Content = "登陆";
        }
        public void writetodb()
        {
            // Does nothing when there is no reply or when Kjjl is null or empty.
            if (login1 != null && login1.Kjjl != null && login1.Kjjl.Count > 0)
            {
                List<Pk10_Enty> pk10list = new List<Pk10_Enty>();
                int ii = 0;
                foreach (cplist cpenty in login1.Kjjl)
                {
                    Pk10_Enty pk10m = new Pk10_Enty();
                    pk10m.Time = cpenty.C_d;
                    pk10m.Zjhm = cpenty.C_r;
                    pk10m.Qh = cpenty.C_t;
                    pk10list.Add(pk10m);
                    // The first record in Kjjl is treated as the newest and sets Conf.Newestqihao
                    // and Conf.NewstZjhm, so the order the server sends decides which issue counts
                    // as latest.
                    if (ii == 0)
                    {
                        Conf.Newestqihao = cpenty.C_t;
                        Conf.NewstZjhm = cpenty.C_r;
                    }
                    ii++;

                }
                // Every mapped record is inserted with one call after the loop.
                PK10.Main.Util.pk10DB.InserIntoPk10_List(pk10list);
            }
        }
        //执行登录的。。。。
        private async void do_login_end(string data)
        {
            // The empty string comes from pk10_login when the request failed.
            if (data == "")
            {

                MessageBoxx.Question("未连接到服务器！请检查网络");
                reset_login();
                return;
            }
            login1 = JsonHelper.parse<Login_Enty>(data);
            if (login1 == null)
            {
                MessageBoxx.Question("服务器返回解析异常！请检查网络");
                reset_login();
                return;
            }
            // A non-zero State is a rejection. If Forceupdate is "1", the server message and
            // download URL go to CheckUpdate in mode 2; otherwise they appear in a plain message
            // box.
            if (login1.State != 0)
            {

                if (login1.Forceupdate != null && login1.Forceupdate == "1")
                {
                    VersionEnty vsly = new VersionEnty();
                    vsly.Msg = login1.Msg;
                    vsly.Url = login1.Downurl;
                    CheckUpdate cbsup = new CheckUpdate(2, vsly);
                    cbsup.Owner = this;
                    cbsup.ShowDialog();
                    reset_login();
                    return;
                }
                MessageBoxx.Question(login1.Msg);
                reset_login();
                return;
            }
            else
            {
                // writetodb runs on the thread pool. Awaiting it puts the Conf writes and the
                // window switch back on the UI thread, after the insert has finished.
                await Task.Factory.StartNew(() => writetodb());
                saveloginset();
                PK10.Main.conf.Conf.APP_Session = login1.Sessionkey;
                PK10.Main.conf.Conf.APP_tyear = login1.Tyear;
                PK10.Main.conf.Conf.APP_end_date = login1.End_date;
                PK10.Main.conf.Conf.APP_User_ID = username.Text;
                PK10.Main.conf.Conf.APP_Noftin_head = login1.Loginmsghead;
                PK10.Main.conf.Conf.APP_Noftin_content = login1.Loginmsgcontent;
                PK10.Main.conf.Conf.Video_path = login1.New_video_path;
                PK10.Main.conf.Conf.APP_QQ_Clickx = login1.Qqclickx;
                PK10.Main.conf.Conf.APP_QQ_Clicky = login1.Qqclicky;
                PK10.Main.conf.Conf.APP_WX_Clickx = login1.Wxclickx;
                PK10.Main.conf.Conf.APP_WX_Clicky = login1.Wxclicky;

                PK10.Main.conf.Conf.APP_Wx_close = login1.Wx_close;
                PK10.Main.conf.Conf.APP_Qq_close = login1.Qq_close;

                PK10.Main.conf.Conf.APP_Yuninfo = login1.Yuninfo;
                // The password is stored DPAPI-protected after every successful login, whatever
                // the remember flag says; initloginset reads it back only when remberpasswd is
                // "1".
                PK10.Main.Util.IniFiles.instance.IniWritevalue("longinset", "ids", ProtectPassword(passwod_login.Password));

                //更换账号时，保存自选账的功能， 判断账号是否存在，不存在则移除
                string Zdy_qs = PK10.Main.Util.IniFiles.instance.IniReadvalue("Qs_zdy", "Zdy_qs");
                string zdy_qs_new = "";
                // Rebuilds the comma list, keeping only entries that ZdyQs_Isexit confirms and
                // skipping empty pieces. For example, "a,,b," where only b exists becomes "b,".
                if (Zdy_qs != "")
                {
                    string[] zdyqs_arry = Zdy_qs.Split(',');
                    foreach (string zdy in zdyqs_arry)
                    {
                        if (zdy == "")
                        {
                            continue;
                        }
                        bool isexit = PK10.Main.Util.pk10DB.ZdyQs_Isexit(zdy);

                        if (isexit)
                        {
                            zdy_qs_new += zdy + ",";
                        }

                    }
                    // The list is rewritten only when the stored value was non-empty.
                    PK10.Main.Util.IniFiles.instance.IniWritevalue("Qs_zdy", "Zdy_qs", zdy_qs_new);
                }
                // MainWindow is shown before this window closes.
                MainWindow main = new MainWindow();
                main.Show();
                this.Close();
            }
        }
        public void initloginset()
        {
            // A stored "1" means checked, anything else unchecked; the password is restored only
            // under the remember flag.
            if (PK10.Main.Util.IniFiles.instance.IniReadvalue("longinset", "remberpasswd") == "1")
            {
                remember_check.IsChecked = true;
                string ids = PK10.Main.Util.IniFiles.instance.IniReadvalue("longinset", "ids");
                if (ids != "")
                {
                    passwod_login.Password = UnprotectPassword(ids);
                    passwod_login.Focus();
                }
            }
            if (PK10.Main.Util.IniFiles.instance.IniReadvalue("longinset", "autologin") == "1")
            {

                autologin_check.IsChecked = true;
            }
            // Focus goes to the password field when a saved account exists, otherwise to the
            // account field.
            string id = PK10.Main.Util.IniFiles.instance.IniReadvalue("longinset", "id");
            if (id != "")
            {
                username.Text = id;
                passwod_login.Focus();
            }
            else
            {
                username.Focus();
            }


        }
        /// <summary>
        /// Uses DPAPI in CurrentUser scope with no extra entropy, so only the same Windows user can
        /// unprotect the value. The result is Base64 so it fits in the INI text.
        /// </summary>
        internal static string ProtectPassword(string password)
        {
            byte[] plain = Encoding.UTF8.GetBytes(password);
            byte[] cipher = ProtectedData.Protect(plain, null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(cipher);
        }
        private static string UnprotectPassword(string stored)
        {
            // If the stored text is not valid Base64 or not DPAPI data for this user, it is
            // decoded as plain Base64 text through EncryptUtils.Base64ToString.
            try
            {
                byte[] plain = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(plain);
            }
            catch (CryptographicException)
            {
                return EncryptUtils.Base64ToString(stored);
            }
            catch (FormatException)
            {
                return EncryptUtils.Base64ToString(stored);
            }
        }
        //1 代表选中 0代表不选
        public void saveloginset()
        {
            // An unchecked or null IsChecked is saved as "0".
            if (remember_check.IsChecked == true)
            {
                PK10.Main.Util.IniFiles.instance.IniWritevalue("longinset", "remberpasswd", "1");
            }
            else
            {
                PK10.Main.Util.IniFiles.instance.IniWritevalue("longinset", "remberpasswd", "0");
            }
            if (autologin_check.IsChecked == true)
            {
                PK10.Main.Util.IniFiles.instance.IniWritevalue("longinset", "autologin", "1");
            }
            else
            {
                PK10.Main.Util.IniFiles.instance.IniWritevalue("longinset", "autologin", "0");
            }
        }

        private async void Pkwindow_Loaded(object sender, RoutedEventArgs e)
        {

            // When Is_Csh reports the database is not initialized, Csh_Db runs on a worker thread
            // while the busy indicator shows.
            if (!pk10DB.Is_Csh())
            {
                busyind.IsBusy = true;
                Task slowTask = Task.Factory.StartNew(() => PK10.Main.Util.pk10DB.Csh_Db());
                await slowTask;
                busyind.IsBusy = false;

            }
            //新增彩种的时候需要初始化
            var boln = IniFiles.instance.Isexitkeys("Plan_SET", "gs_ls_kj");
            var diif = IniFiles.instance.IniReadvalue("Plan_SET", "willopentime");
            // Copies the gs_ls_kj default from instance_csh's Plan_Geshi section into Plan_SET
            // only when willopentime is set and gs_ls_kj is missing, so existing values are never
            // overwritten.
            if (diif != "" && !boln)
            {
                IniFiles.instance.IniWritevalue("Plan_SET", "gs_ls_kj", IniFiles.instance_csh.IniReadvalue("Plan_Geshi", "gs_ls_kj"));
            }
            TjfxUtil.data_z2_z3_csh(2);
            TjfxUtil.data_z2_z3_csh(3);
            PK10.Main.Util.pk10DB.Csh_Tree_add();
            // MessageBoxx_error is async void and is not awaited.
            MessageBoxx_error();
            // Auto-login starts only after every initialization step above has finished.
            if (autologin_check.IsChecked == true)
            {
                do_login();
            }
        }
        public async void MessageBoxx_error()
        {
            // Yields once, so the error panel is filled in after the current Loaded handler has
            // run on.
            await Task.Delay(1);
            if (error_msg != "")
            {
                error_msg_label.Content = error_msg;
                error_msg_stackpanl.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void remember_check_Click(object sender, RoutedEventArgs e)
        {
            // Clearing remember also clears auto-login, which keeps the rule that auto-login
            // implies remember.
            if (remember_check.IsChecked != true)
            {
                autologin_check.IsChecked = false;
            }
        }

    }
}
