/*
 * Dialog that takes its starting text from the shared application property "faName" and, on
 * success, writes the trimmed name back to that key and closes. The caller must set "faName",
 * "solutions_dir" and "solutions_type" before showing the window, then read "faName" after it
 * closes. Checks run in a fixed order and stop at the first failure, each one showing a toolkit
 * message box styled by the window resource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Xml;

namespace PK10
{
    /// <summary>
    /// FanganName.xaml 的交互逻辑
    /// </summary>
    public partial class FanganName : Window
    {
        public FanganName()
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // "faName" must already be in the application properties, because the value is
            // converted with ToString here.
            fangannameTextBox.Text = Application.Current.Properties["faName"].ToString();
        }

        //提交方案名
        private void submitButton_Click(object sender, RoutedEventArgs e)
        {
            // The same trimmed text is checked and stored, so "  abc " is saved as "abc". On
            // failure the window stays open for another try.
            if (checkname(fangannameTextBox.Text.Trim()))
            {
                Application.Current.Properties["faName"] = fangannameTextBox.Text.Trim();
                this.Close();
            }
        }

        //校验资金方案名
        private bool checkname(string faname)
        {
            if (faname == "")
            {
                Xceed.Wpf.Toolkit.MessageBox emptyBox = new Xceed.Wpf.Toolkit.MessageBox();
                emptyBox.Caption = "消息提示";
                emptyBox.Text = "请先输入方案名！";
                emptyBox.Width = 200;
                emptyBox.Style = this.Resources["messageBoxStyle"] as Style;
                emptyBox.ShowDialog();
                return(false);
            }
            else if (faname.Length > 10)
            {
                Xceed.Wpf.Toolkit.MessageBox lengthBox = new Xceed.Wpf.Toolkit.MessageBox();
                lengthBox.Caption = "消息提示";
                lengthBox.Text = "方案名不能大于十个字符！";
                lengthBox.Width = 200;
                lengthBox.Style = this.Resources["messageBoxStyle"] as Style;
                lengthBox.ShowDialog();
                return (false);
            }
            else if (faname == "默认方案")
            {
                Xceed.Wpf.Toolkit.MessageBox defaultBox = new Xceed.Wpf.Toolkit.MessageBox();
                defaultBox.Caption = "消息提示";
                defaultBox.Text = "方案名不能是：默认方案！";
                defaultBox.Width = 200;
                defaultBox.Style = this.Resources["messageBoxStyle"] as Style;
                defaultBox.ShowDialog();
                return (false);
            }
            else
            {
                string xmldir = Application.Current.Properties["solutions_dir"].ToString();
                string type = Application.Current.Properties["solutions_type"].ToString();
                // When the plans file is missing, the duplicate check is skipped and the name is
                // accepted.
                if (File.Exists(xmldir))//存在就读取
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external resources referenced by the file are not fetched
                    // during loading.
                    doc.XmlResolver = null;
                    doc.Load(xmldir);
                    XmlElement rootelement = doc.DocumentElement;
                    //得到根元素所有节点
                    XmlNodeList xnl = rootelement.GetElementsByTagName("Solution");
                    for (int i = 0; i < xnl.Count; i++)
                    {
                        // Both attributes must match, so the same name under a different type is
                        // allowed.
                        if ((xnl[i] as XmlElement).GetAttribute("Name") == faname && (xnl[i] as XmlElement).GetAttribute("Type") == type)
                        {
                            Xceed.Wpf.Toolkit.MessageBox existsBox = new Xceed.Wpf.Toolkit.MessageBox();
                            existsBox.Caption = "消息提示";
                            existsBox.Text = "方案名已存在，请重新选择！";
                            existsBox.Width = 200;
                            existsBox.Style = this.Resources["messageBoxStyle"] as Style;
                            existsBox.ShowDialog();
                            return (false);
                        }
                    }
                }
                return (true);
            }
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            // A submitted name is never empty, so an empty value tells the caller the dialog was
            // cancelled. Closing with the title-bar button leaves the starting value unchanged.
            Application.Current.Properties["faName"] = "";
            this.Close();
        }
    }
}
