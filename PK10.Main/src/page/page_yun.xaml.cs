/*
 * Settings page for the yun link: it shows the saved options, creates a new link code and
 * password, and saves the title, font size and colour. Values start in the shared
 * conf.Conf.APP_Yuninfo object and in the Yun_set INI section, which init copies into the
 * controls. Both server calls build a PostYun, turn it into JSON, DES-encrypt it with PK10PS as
 * the form field data, and post it to app_get_yun_url. The reply is then decrypted and parsed as a
 * Login_Enty, and local state changes only when State is 0. ParentWindow must be set before Cancel
 * or a save with yun_open checked, since both call into it.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PK10.Main.enty;
using PK10.Main.Util;
using PK10.Main.Windows;

namespace PK10.Main.page
{
    /// <summary>
    /// page_yun.xaml 的交互逻辑
    /// </summary>
    public partial class Page_yun : Page
    {
        /// <summary>
        /// Owning window; it is used without a null check by the cancel button and by a save with
        /// yun_open checked.
        /// </summary>
        private SendSet parentWindow;

        public SendSet ParentWindow
        {
            get { return parentWindow; }
            set { parentWindow = value; }
        }


        public Page_yun()
        {
            InitializeComponent();
            yanshe_combox.ItemsSource = SelectList.GetColorList();
            zitidx_combox.ItemsSource = SelectList.GetFontSizeList();
            zitidx_combox.SelectedValuePath = "ID";
            zitidx_combox.DisplayMemberPath = "Name";
            init();
        }
        public void init()
        {
            // Zitidx and Yanshe hold combo-box indexes as strings, because save_yun_set stores
            // SelectedIndex. int.Parse needs both to be whole numbers.
            zitidx_combox.SelectedIndex = int.Parse(conf.Conf.APP_Yuninfo.Zitidx);
            yanshe_combox.SelectedIndex = int.Parse(conf.Conf.APP_Yuninfo.Yanshe);
            y_title.Text = conf.Conf.APP_Yuninfo.Title;
            // Built as base URL, "?", the Su code, three line breaks, then the password label and
            // value; FButton_Click_createurl rebuilds the same layout after a new code is issued.
            jh_wz.Text = conf.Conf.APP_Yun_base_Url + "?" + conf.Conf.APP_Yuninfo.Su + "\r\n\r\n\r\n"+"密码:"+conf.Conf.APP_Yuninfo.Passwd;
            string qqzd = IniFiles.instance.IniReadvalue("Yun_set", "qq_send_yundz");
            string wxzd = IniFiles.instance.IniReadvalue("Yun_set", "wx_send_yundz");
            string isyun = IniFiles.instance.IniReadvalue("Yun_set", "yun_open");
            string is_zd = IniFiles.instance.IniReadvalue("Yun_set", "is_send_yundz");
            string is_dc = IniFiles.instance.IniReadvalue("Yun_set", "is_dc_path");
            string dc_path2 = IniFiles.instance.IniReadvalue("Yun_set", "dc_path");
            // A box is checked only when its INI value is exactly "1"; a missing or empty key
            // clears it.
            if (qqzd == "1")
            {
                qq_check.IsChecked = true;
            }
            else
            {
                qq_check.IsChecked = false;
            }
            if (wxzd == "1")
            {
                wx_check.IsChecked = true;
            }
            else
            {
                wx_check.IsChecked = false;
            }
            if (is_zd == "1")
            {
                is_check.IsChecked = true;
            }
            else
            {
                is_check.IsChecked = false;
            }
            if (isyun == "1")
            {
                yun_open_check.IsChecked = true;
            }
            else
            {
                yun_open_check.IsChecked = false;
            }
            if (is_dc == "1")
            {
                dc_check.IsChecked = true;
            }
            else
            {
                dc_check.IsChecked = false;
            }
            dc_path.Text = dc_path2;
        }

        private void StackPanel_Click(object sender, RoutedEventArgs e)
        {
            // Every button in the panel is routed here and its Tag picks the action; any other tag
            // matches no case and does nothing.
            Button cm = e.Source as Button;
            switch (cm.Tag.ToString())
            {
                case "suregs":
                    // A path is required only when export is on; with dc_check off, an empty path
                    // is saved as it is.
                    if (dc_check.IsChecked == true) { 
                    if (dc_path.Text == "")
                    {
                        MessageBoxx.Info("请选择计划导出路径！");
                        return;
                    }
                    }
                    save_yun_set();
                    break;

                case "cancel":
                    parentWindow.SetnSendClose();
                    break;
            }
        }


        /// <summary>
        /// async void, so the click handler returns before the reply arrives and any message box
        /// appears later.
        /// </summary>
        public async void save_yun_set()
        {
            PostYun py = new PostYun();
            py.Id = conf.Conf.APP_User_ID;
            py.Sessionkey = conf.Conf.APP_Session;
            // Type "2" goes with title, size and colour; the link-creation handler sends "1" with
            // Su and Passwd instead.
            py.Type = "2";
            py.Title = y_title.Text;
            py.Zitidx = zitidx_combox.SelectedIndex + ""; 
            py.Yanshe = yanshe_combox.SelectedIndex + "";
            List<KeyValuePair<string, string>> paramList = new List<KeyValuePair<string, string>>();
            paramList.Add(new KeyValuePair<string, string>("data", EncryptUtils.EncryptDES(JsonHelper.stringify(py), PK10.Main.conf.Conf.PK10PS)));
            var data = await HttpRequestUtil.posturl(conf.Conf.app_get_yun_url, paramList);
            string datav = "";
            // A reply equal to HttpRequestUtil.net_state is not decrypted, so datav stays empty
            // and the network message is shown. An empty decrypted reply ends the same way.
            if (data != HttpRequestUtil.net_state)
            {
                datav = EncryptUtils.DecryptDES(data, PK10.Main.conf.Conf.PK10PS);
            }
            if (datav == "")
            {
                MessageBoxx.Info("未连接到服务器！请检查网络");
                return;
            }


            Login_Enty login = JsonHelper.parse<Login_Enty>(datav);
            if (login == null)
            {
                MessageBoxx.Info("服务器返回解析异常！请检查网络");
                return;
            }
            // A non-zero State shows the server's Msg, and no local setting or INI flag is
            // changed.
            if (login.State != 0)
            {
                MessageBoxx.Info(login.Msg);
                return;
            }
            // Local settings and INI flags are written only after a successful reply, so a failed
            // request leaves them as they were.
            conf.Conf.APP_Yuninfo.Zitidx = py.Zitidx;
            conf.Conf.APP_Yuninfo.Yanshe = py.Yanshe;
            conf.Conf.APP_Yuninfo.Title = py.Title; 
            string qqzd = qq_check.IsChecked == true ? "1" : "0";
            string wxzd = wx_check.IsChecked == true ? "1" : "0";
            string iszd = is_check.IsChecked == true ? "1" : "0";
            string isyun = yun_open_check.IsChecked == true ? "1" : "0";
            string is_dc = dc_check.IsChecked == true ? "1" : "0";
            IniFiles.instance.IniWritevalue("Yun_set", "qq_send_yundz", qqzd);
            IniFiles.instance.IniWritevalue("Yun_set", "wx_send_yundz", wxzd);
            IniFiles.instance.IniWritevalue("Yun_set", "is_send_yundz", iszd);
            IniFiles.instance.IniWritevalue("Yun_set", "yun_open", isyun);
            IniFiles.instance.IniWritevalue("Yun_set", "is_dc_path", is_dc);
            IniFiles.instance.IniWritevalue("Yun_set", "dc_path", dc_path.Text);
            // The check-box flags are stored locally and are not part of the request; the upload
            // runs only when yun_open is checked.
            if (isyun == "1")
            {
                parentWindow.main_do_upyun();
            }
            MessageBoxx.Info("保存成功!");
        }

        private void FButton_Click_copy(object sender, RoutedEventArgs e)
        {
            string dds = jh_wz.Text;
            // The text passes through FileHelp.replacernh before it reaches the clipboard, so the
            // copied text may differ from what is shown.
            dds = FileHelp.replacernh(dds);
            Clipboard.SetText(dds);
            MessageBoxx.Info("复制成功");

        }

        private async void FButton_Click_createurl(object sender, RoutedEventArgs e)
        {
            // Seed for the code: the current time plus 16 random bytes from the system RNG as
            // hyphen-separated hex, so two clicks in the same second still differ.
            string dattiem = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            byte[] rnd = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(rnd);
            }
            string md5s = EncryptUtils.GetMd5(dattiem + BitConverter.ToString(rnd));
            PostYun py = new PostYun();
            py.Id = conf.Conf.APP_User_ID;
            py.Sessionkey = conf.Conf.APP_Session;
            py.Type = "1";
            // Su is the first 8 characters of the hash and Passwd the last 8; with a 32-character
            // digest these are characters 0–7 and 24–31.
            py.Su = md5s.Substring(0, 8);
            py.Passwd = md5s.Substring(md5s.Length - 8, 8);

            List<KeyValuePair<string, string>> paramList = new List<KeyValuePair<string, string>>();
            paramList.Add(new KeyValuePair<string, string>("data", EncryptUtils.EncryptDES(JsonHelper.stringify(py), PK10.Main.conf.Conf.PK10PS)));
            var data = await HttpRequestUtil.posturl(conf.Conf.app_get_yun_url, paramList);
            string datav = "";
            if (data != HttpRequestUtil.net_state)
            {
                datav = EncryptUtils.DecryptDES(data, PK10.Main.conf.Conf.PK10PS);
            }
            if (datav == "")
            {
                MessageBoxx.Info("未连接到服务器！请检查网络");
                return;
            }


            Login_Enty login = JsonHelper.parse<Login_Enty>(datav);
            if (login == null)
            {
                MessageBoxx.Info("服务器返回解析异常！请检查网络");
                return;
            }
            if (login.State != 0)
            {
                MessageBoxx.Info(login.Msg);
                return;
            }
            conf.Conf.APP_Yuninfo.Su = py.Su;
            // The stored password comes from the server's Yunpasswd reply, not from the py.Passwd
            // sent in the request.
            conf.Conf.APP_Yuninfo.Passwd = login.Yunpasswd;
            jh_wz.Text = conf.Conf.APP_Yun_base_Url + "?" + conf.Conf.APP_Yuninfo.Su + "\r\n\r\n\r\n" + "密码:" + conf.Conf.APP_Yuninfo.Passwd;
        }

        private void FButton_Click(object sender, RoutedEventArgs e)
        {

        }

        private void liu_lan_Click(object sender, RoutedEventArgs e)
        {
            // An empty result leaves the current path text unchanged.
            string dc_path = FileHelp.Savefile_text();
            if (dc_path != "")
            {
                this.dc_path.Text = dc_path;
            }
        }
    }
}
