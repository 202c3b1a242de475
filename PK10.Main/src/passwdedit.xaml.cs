/*
 * Runs a password-change dialog. The button handler checks the three password boxes in order and
 * stops at the first failure. Then do_Password disables the button and pk10_edit posts the user id
 * with the old and new passwords as DES-encrypted JSON in a single form field. The reply is
 * decrypted and parsed; on a zero state the new password is stored in protected form in the ini
 * file and the window closes. The remember and auto-login boxes are loaded from and saved to the
 * same ini section.
 */
namespace PK10.Main {
    using pk10UI.Controls;
    using PK10.Main.conf;
    using PK10.Main.enty;
    using PK10.Main.Util;
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Net.Http;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    /// <summary>
    /// PasswdEdit.xaml 的交互逻辑
    /// </summary>
    public partial class PasswdEdit : Pkwindow, IComponentConnector {
        public PasswdEdit()
        {
            InitializeComponent();
            initloginset();
        }
        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private Login_Enty login1;
        /// <summary>
        /// 修改密码处理
        /// </summary>
        private void FButton_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in this order, so a mismatch is reported before length: new passwords abc
            // and abc pass the match check and then fail the six-character minimum.
            if (oldpasswd.Password == "" || oldpasswd.Password.Length < 1)
            {
                MessageBoxx.Warning("请输入旧密码", null);
                oldpasswd.Focus();
                return;
            }
            if (newpasswd.Password == "" || newpasswd.Password.Length < 1)
            {
                MessageBoxx.Warning("请输入新密码", null);
                newpasswd.Focus();
                return;
            }
            if (newpasswd1.Password == "" || newpasswd1.Password.Length < 1)
            {
                MessageBoxx.Warning("请再次确认新密码", null);
                newpasswd1.Focus();
                return;
            }
            if (newpasswd.Password != newpasswd1.Password)
            {
                MessageBoxx.Warning("两次新密码不一致", null);
                newpasswd1.Focus();
                return;
            }
            // Six or more characters are required; the old password has no length rule.
            if (newpasswd.Password.Length < 6)
            {
                MessageBoxx.Warning("新密码长度需大于等于6位", null);
                newpasswd.Focus();
                return;
            }
            do_Password();
        }
        public void do_Password()
        {
            // The button stays disabled until reset_button runs on one of pk10_edit's exits.
            edit_button.IsEnabled = false;
            edit_button.Content = "修改中...";
            PostData d1 = new PostData();
            d1.Id = Conf.APP_User_ID;
            d1.Oldpws = oldpasswd.Password;
            d1.Newpws = newpasswd.Password;
            pk10_edit(d1);
        }
        public void reset_button()
        {
            edit_button.IsEnabled = true;
            edit_button.Content = "修改";
        }
        /// <summary>
        /// async void, so do_Password cannot await it and returns once the post starts.
        /// </summary>
        public async void pk10_edit(object da)
        {
            PostData p = da as PostData;
            List<KeyValuePair<string, string>> paramList = new List<KeyValuePair<string, string>>();
            paramList.Add(new KeyValuePair<string, string>("data",EncryptUtils.EncryptDES(JsonHelper.stringify(p), Conf.PK10PS)));
            string sss = await HttpRequestUtil.posturl(Conf.app_updatepasswd_url, paramList);
            string data = sss;
            string datav = "";
            // net_state marks a failed request, which leaves datav empty and shows the network
            // message; an empty decrypted reply is treated the same way.
            if (data != HttpRequestUtil.net_state)
            {
                datav = EncryptUtils.DecryptDES(data, Conf.PK10PS);
            }
            if (datav == "")
            {
                MessageBoxx.Info("未连接到服务器！请检查网络", null);
                reset_button();
                return;
            }
            //解析
            login1 = JsonHelper.parse<Login_Enty>(datav);
            // A null parse result is reported as a parse error and re-enables the button.
            if (login1 == null)
            {
                MessageBoxx.Info("服务器返回解析异常！请检查网络", null);
                reset_button();
                return;
            }
            //判断
            if (login1.State != 0)
            {
                // Any non-zero State is a failure: the server's Msg is shown, the button is
                // re-enabled and the dialog stays open.
                MessageBoxx.Info(login1.Msg, null);
                reset_button();
                return;
            }
            // On success the new password is written under longinset/ids in the form returned by
            // Login.ProtectPassword, before the closing message.
            reset_button();
            //保存到配置
            IniFiles.instance.IniWritevalue("longinset", "ids", Login.ProtectPassword(newpasswd.Password));
            MessageBoxx.Info(login1.Msg, null);
            this.Close();
        }

        private void autologin_check_Click(object sender, RoutedEventArgs e)
        {
            // Ticking auto-login also ticks remember, and unticking remember clears auto-login, so
            // these click handlers never leave auto-login on without remember.
            if (autologin_check.IsChecked == true)
            {
                remember_check.IsChecked = true;
            }
            saveloginset();
        }
        /// <summary>
        /// Both flags are written every time as 1 or 0; an IsChecked of null counts as 0.
        /// </summary>
        public void saveloginset()
        {
            if (remember_check.IsChecked == true)
            {
                IniFiles.instance.IniWritevalue("longinset", "remberpasswd", "1");
            }
            else
            {
                IniFiles.instance.IniWritevalue("longinset", "remberpasswd", "0");
            }
            if (autologin_check.IsChecked == true)
            {
                IniFiles.instance.IniWritevalue("longinset", "autologin", "1");
            }
            else
            {
                IniFiles.instance.IniWritevalue("longinset", "autologin", "0");
            }
        }

        /// <summary>
        /// Boxes are only ticked when the stored value is 1. Setting IsChecked in code raises no
        /// Click, so loading does not write the values back.
        /// </summary>
        public void initloginset()
        {
            if (IniFiles.instance.IniReadvalue("longinset", "remberpasswd") == "1")
            {
                remember_check.IsChecked = true;
            }
            if (IniFiles.instance.IniReadvalue("longinset", "autologin") == "1")
            {
                autologin_check.IsChecked = true;
            }
        }

        private void remember_check_Click(object sender, RoutedEventArgs e)
        {
            if (remember_check.IsChecked != true)
            {
                autologin_check.IsChecked = false;
            }
            saveloginset();
        }
    }
}
