/*
 * Fills two labels with the application title and version from Conf as soon as the XAML is loaded.
 * The title-bar button closes the dialog, and the hyperlink opens a fixed site link through
 * Conf.openother_link.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using pk10UI.Controls;
using PK10.Main.conf;
using PK10.Main.Util;


namespace PK10.Main.Windows
{
    /// <summary>
    /// About.xaml 的交互逻辑
    /// </summary>
    public partial class About : Pkwindow
    {
        public About()
        {
            InitializeComponent();
            n1.Content = "软件名称：" + Conf.AppTitle;
            n2.Content = "软件版本：" + Conf.Version;
        }

        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void HypeLink1_OnClick(object sender, RoutedEventArgs e)
        {
            Conf.openother_link("http://www.lottery-tools.example");
        }
    }
}
