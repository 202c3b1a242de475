/*
 * Keeps two lists of group names, available (wccitemsList, shown in wxc_listbox) and selected
 * targets (ycc_itemsList, shown in yxc_listbox), moves names between them, and re-binds both boxes
 * through ApplyDataBinding after every change. On construction IniListbox reads the IS_Send
 * section of the INI file, fills in defaults, and sets the three toggle buttons, each of which
 * keeps its state as a "0"/"1"/"2" string in its Tag. Click_QQ_save writes those Tags and the
 * combo indexes back. Sending takes the rich text box content to sendnr on a separate thread, and
 * sendnr reads the saved INI values rather than the controls, so unsaved edits are not used.
 */
using pk10UI.Controls;
using PK10.Main.conf;
using PK10.Main.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using FontFamily = System.Drawing.FontFamily;
using Panel = System.Windows.Controls.Panel;
using RadioButton = System.Windows.Controls.RadioButton;
using UserControl = System.Windows.Controls.UserControl;

namespace PK10.Main.page
{
    /// <summary>
    /// Interaction logic for PageSend_Is.xaml
    /// </summary>
    public partial class PageSend_Is
    {
        /// <summary>
        /// Host window, used to close the page and to fetch the main text; only
        /// FButton_Click_copy_dqfa checks it for null.
        /// </summary>
        private PK10.Main.Windows.SendSet parentWindow;
        /// <summary>
        /// Names that can still be chosen; bound to wxc_listbox and replaced wholesale by shuax.
        /// </summary>
        private List<string> wccitemsList = new List<string>();

        /// <summary>
        /// Chosen target names; bound to yxc_listbox and saved under the ycc_itemsList key in
        /// encoded form.
        /// </summary>
        private List<string> ycc_itemsList = new List<string>();

        /// <summary>
        /// Lines last loaded into the rich text box; insertridata points this field at the caller's
        /// list rather than copying it.
        /// </summary>
        private List<string> richedata = new List<string>();

        /// <summary>
        /// Set by the host; PkButton_colose_Click dereferences it without a check, so it must be
        /// set before the close buttons are used.
        /// </summary>
        public PK10.Main.Windows.SendSet ParentWindow
        {
            set
            {
                this.parentWindow = value;
            }
            get
            {
                return this.parentWindow;
            }
        }

        /// <summary>
        /// The item sources are assigned before IniListbox because IniListbox restores selections
        /// by stored index. sendnr later maps those same indexes back into fresh copies of these
        /// lists, so the lists must keep a stable order.
        /// </summary>
        public PageSend_Is()
        {
            this.InitializeComponent();
            this.main_com4.ItemsSource = SelectList.GetColorList();
            this.main_com1.ItemsSource = SelectList.GetColorList();
            this.main_com2.ItemsSource = SelectList.GetFontStyleList();
            this.main_com2.SelectedValuePath = "ID";
            this.main_com2.DisplayMemberPath = "Name";
            this.main_com3.ItemsSource = SelectList.GetFontSizeList();
            this.main_com3.SelectedValuePath = "ID";
            this.main_com3.DisplayMemberPath = "Name";
            this.IniListbox();
        }

        /// <summary>
        /// Keeps the side column main_s at the same vertical offset as the rich text box; main_s
        /// hides its own scroll bars and only follows.
        /// </summary>
        private void r1_ScrollChanged(object sender, RoutedEventArgs e)
        {
            double verticalOffset = this.richtextlist.VerticalOffset;
            this.main_s.ScrollToVerticalOffset(verticalOffset);
        }

        /// <summary>
        /// Every key is read first; an empty value is then replaced with a default before
        /// Int32.Parse, so stored values must be integer strings such as those Click_QQ_save
        /// writes.
        /// </summary>
        public void IniListbox()
        {
            string str = IniFiles.instance.IniReadvalue("IS_Send", "isIS_send");
            string value = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_intevl");
            string str1 = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_action");
            string value1 = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_format");
            string str2 = IniFiles.instance.IniReadvalue("IS_Send", "main_com1select");
            string str3 = IniFiles.instance.IniReadvalue("IS_Send", "main_com2select");
            string str4 = IniFiles.instance.IniReadvalue("IS_Send", "main_com3select");
            string str5 = IniFiles.instance.IniReadvalue("IS_Send", "main_com4select");
            string str6 = IniFiles.instance.IniReadvalue("IS_Send", "ycc_itemsList");
            string str7 = IniFiles.instance.IniReadvalue("IS_Send", "main_com5_zitijc");
            string str8 = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_fs");
            if (str8 == "")
            {
                str8 = "0";
            }
            // Any action value other than "0" or "1", an empty one included, loads as "0" here, so
            // the empty check further down leaves it as "0".
            if ((str1 != "0") && (str1 != "1"))
            {
                str1 = "0";
            }
            this.sendfs_combox.SelectedIndex = Int32.Parse(str8);
            if (str == "")
            {
                str = "0";
            }
            // Missing auto-send setting defaults to "0", which setswicheset shows as auto-send on.
            this.setswicheset(str);
            if (value == "")
            {
                value = "200";
            }
            // The interval defaults to 200 and is read back as an integer from the text
            // Click_QQ_save wrote from the DoubleUpDown value.
            this.willopentime.Value = (double)Int32.Parse(value);
            if (str1 == "")
            {
                str1 = "1";
            }
            this.kj_set_send_end_set(str1);
            if (value1 == "")
            {
                value1 = "1";
            }
            this.setsend_ISset(value1);
            if (str2 == "")
            {
                str2 = "0";
            }
            if (str7 == "")
            {
                str7 = "0";
            }
            this.main_com1.SelectedIndex = Int32.Parse(str2);
            if (str3 == "")
            {
                str3 = "0";
            }
            this.main_com2.SelectedIndex = Int32.Parse(str3);
            // Default font size index 4 and background colour index 12 are positions in
            // GetFontSizeList and GetColorList.
            if (str4 == "")
            {
                str4 = "4";
            }
            this.main_com3.SelectedIndex = Int32.Parse(str4);
            if (str5 == "")
            {
                str5 = "12";
            }
            this.main_com4.SelectedIndex = Int32.Parse(str5);
            // A saved list ending in the "||" marker is decoded by dropping those two characters,
            // then Base64ToString, then FromUnicodeString, reversing the steps in Click_QQ_save. A
            // value without the marker is split as a plain comma list.
            if (str6.Length > 0)
            {
                if (str6.IndexOf("||") > 0)
                {
                    str6 = str6.Substring(0, str6.Length - 2);
                    str6 = EncryptUtils.Base64ToString(str6);
                    str6 = EncryptUtils.FromUnicodeString(str6);
                }
                this.ycc_itemsList = Enumerable.ToList<string>(str6.Split(new char[] { ',' }));
            }
            else
            {
                this.ycc_itemsList = new System.Collections.Generic.List<string>();
            }
            this.main_com5_zitijc.SelectedIndex = Int32.Parse(str7);
            // The available list starts empty and shuax fills it later; yxc_listbox is bound to
            // the same ycc_itemsList instance that the move handlers change.
            this.wxc_listbox.ItemsSource = new System.Collections.Generic.List<string>();
            this.yxc_listbox.ItemsSource = this.ycc_itemsList;
            // shuax is async void and returns at its first await, so the constructor finishes
            // before the available names arrive.
            this.shuax();
        }

        /// <summary>
        /// Replaces the rich text box content with one Paragraph per string and scrolls to the end.
        /// For example, pasting "a\r\nb" gives two paragraphs. Clear empties the list object stored
        /// by the previous call before the field is pointed at the new one.
        /// </summary>
        private void insertridata(List<string> rcidata)
        {
            this.richtextlist.Document.Blocks.Clear();
            this.richedata.Clear();
            this.richedata = rcidata;
            for (int i = 0; i < rcidata.Count; i++)
            {
                Paragraph paragraph = new Paragraph();
                Run item = new Run
                {
                    Text = rcidata[i]
                };
                paragraph.Inlines.Add(item);
                this.richtextlist.Document.Blocks.Add(paragraph);
            }
            this.richtextlist.ScrollToEnd();
        }

        /// <summary>
        /// The button Tag from the XAML selects the action. "add" and "del" move the selected name
        /// to the end of the other list, while "add_all" and "del_all" move every name. The boxes
        /// are re-bound in every branch, even when nothing was selected.
        /// </summary>
        private void FButton_saixuan_Click(object sender, RoutedEventArgs e)
        {
            string text = ((FrameworkElement)e.Source).Tag.ToString();
            if (text == "add")
            {
                if (this.wxc_listbox.SelectedValue != null)
                {
                    // The name is removed by index, which matches the ListBox position because the
                    // list itself is the ItemsSource.
                    string item = this.wxc_listbox.SelectedValue.ToString();
                    int selectedIndex = this.wxc_listbox.SelectedIndex;
                    if (this.wccitemsList != null && this.wccitemsList.Count >= selectedIndex)
                    {
                        this.wccitemsList.RemoveAt(selectedIndex);
                    }
                    this.ycc_itemsList.Add(item);
                }
                this.ApplyDataBinding();
            }
            else if (text == "del")
            {
                if (this.yxc_listbox.SelectedValue != null)
                {
                    string item2 = this.yxc_listbox.SelectedValue.ToString();
                    int selectedIndex2 = this.yxc_listbox.SelectedIndex;
                    if (this.ycc_itemsList != null && this.ycc_itemsList.Count >= selectedIndex2)
                    {
                        this.ycc_itemsList.RemoveAt(selectedIndex2);
                    }
                    this.wccitemsList.Add(item2);
                }
                this.ApplyDataBinding();
            }
            else if (text == "add_all")
            {
                // Names are appended in order with no duplicate check, then the source list is
                // emptied.
                foreach (string current in this.wccitemsList)
                {
                    this.ycc_itemsList.Add(current);
                }
                this.wccitemsList.Clear();
                this.ApplyDataBinding();
            }
            else if (text == "del_all")
            {
                foreach (string current2 in this.ycc_itemsList)
                {
                    this.wccitemsList.Add(current2);
                }
                this.ycc_itemsList.Clear();
                this.ApplyDataBinding();
            }
        }

        /// <summary>
        /// A plain List raises no change notifications, and assigning the same instance again would
        /// not make the ListBox re-read it. Setting null first forces both boxes to show the
        /// current contents.
        /// </summary>
        private void ApplyDataBinding()
        {
            this.wxc_listbox.ItemsSource = null;
            this.yxc_listbox.ItemsSource = null;
            this.yxc_listbox.ItemsSource = this.ycc_itemsList;
            this.wxc_listbox.ItemsSource = this.wccitemsList;
        }

        /// <summary>
        /// Flips the send format between "0" (text) and "1" (image).
        /// </summary>
        private void FButton_Click_GS(object sender, RoutedEventArgs e)
        {
            if (this.qq_sendgs_fomart.Tag.ToString() == "0")
            {
                this.setsend_ISset("1");
            }
            else
            {
                this.setsend_ISset("0");
            }
        }

        /// <summary>
        /// The Tag is saved as IS_send_format, and sendnr sends plain text only when it is "0".
        /// That is why the five style combos are disabled for "0": they only affect image
        /// rendering. Any other value is shown as image format.
        /// </summary>
        private void setsend_ISset(string content)
        {
            this.qq_sendgs_fomart.Tag = content;
            if (content == "0")
            {
                this.main_com1.IsEnabled = false;
                this.main_com2.IsEnabled = false;
                this.main_com3.IsEnabled = false;
                this.main_com4.IsEnabled = false;
                this.main_com5_zitijc.IsEnabled = false;
                this.qq_sendgs_fomart.Content = "文字格式";
                return;
            }
            this.qq_sendgs_fomart.Content = "图片格式";
            this.main_com1.IsEnabled = true;
            this.main_com2.IsEnabled = true;
            this.main_com3.IsEnabled = true;
            this.main_com4.IsEnabled = true;
            this.main_com5_zitijc.IsEnabled = true;
        }

        /// <summary>
        /// Collects each toggle Tag and combo index as a string. Target names are joined with
        /// commas, the trailing comma is dropped, and the text is encoded and marked with "||". For
        /// example, ["A","B"] becomes "A,B" before encoding. An empty list writes "", which loads
        /// back as an empty list, and a comma inside a name would split it into two entries on
        /// load.
        /// </summary>
        private void Click_QQ_save(object sender, RoutedEventArgs e)
        {
            string text = this.kj_set_send.Tag.ToString();
            string str = this.willopentime.Value.ToString();
            string text2 = this.kj_set_send_end.Tag.ToString();
            string text3 = this.qq_sendgs_fomart.Tag.ToString();
            string str2 = this.main_com1.SelectedIndex.ToString();
            string str3 = this.main_com2.SelectedIndex.ToString();
            string str4 = this.main_com3.SelectedIndex.ToString();
            string str5 = this.main_com4.SelectedIndex.ToString();
            string text4 = "";
            foreach (string current in this.ycc_itemsList)
            {
                text4 = text4 + current + ",";
            }
            if (text4.Length > 1)
            {
                text4 = text4.Substring(0, text4.Length - 1);
                text4 = EncryptUtils.ToUnicodeString(text4);
                text4 = EncryptUtils.StringToBase64(text4);
                text4 += "||";
            }
            IniFiles.instance.IniWritevalue("IS_Send", "isIS_send", text);
            IniFiles.instance.IniWritevalue("IS_Send", "IS_send_intevl", str);
            IniFiles.instance.IniWritevalue("IS_Send", "IS_send_action", text2);
            IniFiles.instance.IniWritevalue("IS_Send", "IS_send_format", text3);
            IniFiles.instance.IniWritevalue("IS_Send", "main_com1select", str2);
            IniFiles.instance.IniWritevalue("IS_Send", "main_com2select", str3);
            IniFiles.instance.IniWritevalue("IS_Send", "main_com3select", str4);
            IniFiles.instance.IniWritevalue("IS_Send", "main_com4select", str5);
            IniFiles.instance.IniWritevalue("IS_Send", "ycc_itemsList", text4);
            IniFiles.instance.IniWritevalue("IS_Send", "main_com5_zitijc", this.main_com5_zitijc.SelectedIndex.ToString());
            IniFiles.instance.IniWritevalue("IS_Send", "IS_send_fs", this.sendfs_combox.SelectedIndex.ToString());
            MessageBoxx.Info("保存成功!");
        }

        /// <summary>
        /// Same toggle as clicking kj_icon: a Tag of "0" becomes "1", anything else becomes "0".
        /// </summary>
        private void FButton_kj_Click(object sender, RoutedEventArgs e)
        {
            string text = this.kj_set_send.Tag.ToString();
            if (text == "0")
            {
                this.setswicheset("1");
                return;
            }
            this.setswicheset("0");
        }

        /// <summary>
        /// The Tag is saved as isIS_send. "0" shows the green icon and the label for automatic
        /// sending on draw, and any other value is stored as "1" and shown in grey as automatic
        /// group sending closed. The icon size changes with the state as well.
        /// </summary>
        public void setswicheset(string tag)
        {
            if (tag == "0")
            {
                this.kj_set_send.Tag = "0";
                this.kj_icon.Text = "\uE62A";
                this.kj_icon.FontSize = 12.0;
                Color value = (Color)ColorConverter.ConvertFromString("#5ca753");
                Color value2 = (Color)ColorConverter.ConvertFromString("#000000");
                this.kj_icon.Foreground = new SolidColorBrush(value);
                this.kj_set_send.Foreground = new SolidColorBrush(value2);
                this.kj_set_send.MouseOverForeground = new SolidColorBrush(value2);
                this.kj_set_send.PressedForeground = new SolidColorBrush(value2);
                this.kj_set_send.Content = "开奖自动发送";
                return;
            }
            this.kj_set_send.Tag = "1";
            this.kj_icon.Text = "\uE60A";
            Color value3 = (Color)ColorConverter.ConvertFromString("#ff0000");
            Color value4 = (Color)ColorConverter.ConvertFromString("#808080");
            this.kj_icon.Foreground = new SolidColorBrush(value3);
            this.kj_icon.FontSize = 10.0;
            this.kj_set_send.Foreground = new SolidColorBrush(value4);
            this.kj_set_send.MouseOverForeground = new SolidColorBrush(value4);
            this.kj_set_send.PressedForeground = new SolidColorBrush(value4);
            this.kj_set_send.Content = "自动群发已关闭";
        }

        /// <summary>
        /// Also wired to kj_icon_2 beside the format button, so clicking that icon toggles the
        /// auto-send state, not the format.
        /// </summary>
        private void kj_icon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string text = this.kj_set_send.Tag.ToString();
            if (text == "0")
            {
                this.setswicheset("1");
                return;
            }
            this.setswicheset("0");
        }

        /// <summary>
        /// Switches between "0" and "1" only: a Tag of "0" becomes "1" and anything else becomes
        /// "0".
        /// </summary>
        private void kj_set_send_end_Click(object sender, RoutedEventArgs e)
        {
            string text = this.kj_set_send_end.Tag.ToString();
            if (text == "0")
            {
                this.kj_set_send_end_set("1");
                return;
            }
            this.kj_set_send_end_set("0");
        }

        /// <summary>
        /// The Tag is saved as IS_send_action and passed to sendmsg_is. "0" means minimise the
        /// window after sending, "1" keep it, and "2" close it; each also loads a matching gif from
        /// the application's pack resources. Any other tag is stored but leaves the label and image
        /// unchanged.
        /// </summary>
        private void kj_set_send_end_set(string tag)
        {
            this.kj_set_send_end.Tag = tag;
            if (tag == "0")
            {
                this.kj_set_send_end.Content = "发送后,最小化窗口";
                this.kj_set_send_end.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#000000"));
                Uri uriSource = new Uri("pack://application:,,,/Skin/Img/cls0.gif", UriKind.RelativeOrAbsolute);
                System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage(uriSource);
                this.img_send_end.Source = bitmapImage.Clone();
            }
            if (tag == "1")
            {
                this.kj_set_send_end.Content = "发送后,保留窗口";
                this.kj_set_send_end.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#000000"));
                Uri uriSource2 = new Uri("pack://application:,,,/Skin/Img/cls1.gif", UriKind.RelativeOrAbsolute);
                System.Windows.Media.Imaging.BitmapImage bitmapImage2 = new System.Windows.Media.Imaging.BitmapImage(uriSource2);
                this.img_send_end.Source = bitmapImage2.Clone();
            }
            if (tag == "2")
            {
                this.kj_set_send_end.Content = "发送后,关闭窗口";
                this.kj_set_send_end.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#888888"));
                Uri uriSource3 = new Uri("pack://application:,,,/Skin/Img/cls2.gif", UriKind.RelativeOrAbsolute);
                System.Windows.Media.Imaging.BitmapImage bitmapImage3 = new System.Windows.Media.Imaging.BitmapImage(uriSource3);
                this.img_send_end.Source = bitmapImage3.Clone();
            }
        }

        /// <summary>
        /// Closing is left to the host window.
        /// </summary>
        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            this.parentWindow.SetnSendClose();
        }

        /// <summary>
        /// Reloads the available names and drops selected names that are no longer present.
        /// </summary>
        private void FButton_Click_QQ_flash(object sender, RoutedEventArgs e)
        {
            this.shuax();
        }

        /// <summary>
        /// getISlist runs on a thread-pool task. The code after await resumes on the UI thread's
        /// synchronization context, so the list fields and ListBoxes are updated there. Excluded
        /// names are filtered out, selected names that are no longer available are dropped, and the
        /// remaining selected names are taken off the available side. For example, available
        /// [A,B,C] with selected [B,D] ends as available [A,C] and selected [B].
        /// </summary>
        public async void shuax()
        {
            QqWxUtil qutil = new QqWxUtil();
            System.Threading.Tasks.Task<List<string>> slowTask = System.Threading.Tasks.Task<List<string>>.Factory.StartNew(() => qutil.getISlist());
            await slowTask;
            List<string> wccname_itemsList = slowTask.Result;
            if (wccname_itemsList == null)
            {
                return;
            }
            if (wccname_itemsList != null)
            {
                // The loop walks backwards so RemoveAt does not shift the indexes still to be
                // visited.
                for (int i = wccname_itemsList.Count - 1; i >= 0; i--)
                {
                    string ccname_item = wccname_itemsList[i];
                    // A name is excluded when it appears as a whole comma-separated entry in
                    // Conf.APP_Qq_close.
                    if (("," + Conf.APP_Qq_close + ",").IndexOf("," + ccname_item + ",") > -1)
                    {
                        wccname_itemsList.RemoveAt(i);
                    }
                }
            }
            // The field takes the returned list object itself, so later moves change that list.
            this.wccitemsList = wccname_itemsList;
            for (int j = this.ycc_itemsList.Count - 1; j >= 0; j--)
            {
                string yccname = this.ycc_itemsList[j];
                if (!wccname_itemsList.Contains(yccname))
                {
                    this.ycc_itemsList.RemoveAt(j);
                }
            }
            // Removing from wccitemsList here does not disturb the loop, which enumerates
            // ycc_itemsList.
            foreach (string ycc in this.ycc_itemsList)
            {
                if (wccname_itemsList.Contains(ycc))
                {
                    this.wccitemsList.Remove(ycc);
                }
            }
            this.ApplyDataBinding();
        }

        /// <summary>
        /// The text is normalised with FileHelp.replacernh, as in FButton_Click_copy, then sent on
        /// a new thread so the UI stays responsive. SetApartmentState has to be called before
        /// Start.
        /// </summary>
        private void FButton_Click_send(object sender, RoutedEventArgs e)
        {
            TextRange textRange = new TextRange(this.richtextlist.Document.ContentStart, this.richtextlist.Document.ContentEnd);
            string nr = textRange.Text;
            nr = FileHelp.replacernh(nr);
            System.Threading.Thread thread = new Thread(() => {
                sendnr(nr);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs off the UI thread and touches no controls, reading every setting from the INI file
        /// instead, so only saved settings apply. The target list is decoded the same way as in
        /// IniListbox.
        /// </summary>
        public void sendnr(string nr)
        {
            List<string> ycc_itemsList2 = new List<string>();
            string isIS_send = IniFiles.instance.IniReadvalue("IS_Send", "isIS_send");
            string IS_send_intevl = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_intevl");
            string IS_send_action = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_action");
            string IS_send_format = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_format");
            string main_com1select = IniFiles.instance.IniReadvalue("IS_Send", "main_com1select");
            string main_com2select = IniFiles.instance.IniReadvalue("IS_Send", "main_com2select");
            string main_com3select = IniFiles.instance.IniReadvalue("IS_Send", "main_com3select");
            string main_com4select = IniFiles.instance.IniReadvalue("IS_Send", "main_com4select");
            string main_com5_zitijc = IniFiles.instance.IniReadvalue("IS_Send", "main_com5_zitijc");
            string ycc_itemsListreader = IniFiles.instance.IniReadvalue("IS_Send", "ycc_itemsList");
            string nr1 = nr;
            string IS_send_fs = IniFiles.instance.IniReadvalue("IS_Send", "IS_send_fs");
            if (IS_send_fs == "")
            {
                IS_send_fs = "0";
            }
            // The saved sendfs_combox index, passed to sendmsg_is as its last argument.
            int ISsendType = Int32.Parse(IS_send_fs);

            if (ycc_itemsListreader.IndexOf("||") > 0)
            {
                ycc_itemsListreader = ycc_itemsListreader.Substring(0, ycc_itemsListreader.Length - 2);
                ycc_itemsListreader = EncryptUtils.Base64ToString(ycc_itemsListreader);
                ycc_itemsListreader = EncryptUtils.FromUnicodeString(ycc_itemsListreader);
            }
            try
            {
                // Split on "" yields one empty element, so Count is 1 even with no saved targets;
                // the check against "" is what stops sending in that case.
                ycc_itemsList2 = Enumerable.ToList<string>(ycc_itemsListreader.Split(new char[] { ',' }));
                if (ycc_itemsList2.Count > 0&&ycc_itemsListreader!="")
                {
                    // Text format passes the content and an empty image path; image format renders
                    // the content to a file and passes its path with empty text.
                    if (IS_send_format == "0")
                    {
                        QqWxSendmsg.sendmsg_is("1", ycc_itemsList2, nr1, "", IS_send_action, Int32.Parse(IS_send_intevl),ISsendType);
                    }
                    else
                    {
                        // The stored combo indexes are mapped back through fresh copies of the
                        // same lists the combos use. The size Name has "px" removed before
                        // float.Parse, so a Name of "14px" would give 14.
                        List<FontStyleClass> FontStyleList = Enumerable.ToList<FontStyleClass>(SelectList.GetFontStyleList());
                        List<ColorClass> colorlist = Enumerable.ToList<ColorClass>(SelectList.GetColorList());
                        List<FontSizeClass> fontSizeclasslist = Enumerable.ToList<FontSizeClass>(SelectList.GetFontSizeList());
                        string IS_zitj = FontStyleList[Int32.Parse(main_com2select)].Name;
                        string IS_BarColor = colorlist[Int32.Parse(main_com4select)].Name;
                        string IS_zitiScolor1 = colorlist[Int32.Parse(main_com1select)].Name;
                        string fantsize = fontSizeclasslist[Int32.Parse(main_com3select)].Name.Replace("px", "");
                        Font stringFont;
                        try
                        {
                            InstalledFontCollection fonts = new InstalledFontCollection();
                            // Picks the first installed family whose Name contains the chosen font
                            // name. If none matches, FirstOrDefault returns null and the Font
                            // constructor throws, so the catch builds the font from the name
                            // string instead.
                            FontFamily fontFamily = Enumerable.FirstOrDefault<FontFamily>(Enumerable.Where<FontFamily>(fonts.Families, (FontFamily d) => d.Name.Contains(IS_zitj)));
                            if (main_com5_zitijc == "1")
                            {
                                stringFont = new Font(fontFamily, float.Parse(fantsize), System.Drawing.FontStyle.Bold);
                            }
                            else
                            {
                                stringFont = new Font(fontFamily, float.Parse(fantsize));
                            }
                        }
                        catch (Exception ex)
                        {
                            if (main_com5_zitijc == "1")
                            {
                                stringFont = new Font(IS_zitj, float.Parse(fantsize), System.Drawing.FontStyle.Bold);
                            }
                            else
                            {
                                stringFont = new Font(IS_zitj, float.Parse(fantsize));
                            }
                        }
                        // The colour Names must be HTML colour names or #hex strings for
                        // ColorTranslator.FromHtml; the XAML colour template binds the same Names
                        // as Border backgrounds.
                        System.Drawing.Color fengcolor = System.Drawing.ColorTranslator.FromHtml(IS_BarColor);
                        System.Drawing.Color zitiColor = System.Drawing.ColorTranslator.FromHtml(IS_zitiScolor1);
                        // The text is drawn with the chosen font, background and text colour. Any
                        // earlier image at Conf.pk10_IS_send_img is deleted before the new bitmap
                        // is saved there, and that path is then handed to sendmsg_is.
                        using (stringFont)
                        using (Bitmap bitmap2 = TextToImage.TextToBitmap(nr1, stringFont, fengcolor, zitiColor))
                        {
                            System.IO.File.Delete(Conf.pk10_IS_send_img);
                            bitmap2.Save(Conf.pk10_IS_send_img);
                        }
                        QqWxSendmsg.sendmsg_is("1", ycc_itemsList2, "", Conf.pk10_IS_send_img, IS_send_action, Int32.Parse(IS_send_intevl),ISsendType);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Dispatcher.BeginInvoke(new Action(() => MessageBoxx.Info("消息发送失败：" + ex.Message)));
            }

        }

        /// <summary>
        /// An empty list leaves the rich text box with no paragraphs and an empty richedata.
        /// </summary>
        private void FButton_Click_clear(object sender, RoutedEventArgs e)
        {
            List<string> rcidata = new System.Collections.Generic.List<string>();
            this.insertridata(rcidata);
        }

        /// <summary>
        /// Copies the same normalised text that sending would use; clipboard failures are
        /// swallowed.
        /// </summary>
        private void FButton_Click_copy(object sender, RoutedEventArgs e)
        {
            try
            {
                TextRange textRange = new TextRange(this.richtextlist.Document.ContentStart, this.richtextlist.Document.ContentEnd);
                string text = textRange.Text;
                text = FileHelp.replacernh(text);
                Clipboard.SetText(text);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Splits only on "\r\n", one paragraph per line, so a trailing line break gives an empty
        /// last paragraph.
        /// </summary>
        private void FButton_Click_paste(object sender, RoutedEventArgs e)
        {
            try
            {
                string text = Clipboard.GetText();
                List<string> rcidata = Enumerable.ToList<string>(text.Split(new string[] { "\r\n" }, StringSplitOptions.None));
                this.insertridata(rcidata);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// With no parent window the text is "", which splits into one empty line and so one empty
        /// paragraph.
        /// </summary>
        private void FButton_Click_copy_dqfa(object sender, RoutedEventArgs e)
        {
            string main_recidbox = "";
            if (this.parentWindow != null)
            {
                main_recidbox = this.parentWindow.get_main_recidbox();
            }
            List<string> rcidata = Enumerable.ToList<string>(main_recidbox.Split(new string[] { "\r\n" }, StringSplitOptions.None));
            this.insertridata(rcidata);
        }

        /// <summary>
        /// Does the same as the "add" button, after checking that the clicked ListBox has a
        /// selected item.
        /// </summary>
        private void wxc_listbox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBox listBox = sender as ListBox;
            if (listBox == null || listBox.SelectedItem == null)
            {
                return;
            }
            if (this.wxc_listbox.SelectedValue != null)
            {
                string item = this.wxc_listbox.SelectedValue.ToString();
                int selectedIndex = this.wxc_listbox.SelectedIndex;
                if (this.wccitemsList != null && this.wccitemsList.Count >= selectedIndex)
                {
                    this.wccitemsList.RemoveAt(selectedIndex);
                }
                this.ycc_itemsList.Add(item);
            }
            this.ApplyDataBinding();
        }

        /// <summary>
        /// Does the same as the "del" button, moving the selected target back to the available
        /// list.
        /// </summary>
        private void yxc_listbox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBox listBox = sender as ListBox;
            if (listBox == null || listBox.SelectedItem == null)
            {
                return;
            }
            if (this.yxc_listbox.SelectedValue != null)
            {
                string item = this.yxc_listbox.SelectedValue.ToString();
                int selectedIndex = this.yxc_listbox.SelectedIndex;
                if (this.ycc_itemsList != null && this.ycc_itemsList.Count >= selectedIndex)
                {
                    this.ycc_itemsList.RemoveAt(selectedIndex);
                }
                this.wccitemsList.Add(item);
            }
            this.ApplyDataBinding();
        }
    }
}
