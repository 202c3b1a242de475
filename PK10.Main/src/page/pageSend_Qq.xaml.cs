/*
 * Edits and stores the settings for automatically sending a plan to chosen chat windows, and sends
 * the editor content on demand. The constructor fills the style lists and calls IniListbox, which
 * loads the QQ_Send section of the ini file into the controls. Toggle buttons keep their current
 * choice as a string in Tag, and Click_QQ_save writes every setting back in one go. Window names
 * move between wccitemsList (available) and ycc_itemsList (selected); shuax refills them from the
 * open windows and ApplyDataBinding shows them. sendnr runs on its own thread and reads all
 * settings from the ini file, not the controls, so unsaved changes are not used when sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using System.IO;
using pk10UI.Controls;
using System.Threading;
using System.Threading.Tasks;
using PK10.Main.Windows;
using PK10.Main.conf;
using PK10.Main.Util;

namespace PK10.Main.page {
    /// <summary>
    /// pageSend_Qq.xaml 的交互逻辑
    /// </summary>
    public partial class PageSend_Qq : System.Windows.Controls.Page {
        /// <summary>
        /// Host window, set from outside through ParentWindow; the close button and "copy current
        /// plan" use it, and the close button expects it to be set before it is clicked.
        /// </summary>
        private SendSet parentWindow;
        public SendSet ParentWindow {
            set {
                parentWindow = value;
            }
            get {
                return this.parentWindow;
            }
        }
        /// <summary>
        /// Fills the colour, font and size lists before IniListbox runs, because IniListbox
        /// restores the saved choices by SelectedIndex and needs the items to exist.
        /// </summary>
        public PageSend_Qq() {
            InitializeComponent();
            // The foreground (main_com1) and background (main_com4) lists share the colour list,
            // so one saved index means the same colour in either box.
            main_com4.ItemsSource = SelectList.GetColorList();
            main_com1.ItemsSource = SelectList.GetColorList();

            main_com2.ItemsSource = SelectList.GetFontStyleList();
            main_com2.SelectedValuePath = "ID";
            main_com2.DisplayMemberPath = "Name";

            main_com3.ItemsSource = SelectList.GetFontSizeList();
            main_com3.SelectedValuePath = "ID";
            main_com3.DisplayMemberPath = "Name";
            IniListbox();
        }
        /// <summary>
        /// Keeps the narrow main_s gutter to the left of the editor at the same vertical position
        /// as richtextlist while it scrolls.
        /// </summary>
        private void r1_ScrollChanged(object sender, RoutedEventArgs e) {
            double u = richtextlist.VerticalOffset;
            this.main_s.ScrollToVerticalOffset(u);
        }

        /// <summary>
        /// Names of open chat windows that are not selected; shuax replaces this list with a new
        /// instance on each refresh.
        /// </summary>
        List<string> wccitemsList = new List<string>();
        /// <summary>
        /// Names of the chat windows chosen as send targets; this is the list Click_QQ_save joins
        /// and stores.
        /// </summary>
        List<string> ycc_itemsList = new List<string>();
        /// <summary>
        /// Lines last loaded into the editor by insertridata; it is the list the caller passed in,
        /// not a copy.
        /// </summary>
        private List<string> richedata = new List<string>();

        /// <summary>
        /// Loads saved settings into the controls and then starts a window refresh; empty ini
        /// values fall back to default indices and texts, and each value is parsed with int.Parse,
        /// so a non-numeric value stored in the file throws here.
        /// </summary>
        public void IniListbox() {
           
                string isqq_send = IniFiles.instance.IniReadvalue("QQ_Send", "isQQ_send");
                string intevl = IniFiles.instance.IniReadvalue("QQ_Send", "QQ_send_intevl");
                string action = IniFiles.instance.IniReadvalue("QQ_Send", "QQ_send_action");
                string fomat = IniFiles.instance.IniReadvalue("QQ_Send", "QQ_send_format");
                string format_color = IniFiles.instance.IniReadvalue("QQ_Send", "main_com1select");
                string format_fonttype = IniFiles.instance.IniReadvalue("QQ_Send", "main_com2select");
                string format_size = IniFiles.instance.IniReadvalue("QQ_Send", "main_com3select");
                string format_back = IniFiles.instance.IniReadvalue("QQ_Send", "main_com4select");

                string qq_send_name = IniFiles.instance.IniReadvalue("QQ_Send", "ycc_itemsList");
                string formatzitijc  = IniFiles.instance.IniReadvalue("QQ_Send", "main_com5_zitijc");
                string sendfs = IniFiles.instance.IniReadvalue("QQ_Send", "QQ_send_fs");

            if (sendfs == "") sendfs = "0";

                // Only "0" (minimize) and "1" (keep) are restored; any other stored action,
                // including "2", shows as "0".
                if(action != "0" && action != "1") action = "0";

                sendfs_combox.SelectedIndex = int.Parse(sendfs);
                
                if (isqq_send == "" ) isqq_send = "0";
                setswicheset(isqq_send);

                // The send interval defaults to 3 when it has never been saved.
                if (intevl == "" ) intevl = "3";
                willopentime.Value = int.Parse(intevl);

                if (action == "" ) action="0";
                kj_set_send_end_set(action);

            if (fomat == "") fomat = "0";
            setsend_qqset(fomat);

                // The colour, font, size and background defaults are positions in the lists set in
                // the constructor, not values.
                if (format_color == "" ) format_color=0+"";
                if (formatzitijc == "" ) formatzitijc = "0";

                main_com1.SelectedIndex =int.Parse( format_color);

                if (format_fonttype == "") format_fonttype = 0 + "";
                main_com2.SelectedIndex = int.Parse(format_fonttype);

                if (format_size == "" ) format_size=4+"";
                main_com3.SelectedIndex = int.Parse( format_size);

                if (format_back == "" ) format_back=12+"";
                main_com4.SelectedIndex = int.Parse( format_back);

                // Reverses the encoding in Click_QQ_save: a value with "||" after its first
                // character loses its last two characters, then is decoded from Base64 and from
                // the unicode string form, giving names joined by commas; a value without "||" is
                // split as plain text.
                if(qq_send_name.Length > 0) {
                   if(qq_send_name.IndexOf("||") > 0) {
                        qq_send_name = qq_send_name.Substring(0,qq_send_name.Length-2);
                        qq_send_name = EncryptUtils.Base64ToString(qq_send_name);
                        qq_send_name = EncryptUtils.FromUnicodeString(qq_send_name);
                    }
                    // Splitting on commas means a window name that contains a comma comes back as
                    // several names.
                    ycc_itemsList = qq_send_name.Split(',').ToList();
                }else {
                ycc_itemsList = new List<string>();
                }


            this.main_com5_zitijc.SelectedIndex = int.Parse(formatzitijc);
            // The available list starts empty; shuax fills it once the window scan finishes, and
            // it also drops saved names that are no longer open.
            wxc_listbox.ItemsSource = new List<string>();
                yxc_listbox.ItemsSource = ycc_itemsList;
            
            // shuax is async and returns at its first await, so the constructor finishes before
            // the window lists are filled.
            shuax();
        }
        /// <summary>
        /// 插入内容到rich_text_box内
        /// </summary>
        /// <param name="rcidata"></param>
        private void insertridata(List<string> rcidata) {
            // Replaces the editor content with one paragraph per string; the XAML sets paragraph
            // margins to 0, so the lines stack with no gaps. An empty list leaves the editor
            // empty.
            richtextlist.Document.Blocks.Clear();
            
            richedata.Clear();
            richedata = rcidata;
            for (int i = 0; i < rcidata.Count; i++) {
                Paragraph p = new Paragraph();
                Run runa = new Run() { Text = rcidata[i] };
                p.Inlines.Add(runa);
                richtextlist.Document.Blocks.Add(p);
            }
            // Scrolls to the last line so new content is visible; ScrollChanged then moves the
            // gutter as well.
            richtextlist.ScrollToEnd();
        }

        /// <summary>
        /// Handles the four move buttons; each button's Tag ("add", "del", "add_all", "del_all" in
        /// the XAML) chooses the branch, and every branch ends with ApplyDataBinding because the
        /// lists raise no change notices.
        /// </summary>
        private void FButton_saixuan_Click(object sender, RoutedEventArgs e) {
            FButton fb = e.Source as FButton;
            string Tag = fb.Tag.ToString();
            if (Tag == "add") {
                if (wxc_listbox.SelectedValue != null) {
                    string SelectValue = wxc_listbox.SelectedValue.ToString();
                    // Titles that contain "等" after their first character and "个会话" are refused;
                    // the message asks the user to stop merging conversation windows.
                    if (SelectValue.IndexOf("等") > 0 && SelectValue.IndexOf("个会话") > 0) {
                        MessageBoxx.Info(SelectValue + " 窗口异常，请取消合并会话窗口");
                        return;
                    }
                    // Removes by SelectedIndex, which lines up with the list only because the list
                    // box's ItemsSource is this same list.
                    int nCurSel = wxc_listbox.SelectedIndex;
                    if (wccitemsList != null && wccitemsList.Count >= nCurSel)
                    {
                        wccitemsList.RemoveAt(nCurSel);
                    }
                    ycc_itemsList.Add(SelectValue);
                }
               ApplyDataBinding();
            }

            if (Tag == "del") {
                if (yxc_listbox.SelectedValue != null)
                {
                    string SelectValue = yxc_listbox.SelectedValue.ToString();
                    int nCurSel = yxc_listbox.SelectedIndex;
                    if (ycc_itemsList != null && ycc_itemsList.Count >= nCurSel)
                    {
                        ycc_itemsList.RemoveAt(nCurSel);
                    }
                    wccitemsList.Add(SelectValue);
                }

               ApplyDataBinding();
            }

            // All available names are checked first, so one refused title leaves both lists
            // unchanged instead of moving part of them.
            if (Tag == "add_all") {
                foreach (string name in wccitemsList) {
                    if (name.IndexOf("等") > 0 && name.IndexOf("个会话") > 0) {
                        MessageBoxx.Info(name + " 窗口异常，请取消合并会话窗口");
                        return;
                    }
                }
                foreach (string i in wccitemsList) {
                    ycc_itemsList.Add(i);
                }
                wccitemsList.Clear();
               ApplyDataBinding();
            }

            // Moves every selected name back to the available list; there is no title check in
            // this direction.
            if (Tag == "del_all") {
                foreach (string i in ycc_itemsList)
                {
                    wccitemsList.Add(i);
                }
                ycc_itemsList.Clear();
               ApplyDataBinding();
            }
        }

        /// <summary>
        /// Clearing ItemsSource before assigning the same list again makes WPF rebuild the items;
        /// assigning the same instance again would not refresh the list, since List&lt;string&gt;
        /// raises no change notices.
        /// </summary>
        private void ApplyDataBinding()
        {
            wxc_listbox.ItemsSource = null;
            yxc_listbox.ItemsSource = null;
            yxc_listbox.ItemsSource = ycc_itemsList;
            wxc_listbox.ItemsSource = wccitemsList;
        }

        /// <summary>
        /// Toggles the send format between "0" (text) and "1" (image); the Tag set here is what
        /// Click_QQ_save stores as QQ_send_format.
        /// </summary>
        private void FButton_Click_GS(object sender, RoutedEventArgs e) {
            string gs_tag = this.qq_sendgs_fomart.Tag.ToString();
            if(gs_tag == "0") {
                setsend_qqset("1");
            }else {
                setsend_qqset("0");
            }
        }

        /// <summary>
        /// In text format the colour, font, size and weight boxes are disabled because text sending
        /// does not use them; image format enables them.
        /// </summary>
        private void setsend_qqset(string content) {
            this.qq_sendgs_fomart.Tag = content;
            if (content == "0") {
                main_com1.IsEnabled = false;
                main_com2.IsEnabled = false;
                main_com3.IsEnabled = false;
                main_com4.IsEnabled = false;
                this.main_com5_zitijc.IsEnabled = false;
                qq_sendgs_fomart.Content = "文字格式";
            }
            else {
                qq_sendgs_fomart.Content = "图片格式";
                main_com1.IsEnabled = true;
                main_com2.IsEnabled = true;
                main_com3.IsEnabled = true;
                main_com4.IsEnabled = true;
                this.main_com5_zitijc.IsEnabled = true;
            }
        }

        /// <summary>
        /// Stores the state of every control in the QQ_Send section; toggle states come from the
        /// buttons' Tag strings, and combo choices are stored as indices that IniListbox and sendnr
        /// read back by position.
        /// </summary>
        private void Click_QQ_save(object sender, RoutedEventArgs e) {
            string isqq_send = this.kj_set_send.Tag.ToString();
            // The interval is stored as the text of the spinner value and read back with
            // int.Parse.
            string intevl = this.willopentime.Value.ToString();
            string action = this.kj_set_send_end.Tag.ToString();
            string FormatGs = this.qq_sendgs_fomart.Tag.ToString();
            string format_color = this.main_com1.SelectedIndex.ToString();
            string format_font = this.main_com2.SelectedIndex.ToString();
            string format_size = this.main_com3.SelectedIndex.ToString();
            string format_back = this.main_com4.SelectedIndex.ToString();

            // Example: selected names A and B become "A,B," then "A,B", which is unicode-encoded,
            // Base64-encoded and ends with "||" to mark it as encoded. An empty list stores "".
            string qq_send_name = "";
            foreach (string i in this.ycc_itemsList) {
                qq_send_name += (i + ",");
            }
            if (qq_send_name.Length > 1) {
                qq_send_name = qq_send_name.Substring(0, qq_send_name.Length - 1);
                qq_send_name = EncryptUtils.ToUnicodeString(qq_send_name);
                qq_send_name = EncryptUtils.StringToBase64(qq_send_name);
                qq_send_name += "||";
            }

            IniFiles.instance.IniWritevalue("QQ_Send", "isQQ_send", isqq_send);
            IniFiles.instance.IniWritevalue("QQ_Send", "QQ_send_intevl", intevl);

            IniFiles.instance.IniWritevalue("QQ_Send", "QQ_send_action", action);
            IniFiles.instance.IniWritevalue("QQ_Send", "QQ_send_format", FormatGs);
            IniFiles.instance.IniWritevalue("QQ_Send", "main_com1select", format_color);
            IniFiles.instance.IniWritevalue("QQ_Send", "main_com2select", format_font);
            IniFiles.instance.IniWritevalue("QQ_Send", "main_com3select", format_size);
            IniFiles.instance.IniWritevalue("QQ_Send", "main_com4select", format_back);

            IniFiles.instance.IniWritevalue("QQ_Send", "ycc_itemsList", qq_send_name);
            IniFiles.instance.IniWritevalue("QQ_Send", "main_com5_zitijc",main_com5_zitijc.SelectedIndex.ToString());
            IniFiles.instance.IniWritevalue("QQ_Send", "QQ_send_fs", sendfs_combox.SelectedIndex.ToString());
            MessageBoxx.Info("保存成功!");
        }
        /// <summary>
        /// Toggles automatic sending on each draw between "0" (on) and "1" (off).
        /// </summary>
        private void FButton_kj_Click(object sender, RoutedEventArgs e) {
            string Tag = this.kj_set_send.Tag.ToString();
            if(Tag == "0") {
                setswicheset("1");
            }else {
                setswicheset("0");
            }
        }
        /// <summary>
        /// "0" shows the on state with a green icon and the label 开奖自动发送; any other value shows the
        /// off state with a red icon, grey text and 自动群发已关闭. The button's Tag is set to "0" or "1"
        /// so later toggles and saving read the state from it.
        /// </summary>
        public void setswicheset(string tag) {
            if(tag == "0") {
                kj_set_send.Tag = "0";
                kj_icon.Text = "\uE62A";
                kj_icon.FontSize = 12;
                Color cl = (Color)ColorConverter.ConvertFromString("#5ca753");
                Color ck = (Color)ColorConverter.ConvertFromString("#000000");
                kj_icon.Foreground = new SolidColorBrush(cl);
                kj_set_send.Foreground = new SolidColorBrush(ck);
                kj_set_send.MouseOverForeground = new SolidColorBrush(ck);
                kj_set_send.PressedForeground = new SolidColorBrush(ck);
                kj_set_send.Content = "开奖自动发送";
            }else {
                kj_set_send.Tag = "1";
                kj_icon.Text = "\uE60A";
                Color cl = (Color)ColorConverter.ConvertFromString("#ff0000");
                Color ck = (Color)ColorConverter.ConvertFromString("#808080");
                kj_icon.Foreground = new SolidColorBrush(cl);
                kj_icon.FontSize = 10;
                kj_set_send.Foreground = new SolidColorBrush(ck);
                kj_set_send.MouseOverForeground = new SolidColorBrush(ck);
                kj_set_send.PressedForeground = new SolidColorBrush(ck);
                kj_set_send.Content = "自动群发已关闭";
            }
        }

        /// <summary>
        /// Clicking the icon toggles the same state as the button beside it.
        /// </summary>
        private void kj_icon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            string Tag = this.kj_set_send.Tag.ToString();
            if (Tag == "0") {
                setswicheset("1");
            }
            else {
                setswicheset("0");
            }
        }

        /// <summary>
        /// Switches only between "0" (minimize after sending) and "1" (keep the window); "2" is
        /// handled by kj_set_send_end_set but this click never produces it.
        /// </summary>
        private void kj_set_send_end_Click(object sender, RoutedEventArgs e) {
            string s =this.kj_set_send_end.Tag.ToString();
            if(s == "0") {
                kj_set_send_end_set("1"); 
                
            }else {
                kj_set_send_end_set("0");
            }
        }

        /// <summary>
        /// 设置开奖操作
        /// </summary>
        /// <param name="tag"></param>
        private void kj_set_send_end_set(string tag) {
            // Stores the choice in Tag for saving, then shows the matching label and icon for "0",
            // "1" or "2"; any other value only changes Tag and leaves the old label and image in
            // place.
            this.kj_set_send_end.Tag = tag;
            if (tag == "0") {
                kj_set_send_end.Content = "发送后,最小化窗口";
                kj_set_send_end.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#000000"));
                Uri uri = new Uri(@"pack://application:,,,/Skin/Img/cls0.gif", UriKind.RelativeOrAbsolute);
                BitmapImage bitmap = new BitmapImage(uri);
                img_send_end.Source = bitmap.Clone();
            }
            if (tag == "1") {
                kj_set_send_end.Content = "发送后,保留窗口";
                kj_set_send_end.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#000000"));
                Uri uri = new Uri(@"pack://application:,,,/Skin/Img/cls1.gif", UriKind.RelativeOrAbsolute);
                BitmapImage bitmap = new BitmapImage(uri);
                img_send_end.Source = bitmap.Clone();
            }
            if (tag == "2") {
                kj_set_send_end.Content = "发送后,关闭窗口";
                kj_set_send_end.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#888888"));
                Uri uri = new Uri(@"pack://application:,,,/Skin/Img/cls2.gif", UriKind.RelativeOrAbsolute);
                BitmapImage bitmap = new BitmapImage(uri);
                img_send_end.Source = bitmap.Clone();
            }
        }

        /// <summary>
        /// Asks the host window to close the send settings; this needs ParentWindow to have been
        /// set.
        /// </summary>
        private void PkButton_colose_Click(object sender, RoutedEventArgs e) {
            this.parentWindow.SetnSendClose();
        }

        private void FButton_Click_QQ_flash(object sender, RoutedEventArgs e) {
            shuax();
        }

        /// <summary>
        /// Gets the open chat window names from QqWxUtil.getlist on a thread-pool task; after the
        /// await, the rest runs on the UI thread, so the lists and list boxes are changed there.
        /// </summary>
        public async void shuax() {
            QqWxUtil qutil = new QqWxUtil();
            var slowTask = Task<List<string>>.Factory.StartNew(() => (qutil.getlist()));
            await slowTask;
            List<string> rests = slowTask.Result;
            if (rests != null) {
                for (int i = rests.Count - 1; i >= 0; i--) {
                    string s = rests[i];
                    // Drops any window whose name appears as a whole comma-separated entry in
                    // Conf.APP_Qq_close; the loop runs backwards so RemoveAt does not skip items.
                    if (("," + Conf.APP_Qq_close + ",").IndexOf("," + s + ",") > -1) {
                        rests.RemoveAt(i);
                    }
                }
            } else {
                // A null result is treated as no open windows, which also clears every selected
                // name below.
                rests = new List<string>();
            }
            // The filtered scan result becomes the new available list.
            this.wccitemsList = rests;
            // Selected names whose window is no longer open are removed, so only open windows can
            // be targets.
            for(int j= this.ycc_itemsList.Count-1;j>=0;j--) {
                string yccname = this.ycc_itemsList[j];
                if (!rests.Contains(yccname)) {
                    this.ycc_itemsList.RemoveAt(j);
                }
            }
            // Selected windows are removed from the available list so no name shows in both boxes.
            foreach (string ycc in this.ycc_itemsList) {
                if (rests.Contains(ycc)) {
                    this.wccitemsList.Remove(ycc);
                }
            }

            ApplyDataBinding();
        }

        /// <summary>
        /// Reads all editor text on the UI thread, because the document cannot be used from another
        /// thread, and passes it through FileHelp.replacernh before sending.
        /// </summary>
        private void FButton_Click_send(object sender, RoutedEventArgs e) {
            TextRange richText = new TextRange(this.richtextlist.Document.ContentStart, this.richtextlist.Document.ContentEnd);
            string nr = richText.Text;
            nr = FileHelp.replacernh(nr);
            // Sends on a separate thread so the UI thread stays free during sending; the apartment
            // state must be set before Start.
            Thread t = new Thread(() => sendnr(nr));
            t.SetApartmentState(ApartmentState.STA);
            t.Start();

        }
        
        /// <summary>
        /// Sends nr to the saved target windows with the saved action and interval: as text when
        /// the saved format is "0", otherwise as an image drawn with the saved font and colours.
        /// </summary>
        public void sendnr(string nr) {
            List<string> names = new List<string>();

            // All settings come from the ini file, so the targets and format are those of the last
            // save, not what the controls show now.
            string isqq_send = IniFiles.instance.IniReadvalue("QQ_Send", "isQQ_send");
            string intevl = IniFiles.instance.IniReadvalue("QQ_Send", "QQ_send_intevl");
            string action = IniFiles.instance.IniReadvalue("QQ_Send", "QQ_send_action");

            string fomat = IniFiles.instance.IniReadvalue("QQ_Send", "QQ_send_format");
            string format_color = IniFiles.instance.IniReadvalue("QQ_Send", "main_com1select");
            string format_fonttype = IniFiles.instance.IniReadvalue("QQ_Send", "main_com2select");
            string format_size = IniFiles.instance.IniReadvalue("QQ_Send", "main_com3select");
            string format_back = IniFiles.instance.IniReadvalue("QQ_Send", "main_com4select");
            string format_ziti = IniFiles.instance.IniReadvalue("QQ_Send", "main_com5_zitijc");
            string qq_send_name = IniFiles.instance.IniReadvalue("QQ_Send", "ycc_itemsList");
            string Yun_set = IniFiles.instance.IniReadvalue("Yun_set", "qq_send_yundz");
            string Yun_setwx = IniFiles.instance.IniReadvalue("Yun_set", "wx_send_yundz");
            string textnr = nr;
            // Decodes the saved window names the same way IniListbox does.
            if (qq_send_name.IndexOf("||") > 0) {
                qq_send_name = qq_send_name.Substring(0, qq_send_name.Length - 2);
                qq_send_name = EncryptUtils.Base64ToString(qq_send_name);
                qq_send_name = EncryptUtils.FromUnicodeString(qq_send_name);
            }
            try {
                names = qq_send_name.Split(',').ToList();
                // Splitting "" still gives one empty name, so the check for an empty saved string
                // is what stops sending with no targets.
                if (names.Count > 0 && qq_send_name != "") {
                    // In text format the content goes as text with an empty image path; the first
                    // argument "1" is passed the same way in both branches.
                    if (fomat == "0") {
                        QqWxSendmsg.sendmsg("1",names, textnr,"", action,int.Parse(intevl));
                    }
                    else {
                        // The saved indices are positions in these lists, the same lists the combo
                        // boxes were filled from, so index n means the item the user saw at
                        // position n.
                        List<FontStyleClass> frlist = SelectList.GetFontStyleList().ToList();
                        List<ColorClass> cllist = SelectList.GetColorList().ToList();
                        List<FontSizeClass> szlist = SelectList.GetFontSizeList().ToList();

                        string qq_zitj = frlist[int.Parse(format_fonttype)].Name;
                        string qq_diz = cllist[int.Parse(format_color)].Name;
                        string qq_dif = cllist[int.Parse(format_back)].Name;
                        // The size name loses "px" before float.Parse; a name such as "14px"
                        // becomes a 14-point font size.
                        string qq_dx = szlist[int.Parse(format_size)].Name.Replace("px", "");


                        System.Drawing.Font font; System.Drawing.Color colorset; System.Drawing.Color bjcolor;

                        try {
                            System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
                            
                            // Uses the first installed font family whose name contains the saved
                            // font name; with no match the family is null, the Font constructor
                            // throws, and the catch below builds the font from the name string
                            // instead.
                            System.Drawing.FontFamily fontfamily = installedFontCollection.Families.Where(d => d.Name.Contains(qq_zitj))
                               .FirstOrDefault();
                            
                            if (format_ziti == "1") {
                                font = new System.Drawing.Font(fontfamily, float.Parse(qq_dx), System.Drawing.FontStyle.Bold);
                            }
                            else {
                                font = new System.Drawing.Font(fontfamily, float.Parse(qq_dx));
                            }
                        } catch (Exception) {
                            // Weight index "1" is the 加粗 item of main_com5_zitijc, so it gives a
                            // bold font in both branches.
                            if (format_ziti == "1") {
                                font = new System.Drawing.Font(qq_zitj, float.Parse(qq_dx), System.Drawing.FontStyle.Bold);
                            }
                            else {
                                font = new System.Drawing.Font(qq_zitj, float.Parse(qq_dx));
                            }
                        }
                        
                        // The colour items' Name values are colour strings (the XAML uses them as
                        // Background), so ColorTranslator.FromHtml turns them into System.Drawing
                        // colours.
                        colorset = System.Drawing.ColorTranslator.FromHtml(qq_diz);
                        bjcolor = System.Drawing.ColorTranslator.FromHtml(qq_dif);
                       

                        // The text is drawn with the background colour first and the text colour
                        // second, in the order TextToBitmap takes them.
                        // The old image is deleted and then saved again at the same path, so each
                        // send uses the newly drawn image; the image is sent with empty text.
                        using (font)
                        using (System.Drawing.Bitmap bitmap = TextToImage.TextToBitmap(textnr, font, bjcolor, colorset))
                        {
                            File.Delete(Conf.pk10_QQ_send_img);
                            bitmap.Save(Conf.pk10_QQ_send_img);
                        }
                        QqWxSendmsg.sendmsg("1",names, "",Conf.pk10_QQ_send_img, action, int.Parse(intevl));
                   }
                }
            } catch (Exception ex) {
                this.Dispatcher.BeginInvoke(new Action(() => MessageBoxx.Info("消息发送失败：" + ex.Message)));
            }
        }

        /// <summary>
        /// Passing an empty list clears the editor and the stored lines.
        /// </summary>
        private void FButton_Click_clear(object sender, RoutedEventArgs e) {
            List<string> ss = new List<string>();
            this.insertridata( ss);
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FButton_Click_copy(object sender, RoutedEventArgs e) {
            // Copies the whole editor text after the same FileHelp.replacernh step used for
            // sending, so the clipboard holds what a send would use.
            try {
                TextRange richText = new TextRange(this.richtextlist.Document.ContentStart, this.richtextlist.Document.ContentEnd);
                string nr =richText.Text;
                nr= FileHelp.replacernh(nr);
                Clipboard.SetText(nr);
            } catch (Exception) {

            }
        }
        /// <summary>
        /// 粘帖
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FButton_Click_paste(object sender, RoutedEventArgs e) {
            // Each CRLF-separated line of the clipboard becomes one paragraph; text without CRLF
            // stays a single paragraph.
            try {
                string clipbox = Clipboard.GetText();
                List<string> clipboxlist = clipbox.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();

                insertridata(clipboxlist);
            } catch (Exception) {

            }
        }

        /// <summary>
        /// 复制当前方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FButton_Click_copy_dqfa(object sender, RoutedEventArgs e) {
            // Loads the host window's current plan into the editor one line per paragraph; with no
            // host window the empty string gives one empty line.
            string fa = "";
            if(this.parentWindow!=null)
            fa = this.parentWindow.get_main_recidbox();
            List<string> clipboxlist = fa.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
            insertridata(clipboxlist);
        }
        /// <summary>
        /// A double-click does the same as the "add" button for the clicked name, with the same
        /// merged-window check.
        /// </summary>
        private void wxc_listbox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
           ListBox listBox = sender as ListBox;
           if (listBox == null || listBox.SelectedItem == null) { return; }

            if (wxc_listbox.SelectedValue != null) {
                string SelectValue = wxc_listbox.SelectedValue.ToString();
                if (SelectValue.IndexOf("等") > 0 && SelectValue.IndexOf("个会话") > 0) {
                    MessageBoxx.Info(SelectValue + " 窗口异常，请取消合并会话窗口");
                    return;
                }
                int nCurSel = wxc_listbox.SelectedIndex;
                if (wccitemsList != null && wccitemsList.Count >= nCurSel){
                    wccitemsList.RemoveAt(nCurSel); 
                }
                ycc_itemsList.Add(SelectValue);
            }
            ApplyDataBinding();
        }

        /// <summary>
        /// A double-click does the same as the "del" button, moving the clicked name back to the
        /// available list.
        /// </summary>
        private void yxc_listbox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBox listBox = sender as ListBox;
            if (listBox == null || listBox.SelectedItem == null) { return; }
            if (yxc_listbox.SelectedValue != null) {
                string SelectValue = yxc_listbox.SelectedValue.ToString();

                int nCurSel = yxc_listbox.SelectedIndex;
                if (ycc_itemsList != null && ycc_itemsList.Count >= nCurSel)
                {
                    ycc_itemsList.RemoveAt(nCurSel);
                }
                wccitemsList.Add(SelectValue);
            }
            ApplyDataBinding();
        }
    }
}
