/*
 * Modal dialog that names a new formula for Formula. The constructor prefills a suggested name.
 * Confirm trims the text, checks that it is non-empty, at most 10 characters and not already a
 * Name in the plan file, then writes it to the parent's gsName and closes. Cancel writes an empty
 * string instead. addbutton_Click reads gsName after ShowDialog returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using Xceed.Wpf.Toolkit;
namespace PK10
{
    /// <summary>
    /// GongshiName.xaml 的交互逻辑
    /// </summary>
    public partial class GongshiName : Window
    {
        public Formula pParent;
        private string planxml_dir;
        public GongshiName()
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        public GongshiName(Formula pFormula, string name, string dir)
            : this()
        {
            pParent = pFormula;
            planxml_dir = dir;
            gongshinameTextBox.Text = name;
        }

        private void submitButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (checkname(gongshinameTextBox.Text.Trim()))
            {
                pParent.gsName = gongshinameTextBox.Text.Trim();
                this.Close();
            }
        }

        /// <summary>
        /// Each failed rule shows a message and returns false, leaving the dialog open. The XML is
        /// reloaded on every attempt and names are compared exactly. Length counts UTF-16 chars, so
        /// "公式10" counts as 4.
        /// </summary>
        private bool checkname(string gsname)
        {
            if (gsname == "")
            {
                Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                mb.Caption = "消息提示";
                mb.Text = "请先输入公式名！";
                mb.Width = 200;
                mb.Style = (Style)this.Resources["messageBoxStyle"];
                mb.ShowDialog();
                return false;
            }
            else if (gsname.Length > 10)
            {
                Xceed.Wpf.Toolkit.MessageBox mb2 = new Xceed.Wpf.Toolkit.MessageBox();
                mb2.Caption = "消息提示";
                mb2.Text = "公式名不能大于十个字符！";
                mb2.Width = 200;
                mb2.Style = (Style)this.Resources["messageBoxStyle"];
                mb2.ShowDialog();
                return false;
            }
            else
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(planxml_dir);
                XmlElement rootel = xml.DocumentElement;
                XmlNodeList rootNode = rootel.GetElementsByTagName("PlanParameter");
                for (int i = 0; i < rootNode.Count; i++)
                {
                    if ((rootNode[i] as XmlElement).GetAttribute("Name") == gsname)
                    {
                        Xceed.Wpf.Toolkit.MessageBox mb1 = new Xceed.Wpf.Toolkit.MessageBox();
                        mb1.Caption = "消息提示";
                        mb1.Text = "公式名已存在，请重新选择！";
                        mb1.Width = 200;
                        mb1.Style = (Style)this.Resources["messageBoxStyle"];
                        mb1.ShowDialog();
                        return false;
                    }
                }
                return true;
            }
        }

        private void cancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The empty name tells addbutton_Click to stop without saving.
            pParent.gsName = "";
            this.Close();
        }
    }
}
