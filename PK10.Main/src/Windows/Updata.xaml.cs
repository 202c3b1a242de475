/*
 * Shows update information, and its one button either closes the window or opens a download. When
 * isnedtocheck is 1 it queries the server itself through check_update. For any other value it
 * shows the given VersionEnty, but only when both Version and Url are non-empty. The isclose flag
 * stays true until a newer version is offered and decides what the button does.
 */
using PK10.Main.conf;
using PK10.Main.enty;
using System;
using System.Windows;
using System.Windows.Controls;
using pk10UI.Controls;

namespace PK10.Main.Windows
{
    /// <summary>
    /// CheckUpdate.xaml 的交互逻辑 
    /// </summary>
    public partial class CheckUpdate : Pkwindow
    {
        private string download_url = "";
        private bool isclose = true;
        public CheckUpdate(int isnedtocheck, VersionEnty ver)
        {
            InitializeComponent();
            button_up.Visibility = Visibility.Hidden;
            if (isnedtocheck == 1)
            {
                up_label.Text = "正在检查最新版本...";

                // check_update is async void and not awaited, so the constructor goes on and shows
                // the button while the request is still pending.
                check_update();
                button_up.Visibility = Visibility.Visible;

            }
            else if (isnedtocheck == 2)
            {
                // Without a version and a URL the label stays empty and the button stays hidden,
                // leaving only the title-bar close.
                if (ver != null)
                    if (ver.Version != "" && ver.Url != "")
                    {
                        download_url = ver.Url;
                        up_label.Text = ver.Msg;
                        button_up.Content = "下载";
                        button_up.Visibility = Visibility.Visible;
                        this.isclose = false;
                    }

            }
            else
            {
                if (ver != null)
                    if (ver.Version != "" && ver.Url != "")
                    {

                        download_url = ver.Url;
                        up_label.Text = ver.Msg;
                        button_up.Content = "下载";
                        button_up.Visibility = Visibility.Visible;
                        this.isclose = false;
                    }

            }




        }
        //检查版本更新
        public async void check_update()
        {
            try
            {
                string data = await HttpRequestUtil.geturl(Conf.app_version);
                // A reply equal to HttpRequestUtil.net_state is handled as no connection.
                if (data != HttpRequestUtil.net_state)
                {
                    VersionEnty ve = JsonHelper.parse<VersionEnty>(data);
                    if (null == ve)
                    {
                        up_label.Text = "服务器返回解析异常！请检查网络";
                        button_up.Visibility = Visibility.Visible;
                        return;
                    }
                    else if (int.Parse(ve.Versioncode) > int.Parse(Conf.Versioncode))
                    {
                        // Reached when the server's Versioncode is numerically greater, for
                        // example 12 against a local 11. Equal or lower codes report up to date,
                        // and a non-numeric code throws into the catch with the connection
                        // message.
                        download_url = ve.Url;
                        up_label.Text = ve.Msg;
                        button_up.Content = "下载";
                        button_up.Visibility = Visibility.Visible;
                        this.isclose = false;
                    }
                    else
                    {
                        up_label.Text = "当前版本" + Conf.Version + "已是最新版本";
                        button_up.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    up_label.Text = "未连接到服务器！请检查网络";
                    button_up.Visibility = Visibility.Visible;
                }
            }
            catch (Exception)
            {
                up_label.Text = "未连接到服务器！请检查网络";
                button_up.Visibility = Visibility.Visible;
            }


        }

        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        private void FButton_Click(object sender, RoutedEventArgs e)
        {
            // isclose is false only after a newer version was offered, so the button then opens
            // download_url and leaves the window open.
            if (this.isclose)
            {
                this.Close();
            }
            else
                Conf.openother_link(this.download_url);
        }
    }
}
