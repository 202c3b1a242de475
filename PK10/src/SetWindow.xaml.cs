using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml;

namespace PK10
{
    /// <summary>
    /// The software and send settings, one tab each: Settings.xml (sound, tray, balloon), and in the
    /// user's folder QFConfig.xml, QQConfig.xml, WXConfig.xml and SoftConfig.xml. Saving writes the
    /// files and the main window's settings at once.
    /// </summary>
    public partial class SetWindow : Window
    {
        public const int SoftwareTab = 0, QFTab = 1, QQTab = 2, WXTab = 3, SoftTab = 4;

        /// <summary>A WeChat target; Checked ones are sent to ("Y" in WXnames_checked).</summary>
        public class WXTarget
        {
            public string Name { get; set; }
            public bool Checked { get; set; }
        }

        private readonly MainWindow main;
        private readonly ObservableCollection<WXTarget> wxTargets = new ObservableCollection<WXTarget>();

        public SetWindow(MainWindow main, int tab = SoftwareTab)
        {
            InitializeComponent();
            this.main = main;
            setTabControl.SelectedIndex = tab;

            soundCheckBox.IsChecked = main.enable_soundtip;
            hidetrayCheckBox.IsChecked = main.enable_hidetray;
            bubbleCheckBox.IsChecked = main.enable_bubbletip;

            shownumSpin.Value = main.QF_Conf.shownum;
            appendCheckBox.IsChecked = main.QF_Conf.appendkjdata;
            try { fontColorPicker.SelectedColor = (Color)ColorConverter.ConvertFromString(main.QF_Conf.picfontcolor); }
            catch (FormatException) { }

            qqnamesTextBox.Text = string.Join(Environment.NewLine, main.Qun_Conf.QQnames);
            qqheaderTextBox.Text = main.Qun_Conf.header;
            qqadsTextBox.Text = main.Qun_Conf.ads;

            WX_Config wx = main.WX_Conf;
            for (int i = 0; i < wx.WXnames.Count; i++)
                wxTargets.Add(new WXTarget { Name = wx.WXnames[i], Checked = i < wx.WXnames_checked.Count && wx.WXnames_checked[i] == "Y" });
            wxnamesListBox.ItemsSource = wxTargets;
            wxheaderTextBox.Text = wx.header;
            wxadsTextBox.Text = wx.ads;
            wxformatComboBox.SelectedIndex = wx.format == "图片" ? 1 : 0;
            wxdelaySpin.Value = wx.delay;
            wxxSpin.Value = wx.x;
            wxySpin.Value = wx.y;

            softheaderTextBox.Text = main.Soft_Conf.header;
            softadsTextBox.Text = main.Soft_Conf.ads;
        }

        private void wxaddButton_Click(object sender, RoutedEventArgs e)
        {
            string name = wxnameTextBox.Text.Trim().Replace(",", "");
            if (name == "" || wxTargets.Any(t => t.Name == name)) return;
            wxTargets.Add(new WXTarget { Name = name, Checked = true });
            wxnameTextBox.Text = "";
        }

        private void wxdeleteButton_Click(object sender, RoutedEventArgs e)
        {
            WXTarget target = wxnamesListBox.SelectedItem as WXTarget;
            if (target != null) wxTargets.Remove(target);
        }

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            main.enable_soundtip = soundCheckBox.IsChecked == true;
            main.enable_hidetray = hidetrayCheckBox.IsChecked == true;
            main.enable_bubbletip = bubbleCheckBox.IsChecked == true;
            string settings = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\Settings.xml";
            Save(settings, "Settings", "EnableSoundTip", Flag(main.enable_soundtip), "EnableHideTray", Flag(main.enable_hidetray), "EnableBubbleTip", Flag(main.enable_bubbletip));

            QF_Conf qf = main.QF_Conf;
            qf.shownum = shownumSpin.Value ?? qf.shownum;
            qf.appendkjdata = appendCheckBox.IsChecked == true;
            if (fontColorPicker.SelectedColor != null) qf.picfontcolor = fontColorPicker.SelectedColor.Value.ToString();
            Save(main.UserDir + "\\QFConfig.xml", "QFConfig", "Shownum", qf.shownum.ToString(), "Appendkjdata", Flag(qf.appendkjdata), "Picfontcolor", qf.picfontcolor);

            Qun_Config qq = main.Qun_Conf;
            qq.QQnames = qqnamesTextBox.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim().Replace(",", "")).Where(n => n != "").ToList();
            qq.header = qqheaderTextBox.Text;
            qq.ads = qqadsTextBox.Text;
            Save(main.UserDir + "\\QQConfig.xml", "QQConfig", "QQNames", string.Join(",", qq.QQnames), "Header", qq.header, "Ads", qq.ads);

            WX_Config wx = main.WX_Conf;
            wx.WXnames = wxTargets.Select(t => t.Name).ToList();
            wx.WXnames_checked = wxTargets.Select(t => t.Checked ? "Y" : "N").ToList();
            wx.header = wxheaderTextBox.Text;
            wx.ads = wxadsTextBox.Text;
            wx.format = ((ComboBoxItem)wxformatComboBox.SelectedItem).Content.ToString();
            wx.delay = wxdelaySpin.Value ?? wx.delay;
            wx.x = wxxSpin.Value ?? wx.x;
            wx.y = wxySpin.Value ?? wx.y;
            Save(main.UserDir + "\\WXConfig.xml", "WXConfig", "Format", wx.format, "Delay", wx.delay.ToString(), "Header", wx.header, "Ads", wx.ads,
                "WXNames", string.Join(",", wx.WXnames), "WXNames_checked", string.Join(",", wx.WXnames_checked), "X", wx.x.ToString(), "Y", wx.y.ToString());

            main.Soft_Conf.header = softheaderTextBox.Text;
            main.Soft_Conf.ads = softadsTextBox.Text;
            Save(main.UserDir + "\\SoftConfig.xml", "SoftConfig", "Header", main.Soft_Conf.header, "Ads", main.Soft_Conf.ads);
            Close();
        }

        private static string Flag(bool on)
        {
            return on ? "true" : "false";
        }

        /// <summary>Writes one element with the given attribute name/value pairs as the whole file.</summary>
        private static void Save(string file, string root, params string[] attributes)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement config = doc.CreateElement(root);
            for (int i = 0; i < attributes.Length; i += 2) config.SetAttribute(attributes[i], attributes[i + 1] ?? "");
            doc.AppendChild(config);
            doc.Save(file);
        }
    }
}
