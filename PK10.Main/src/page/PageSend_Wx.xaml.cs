/*
 * Lets the user pick chat groups, edit a block of text, save the page's choices under the INI
 * section "WX_Send", and send the text to the picked groups. Group names come from
 * QqWxUtil.getlistWx through shuax and are split between the available list (wccitemsList) and the
 * chosen list (ycc_itemsList), which the move buttons and double-clicks keep apart.
 * ApplyDataBinding must run after any change to either list so the two ListBoxes show it. Sending
 * reads its settings back from the INI file, not from the controls, so a change only takes effect
 * once Click_WX_save has run.
 */
using CefSharp;
using PK10.Main.conf;
using PK10.Main.Util;
using PK10.Main.Windows;
using pk10UI.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;

namespace PK10.Main.page
{
    /// <summary>
    /// PageSend_Wx.xaml 的交互逻辑
    /// </summary>
    public partial class PageSend_Wx : Page
    {
        /// <summary>
        /// Host window. It is used by "copy current plan" and both close buttons; only the copy
        /// handler checks it for null.
        /// </summary>
        private SendSet parentWindow;

        public SendSet ParentWindow
        {
            get { return parentWindow; }
            set { parentWindow = value; }
        }

        /// <summary>
        /// The combos get their item lists before IniListbox runs, so the saved selected indices
        /// have items to point at.
        /// </summary>
        public PageSend_Wx()
        {
            InitializeComponent();

            #region 初始颜色

            // main_com1 (background) and main_com4 (text colour) each get their own copy of the
            // same colour list. sendnr looks up the saved indices in fresh GetColorList results,
            // so the list order must stay stable.
            main_com4.ItemsSource = SelectList.GetColorList();
            main_com1.ItemsSource = SelectList.GetColorList();

            main_com2.ItemsSource = SelectList.GetFontStyleList();
            main_com2.SelectedValuePath = "ID";
            main_com2.DisplayMemberPath = "Name";

            main_com3.ItemsSource = SelectList.GetFontSizeList();
            main_com3.SelectedValuePath = "ID";
            main_com3.DisplayMemberPath = "Name";

            #endregion

            //解析数据

            IniListbox();

        }

        /// <summary>
        /// Names that can still be chosen (left list). shuax replaces this list object with the
        /// fetched list.
        /// </summary>
        List<string> wccitemsList = new List<string>();
        /// <summary>
        /// Chosen group names (right list). These are saved as one comma-joined value under
        /// "ycc_itemsList".
        /// </summary>
        List<string> ycc_itemsList = new List<string>();
        /// <summary>
        /// Last list of lines loaded into the editor by insertridata.
        /// </summary>
        List<string> richedata = new List<string>();

        /// <summary>
        /// 初始化列表
        /// </summary>
        public void IniListbox()
        {
            // Reads every saved setting, fills in defaults for missing keys, and applies them to
            // the controls. It then loads the chosen groups, shows eight empty lines in the
            // editor, and starts shuax to fetch the available groups.
            string iswx_send = IniFiles.instance.IniReadvalue("WX_Send", "isWX_send");
            string wx_send_intevl = IniFiles.instance.IniReadvalue("WX_Send", "WX_send_intevl");
            string wx_send_action = IniFiles.instance.IniReadvalue("WX_Send", "WX_send_action");
            string wx_send_format = IniFiles.instance.IniReadvalue("WX_Send", "WX_send_format");

            string main_com1select = IniFiles.instance.IniReadvalue("WX_Send", "main_com1select");
            string main_com2select = IniFiles.instance.IniReadvalue("WX_Send", "main_com2select");
            string main_com3select = IniFiles.instance.IniReadvalue("WX_Send", "main_com3select");
            string main_com4select = IniFiles.instance.IniReadvalue("WX_Send", "main_com4select");

            string ycc_itemsList2 = IniFiles.instance.IniReadvalue("WX_Send", "ycc_itemsList");

            string main_com5_zitijc = IniFiles.instance.IniReadvalue("WX_Send", "main_com5_zitijc");
            string sendfs = IniFiles.instance.IniReadvalue("WX_Send", "WX_send_fs");
            if(sendfs=="") sendfs="0";
            // Any stored action other than "0" or "1" falls back to "0". Only those two values
            // reach kj_set_send_end_set from here.
            if (wx_send_action != "0" && wx_send_action != "1") wx_send_action = "0";

            sendfs_combox.SelectedIndex = int.Parse(sendfs);

            if (iswx_send == "")
                iswx_send = "0";
            setswicheset(iswx_send);

            if (wx_send_intevl == "")
                wx_send_intevl = "3";
            // A missing interval defaults to 3 seconds.
            willopentime.Value = int.Parse(wx_send_intevl);

            if (wx_send_action == "")
                wx_send_action = "0";
            kj_set_send_end_set(wx_send_action);

            #region 文字内容

            if (wx_send_format == "")
                wx_send_format = "0";
            setsend_WXset(wx_send_format);

            if (main_com1select == "")
                main_com1select = 0 + "";
            if (main_com5_zitijc == "")
                main_com5_zitijc = 0 + "";

            main_com1.SelectedIndex = int.Parse(main_com1select);
            if (main_com2select == "")
                main_com2select = 0 + "";
            main_com2.SelectedIndex = int.Parse(main_com2select);
            // Defaults when keys are missing: font size index 4 and text colour index 12; the
            // other combos default to index 0.
            if (main_com3select == "")
                main_com3select = 4 + "";
            main_com3.SelectedIndex = int.Parse(main_com3select);
            if (main_com4select == "")
                main_com4select = 12 + "";
            main_com4.SelectedIndex = int.Parse(main_com4select);

            // Stored format: names joined with commas, passed through ToUnicodeString and then
            // StringToBase64, with "||" appended as a marker. With the marker, the last two
            // characters are cut off and Base64ToString then FromUnicodeString are applied.
            // Without it, the value is read as a plain list, so "A,B" gives ["A","B"]. An empty
            // value gives an empty list.
            if (ycc_itemsList2.Length > 0)
            {
                if (ycc_itemsList2.IndexOf("||") > 0)
                {
                    ycc_itemsList2 = ycc_itemsList2.Substring(0, ycc_itemsList2.Length - 2);
                    ycc_itemsList2 = EncryptUtils.Base64ToString(ycc_itemsList2);
                    ycc_itemsList2 = EncryptUtils.FromUnicodeString(ycc_itemsList2);
                }

                ycc_itemsList = ycc_itemsList2.Split(',').ToList<string>();
            }
            else
            {
                ycc_itemsList = new List<string>();
            }

            this.main_com5_zitijc.SelectedIndex = int.Parse(main_com5_zitijc);

            #endregion

            // The left list starts bound to an empty list and stays empty until shuax finishes.
            List<string> wxcc_itemsList = new List<string>();
            wxc_listbox.ItemsSource = wxcc_itemsList;

            yxc_listbox.ItemsSource = ycc_itemsList;

            List<string> rcidata = new List<string>();
            for (int i = 0; i < 8; i++)
            {
                rcidata.Add("");
            }
            // Eight empty paragraphs give the editor its starting lines.
            insertridata(rcidata);
            // shuax is async void, so this returns before the group list has been fetched.
            shuax();
        }




        /// <summary>
        /// Replaces the editor content with one paragraph per string and keeps that list in
        /// richedata. An empty list leaves the document empty, which is how the clear button works.
        /// richedata.Clear() empties the previously stored list object before the new one replaces
        /// it.
        /// </summary>
        private void insertridata(List<string> rcidata)
        {
            richtextlist.Document.Blocks.Clear();
            richedata.Clear();
            richedata = rcidata;
            for (int ccc = 0; ccc < rcidata.Count; ccc++)
            {
                Paragraph p = new Paragraph();
                Run r = new Run()
                {
                    Text = rcidata[ccc]
                };
                p.Inlines.Add(r);
                richtextlist.Document.Blocks.Add(p);
            }
            // Scrolling to the end fires the scroll event, so the side gutter (main_s) moves with
            // it.
            richtextlist.ScrollToEnd();
        }

        /// <summary>
        /// The button's Tag picks the action. "add" and "del" move the selected name to the other
        /// list: it is removed from its list by SelectedIndex and appended to the end of the other.
        /// "add_all" and "del_all" move every name. Each branch rebinds afterwards.
        /// </summary>
        private void FButton_saixuan_Click(object sender, RoutedEventArgs e)
        {
            FButton button = e.Source as FButton;
            string clk = button.Tag.ToString();
            if (clk == "add")
            {
                if (wxc_listbox.SelectedValue != null)
                {
                    string ccname = wxc_listbox.SelectedValue.ToString();
                    // The list is the ListBox's own ItemsSource, so SelectedIndex is the index
                    // into that backing list.
                    int splx = wxc_listbox.SelectedIndex;
                    if (wccitemsList != null && splx < wccitemsList.Count)
                    {
                        wccitemsList.RemoveAt(splx);
                    }

                    ycc_itemsList.Add(ccname);
                }

                ApplyDataBinding();
            }

            if (clk == "del")
            {
                if (yxc_listbox.SelectedValue != null)
                {
                    string ccname = yxc_listbox.SelectedValue.ToString();
                    int splx = yxc_listbox.SelectedIndex;
                    if (ycc_itemsList != null && splx < ycc_itemsList.Count)
                    {
                        ycc_itemsList.RemoveAt(splx);
                    }

                    wccitemsList.Add(ccname);
                }

                ApplyDataBinding();
            }

            // Names go to the end of the chosen list in their current order. The source list is
            // cleared only after the loop, because changing a list while enumerating it with
            // foreach would throw.
            if (clk == "add_all")
            {
                foreach (string ccname in wccitemsList)
                {

                    ycc_itemsList.Add(ccname);
                }

                wccitemsList.Clear();

                ApplyDataBinding();
            }

            if (clk == "del_all")
            {
                foreach (string ccname in ycc_itemsList)
                {
                    wccitemsList.Add(ccname);
                }

                ycc_itemsList.Clear();

                ApplyDataBinding();
            }
        }

        #region 绑定列表数据

        /// <summary>
        /// List&lt;string&gt; raises no change notifications. Clearing ItemsSource and setting it
        /// again makes each ListBox read its list afresh. This also picks up shuax's new
        /// wccitemsList object.
        /// </summary>
        private void ApplyDataBinding()
        {
            wxc_listbox.ItemsSource = null;
            yxc_listbox.ItemsSource = null;

            yxc_listbox.ItemsSource = ycc_itemsList;
            wxc_listbox.ItemsSource = wccitemsList;
        }

        #endregion

        /// <summary>
        /// Switches between text format (Tag "0") and image format (Tag "1").
        /// </summary>
        private void FButton_Click_GS(object sender, RoutedEventArgs e)
        {
            string tags = WX_sendgs_fomart.Tag.ToString();
            if (tags == "0")
            {
                setsend_WXset("1");
            }
            else
            {
                setsend_WXset("0");
            }
        }

        /// <summary>
        /// 设置WX格式
        /// </summary>
        /// <param name="content"></param>
        private void setsend_WXset(string content)
        {
            // The Tag holds the mode that is saved as WX_send_format. In text mode ("0") the five
            // styling combos are disabled, because sendnr uses them only for images.
            WX_sendgs_fomart.Tag = content;
            if (content == "0")
            {
                this.main_com1.IsEnabled = false;
                this.main_com2.IsEnabled = false;
                this.main_com3.IsEnabled = false;
                this.main_com4.IsEnabled = false;
                this.main_com5_zitijc.IsEnabled = false;
                this.WX_sendgs_fomart.Content = "文字格式";
            }
            else
            {
                this.WX_sendgs_fomart.Content = "图片格式";
                this.main_com1.IsEnabled = true;
                this.main_com2.IsEnabled = true;
                this.main_com3.IsEnabled = true;
                this.main_com4.IsEnabled = true;
                this.main_com5_zitijc.IsEnabled = true;
            }
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_WX_save(object sender, RoutedEventArgs e)
        {
            // Every value is taken from the control Tags, indices and the chosen list, and written
            // to the INI file. sendnr reads these saved values, not the controls.
            string wx_togger = this.kj_set_send.Tag.ToString();
            // willopentime.Value is nullable. If it is cleared, an empty string is stored, and the
            // next IniListbox falls back to 3.
            string wx_send_intevl = this.willopentime.Value + "";
            string wx_send_action = this.kj_set_send_end.Tag.ToString();
            string wx_send_format = this.WX_sendgs_fomart.Tag.ToString();

            string main_com1select = this.main_com1.SelectedIndex + "";
            string main_com2select = this.main_com2.SelectedIndex + "";
            string main_com3select = this.main_com3.SelectedIndex + "";
            string main_com4select = this.main_com4.SelectedIndex + "";

            string ycc_itemsList2 = "";
            foreach (string wxname in ycc_itemsList)
            {
                ycc_itemsList2 += wxname + ",";
            }

            // Example: ["A","B"] becomes "A,B," and is trimmed to "A,B", then converted and given
            // the "||" marker. An empty chosen list stores an empty string.
            if (ycc_itemsList2.Length > 1)
            {
                ycc_itemsList2 = ycc_itemsList2.Substring(0, ycc_itemsList2.Length - 1);

                ycc_itemsList2 = EncryptUtils.ToUnicodeString(ycc_itemsList2);
                ycc_itemsList2 = EncryptUtils.StringToBase64(ycc_itemsList2);
                ycc_itemsList2 += "||";
            }

            IniFiles.instance.IniWritevalue("WX_Send", "isWX_send", wx_togger);
            IniFiles.instance.IniWritevalue("WX_Send", "WX_send_intevl", wx_send_intevl);
            IniFiles.instance.IniWritevalue("WX_Send", "WX_send_action", wx_send_action);
            IniFiles.instance.IniWritevalue("WX_Send", "WX_send_format", wx_send_format);

            IniFiles.instance.IniWritevalue("WX_Send", "main_com1select", main_com1select);
            IniFiles.instance.IniWritevalue("WX_Send", "main_com2select", main_com2select);
            IniFiles.instance.IniWritevalue("WX_Send", "main_com3select", main_com3select);
            IniFiles.instance.IniWritevalue("WX_Send", "main_com4select", main_com4select);

            IniFiles.instance.IniWritevalue("WX_Send", "ycc_itemsList", ycc_itemsList2);
            IniFiles.instance.IniWritevalue("WX_Send", "main_com5_zitijc", this.main_com5_zitijc.SelectedIndex + "");
            IniFiles.instance.IniWritevalue("WX_Send", "WX_send_fs", sendfs_combox.SelectedIndex + "");

            System.Windows.MessageBoxx.Info("保存成功!");
        }

        /// <summary>
        /// 微信总开启关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FButton_kj_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the auto-send switch. The Tag ("0" or "1") is what gets saved as isWX_send.
            string tag = this.kj_set_send.Tag.ToString();
            if (tag == "0")
            {
                setswicheset("1");
            }
            else
            {
                setswicheset("0");

            }
        }

        /// <summary>
        /// 滚动栏监听 联动更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void r1_ScrollChanged(object sender, RoutedEventArgs e)
        {
            // Copies the editor's vertical offset to the hidden-scrollbar gutter on its left, so
            // the two scroll together.
            Double offset = this.richtextlist.VerticalOffset;//获取当前的滚动条距离顶端的偏移量。
            this.main_s.ScrollToVerticalOffset(offset);//将poin滚动条同步到offset位置，即保持偏移量一致。
        }


        /// <summary>
        /// Loads the host's current plan text into the editor, one paragraph per CRLF-separated
        /// line. With no host, the text is empty; splitting "" gives [""], so the editor ends up
        /// with a single empty paragraph.
        /// </summary>
        private void FButton_Click_copy_dqfa(object sender, RoutedEventArgs e)
        {
            //当前方案
            string cffas = "";
            if (parentWindow != null)
            {
                cffas = parentWindow.get_main_recidbox();
            }

            List<string> ricdatas = cffas.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList<string>();
            insertridata(ricdatas);


        }

        /// <summary>
        /// Applies the switch state. "0" shows a green icon and the label 开奖自动发送; any other value
        /// stores "1" and shows a red icon with grey text reading 自动群发已关闭. The icon text is a glyph
        /// code, and the font size changes with it.
        /// </summary>
        public void setswicheset(string tag)
        {
            if (tag == "0")
            {
                this.kj_set_send.Tag = "0";
                this.kj_icon.Text = "\ue62a";
                this.kj_icon.FontSize = 12;
                Color mouseoverforeground = (Color)ColorConverter.ConvertFromString("#5ca753");
                Color pressedforeground = (Color)ColorConverter.ConvertFromString("#000000");
                this.kj_icon.Foreground = new SolidColorBrush(mouseoverforeground);
                this.kj_set_send.Foreground = new SolidColorBrush(pressedforeground);
                this.kj_set_send.MouseOverForeground = new SolidColorBrush(pressedforeground);
                this.kj_set_send.PressedForeground = new SolidColorBrush(pressedforeground);
                this.kj_set_send.Content = "开奖自动发送";

            }
            else
            {
                this.kj_set_send.Tag = "1";
                this.kj_icon.Text = "\ue60a";
                Color nmouseoverforeground = (Color)ColorConverter.ConvertFromString("#ff0000");
                Color npressedforeground = (Color)ColorConverter.ConvertFromString("#808080");
                this.kj_icon.Foreground = new SolidColorBrush(nmouseoverforeground);
                this.kj_icon.FontSize = 10;
                this.kj_set_send.Foreground = new SolidColorBrush(npressedforeground);
                this.kj_set_send.MouseOverForeground = new SolidColorBrush(npressedforeground);
                this.kj_set_send.PressedForeground = new SolidColorBrush(npressedforeground);
                this.kj_set_send.Content = "自动群发已关闭";
            }
        }

        /// <summary>
        /// Both kj_icon and kj_icon_2 are wired to this handler, so clicking either icon toggles
        /// the auto-send switch, not the text/image format.
        /// </summary>
        private void kj_icon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string tag = this.kj_set_send.Tag.ToString();
            if (tag == "0")
            {
                setswicheset("1");
            }
            else
            {
                setswicheset("0");

            }
        }

        /// <summary>
        /// Alternates the after-send action between "0" and "1".
        /// </summary>
        private void kj_set_send_end_Click(object sender, RoutedEventArgs e)
        {
            if (this.kj_set_send_end.Tag.ToString() == "0")
            {
                kj_set_send_end_set("1");
            }
            else
            {
                kj_set_send_end_set("0");
            }
        }

        /// <summary>
        /// Sets the after-send action Tag, label, colour and icon for "0", "1" or "2". The Tag is
        /// saved as WX_send_action and passed to QqWxSendmsg.sendmsg as the action.
        /// </summary>
        private void kj_set_send_end_set(string tag)
        {
            this.kj_set_send_end.Tag = tag;

            if (tag == "0")
            {
                this.kj_set_send_end.Content = "发送后,最小化窗口";
                this.kj_set_send_end.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#000000"));
                var bitmap = new Uri("pack://application:,,,/Skin/Img/cls0.gif", UriKind.RelativeOrAbsolute);
                var cachedBitmap = new BitmapImage(bitmap);
                // Each state loads its gif from the application's pack resources and assigns a
                // clone of the BitmapImage.
                img_send_end.Source = cachedBitmap.Clone();
            }
            if (tag == "1")
            {
                this.kj_set_send_end.Content = "发送后,保留窗口";
                this.kj_set_send_end.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#000000"));

                var bitmap = new Uri("pack://application:,,,/Skin/Img/cls1.gif", UriKind.RelativeOrAbsolute);
                var cachedBitmap = new BitmapImage(bitmap);
                img_send_end.Source = cachedBitmap.Clone();
            }
            if (tag == "2")
            {
                this.kj_set_send_end.Content = "发送后,关闭窗口";
                this.kj_set_send_end.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#888888"));
                var bitmap = new Uri("pack://application:,,,/Skin/Img/cls2.gif", UriKind.RelativeOrAbsolute);
                var cachedBitmap = new BitmapImage(bitmap);
                img_send_end.Source = cachedBitmap.Clone();
            }
        }



        /// <summary>
        /// Both close buttons ask the host window to close the send view. This needs ParentWindow
        /// to be set.
        /// </summary>
        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            parentWindow.SetnSendClose();
        }

        private void FButton_Click_WX_flash(object sender, RoutedEventArgs e)
        {
            shuax();
        }
        /// <summary>
        /// Fetches the current groups on a background task, then continues on the UI thread after
        /// the await. It drops names listed in Conf.APP_Wx_close, prunes the chosen list, and
        /// rebinds.
        /// </summary>
        public async void shuax()
        {

            QqWxUtil qutil = new QqWxUtil();
            Task<List<string>> slowTask = Task<List<string>>.Factory.StartNew(() => qutil.getlistWx());

            await slowTask;
            var rests = slowTask.Result;

            if (rests != null)
            {
                for (int ccan = rests.Count - 1; ccan >= 0; ccan--)
                {
                    string s = rests[ccan];
                    // A name is excluded when it appears as a whole comma-separated entry in
                    // Conf.APP_Wx_close. The loop runs backwards so RemoveAt does not shift indices
                    // still to be visited.
                    if (("," + Conf.APP_Wx_close + ",").IndexOf("," + s + ",") > -1)
                    {
                        rests.RemoveAt(ccan);
                    }
                }
            }

            // The filtered fetch result becomes the available list. The chosen names are then
            // removed from it so the two lists stay disjoint. Example: fetched [A,B,C] and chosen
            // [B,D] give chosen [B] and available [A,C].
            if (rests == null) return;
            wccitemsList = rests;

            //移除已选择的
            for (int ymccan = ycc_itemsList.Count - 1; ymccan >= 0; ymccan--)
            {
                string yccname = ycc_itemsList[ymccan];
                if (!rests.Contains(yccname))
                {
                    ycc_itemsList.RemoveAt(ymccan);
                }
            }

            foreach (string ycc in ycc_itemsList)
            {
                if (rests.Contains(ycc))
                {
                    wccitemsList.Remove(ycc);
                }
            }

            // Rebinding is needed because wccitemsList now refers to a different list object.
            ApplyDataBinding();

        }


        /// <summary>
        /// 群发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FButton_Click_send(object sender, RoutedEventArgs e)
        {
            // Takes the whole editor text, normalises it with FileHelp.replacernh, and runs sendnr
            // on a separate thread so the UI stays responsive while sending. A new Thread is MTA
            // by default, so STA is set explicitly.
            TextRange textRange = new TextRange(
richtextlist.Document.ContentStart,
richtextlist.Document.ContentEnd
);
            string nr = textRange.Text;
            nr = FileHelp.replacernh(nr);
            Thread thdsend = new Thread(() => sendnr(nr))
            {
                ApartmentState = ApartmentState.STA
            };
            thdsend.Start();  //打开另一个线程。 

        }

        /// <summary>
        /// Sends to the groups saved in the INI file, using the saved format, style, interval and
        /// after-send action. Any exception, such as an unparsable number or an out-of-range index,
        /// ends the send silently with no message.
        /// </summary>
        public void sendnr(string nr)
        {
            // This local list hides the field of the same name; it holds the group names read from
            // the INI file.
            List<string> wccitemsList = new List<string>();

            string cont = nr;
            string kj_togger = IniFiles.instance.IniReadvalue("WX_Send", "isWX_send");
            string kj_timeout = IniFiles.instance.IniReadvalue("WX_Send", "WX_send_intevl");
            string kj_action = IniFiles.instance.IniReadvalue("WX_Send", "WX_send_action");
            string wx_format = IniFiles.instance.IniReadvalue("WX_Send", "WX_send_format");

            string com1select = IniFiles.instance.IniReadvalue("WX_Send", "main_com1select");
            string com2select = IniFiles.instance.IniReadvalue("WX_Send", "main_com2select");
            string com3select = IniFiles.instance.IniReadvalue("WX_Send", "main_com3select");
            string com4select = IniFiles.instance.IniReadvalue("WX_Send", "main_com4select");

            string qun_group = IniFiles.instance.IniReadvalue("WX_Send", "ycc_itemsList");

            string main_com5_zitijc = IniFiles.instance.IniReadvalue("WX_Send", "main_com5_zitijc");
            // Undoes the marker, Base64ToString, FromUnicodeString steps written by Click_WX_save.
            // A value without the marker is used as a plain comma list.
            if (qun_group.IndexOf("||") > 0)
            {
                qun_group = qun_group.Substring(0, qun_group.Length - 2);
                qun_group = EncryptUtils.Base64ToString(qun_group);
                qun_group = EncryptUtils.FromUnicodeString(qun_group);
            }

            try
            {
                // Splitting an empty string still gives one element, so Count is always at least
                // 1. The empty-string test below is what prevents sending with no groups.
                wccitemsList = qun_group.Split(',').ToList<string>();
                if (wccitemsList.Count > 0)
                {
                    if (qun_group != "")
                    {
                        // Format "0" sends the text itself. Any other value renders the text to an
                        // image and sends the image file path instead.
                        if (wx_format == "0")
                        {
                            QqWxSendmsg.sendmsg("2", wccitemsList, nr, "", kj_action, int.Parse(kj_timeout));
                        }
                        else
                        {
                            var fontList = SelectList.GetFontStyleList().ToList();
                            var colorList1 = SelectList.GetColorList().ToList();
                            var colorList2 = SelectList.GetColorList().ToList();
                            var sizeList = SelectList.GetFontSizeList().ToList();
                            // The saved indices are looked up in freshly built lists. This matches
                            // the combos only while the SelectList lists keep the same order.
                            string wx_zitj = fontList[int.Parse(com2select)].Name;
                            string forecolor = colorList2[int.Parse(com4select)].Name;
                            string backolor = colorList1[int.Parse(com1select)].Name;
                            // The size comes from the size entry's name with "px" removed, so a
                            // name such as "14px" gives 14.
                            string fontsize = sizeList[int.Parse(com3select)].Name.Replace("px", "");
                            System.Drawing.Font newf;

                            try
                            {
                                InstalledFontCollection MyFont = new InstalledFontCollection();
                                // Takes the first installed font family whose name contains the
                                // chosen font name. Index "1" of main_com5_zitijc means bold.
                                System.Drawing.FontFamily fontFamily = MyFont.Families.Where(d => d.Name.Contains(wx_zitj)).FirstOrDefault();
                                if (main_com5_zitijc == "1")
                                {
                                    newf = new System.Drawing.Font(fontFamily, float.Parse(fontsize), System.Drawing.FontStyle.Bold);
                                }
                                else
                                {
                                    newf = new System.Drawing.Font(fontFamily, float.Parse(fontsize));
                                }
                            }
                            catch (Exception)
                            {
                                // If building the font from the matched family throws (for
                                // example, when FirstOrDefault found no match), the font is built
                                // from the name itself.
                                if (main_com5_zitijc == "1")
                                {
                                    newf = new System.Drawing.Font(wx_zitj, float.Parse(fontsize), System.Drawing.FontStyle.Bold);
                                }
                                else
                                {
                                    newf = new System.Drawing.Font(wx_zitj, float.Parse(fontsize));
                                }
                            }

                            // The colour entries' names are parsed with ColorTranslator.FromHtml;
                            // the background comes from main_com1's index and the text colour from
                            // main_com4's.
                            System.Drawing.Color nColorBack = ColorTranslator.FromHtml(backolor);
                            System.Drawing.Color nColorfore = ColorTranslator.FromHtml(forecolor);
                            using (newf)
                            using (System.Drawing.Bitmap img = TextToImage.TextToBitmap(cont, newf, nColorfore, nColorBack))
                            {
                                // The image path is reused on every send. Any old file is deleted
                                // before saving, and File.Delete does nothing when the file is absent.
                                File.Delete(Conf.pk10_Wx_send_img);
                                img.Save(Conf.pk10_Wx_send_img);
                            }

                            QqWxSendmsg.sendmsg("2", wccitemsList, "", Conf.pk10_Wx_send_img, kj_action, int.Parse(kj_timeout));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Dispatcher.BeginInvoke(new Action(() => System.Windows.MessageBoxx.Info("消息发送失败：" + ex.Message)));
            }
        }



        /// <summary>
        /// Passing an empty list leaves the editor with no paragraphs.
        /// </summary>
        private void FButton_Click_clear(object sender, RoutedEventArgs e)
        {
            List<string> rcidata = new List<string>();
            insertridata(rcidata);
        }

        /// <summary>
        /// Copies the normalised editor text, the same text that sending uses, to the clipboard.
        /// Clipboard errors are ignored.
        /// </summary>
        private void FButton_Click_copy(object sender, RoutedEventArgs e)
        {
            try
            {
                TextRange textRange = new TextRange(
   richtextlist.Document.ContentStart,
   richtextlist.Document.ContentEnd
);
                string nr = textRange.Text;
                nr = FileHelp.replacernh(nr);
                System.Windows.Clipboard.SetText(nr);

            }
            catch (Exception ex)
            {
            }
        }

        private void FButton_Click_paste(object sender, RoutedEventArgs e)
        {
            try
            {

                string nr = System.Windows.Clipboard.GetText();

                // The clipboard text is split on CRLF so that each line becomes one editor
                // paragraph. Clipboard errors are ignored.
                List<string> wccitemsList = nr.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList<string>();
                insertridata(wccitemsList);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Double-clicking an available name moves it to the chosen list, the same as the "&gt;"
        /// button.
        /// </summary>
        private void wxc_listbox_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            ListBox temp = sender as ListBox;
            if (temp == null || temp.SelectedItem == null)
            {
                return;
            }

            if (wxc_listbox.SelectedValue != null)
            {
                string ccname = wxc_listbox.SelectedValue.ToString();
                int splx = wxc_listbox.SelectedIndex;
                if (wccitemsList != null && splx < wccitemsList.Count)
                {
                    wccitemsList.RemoveAt(splx);
                }

                ycc_itemsList.Add(ccname);
            }

            ApplyDataBinding();
        }

        /// <summary>
        /// Double-clicking a chosen name moves it back to the available list, the same as the
        /// "&lt;" button.
        /// </summary>
        private void yxc_listbox_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ListBox temp = sender as ListBox;
            if (temp == null || temp.SelectedItem == null)
            {
                return;
            }

            if (yxc_listbox.SelectedValue != null)
            {
                string ccname = yxc_listbox.SelectedValue.ToString();
                int splx = yxc_listbox.SelectedIndex;
                if (ycc_itemsList != null && splx < ycc_itemsList.Count)
                {
                    ycc_itemsList.RemoveAt(splx);
                }

                wccitemsList.Add(ccname);
            }

            ApplyDataBinding();
        }
    }
}
