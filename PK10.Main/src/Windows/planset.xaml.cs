/*
 * Holds display options as seven checkboxes saved as "1"/"0" under the Plan_SET section of an INI
 * file, and includes a small elapsed-time helper. The constructor loads the values through
 * readini, which writes defaults the first time. Every change to a checkbox, and the confirm
 * button, goes through writeini, which saves all seven keys and then raises PlanSettvent so
 * listeners can reread the settings.
 */
using PK10.Main.Util;
using pk10UI.Controls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PK10.Main.Windows
{
    /// <summary>
    /// Measures elapsed wall-clock time: the start is taken when the object is built and the end
    /// when GetResult is called.
    /// </summary>
    public class TimeNum
    {
        public TimeSpan starTime;
        public TimeSpan endTime;
        public TimeNum()
        {
            starTime = new TimeSpan(DateTime.Now.Ticks);
        }
        public TimeSpan GetResult()
        {
            endTime = new TimeSpan(DateTime.Now.Ticks);
            // Duration() makes the result non-negative, so a clock moved backwards still gives a
            // positive span.
            return endTime.Subtract(starTime).Duration();
        }
    }


    /// <summary>
    /// planSet.xaml 的交互逻辑
    /// </summary>
    public partial class planSet : Pkwindow
    {

        /// <summary>
        /// Raised with no arguments at the end of every writeini call, including the ones triggered
        /// while the window is loading.
        /// </summary>
        public event PlanSet_Handler PlanSettvent;
        public planSet()
        {
            InitializeComponent();
            readini();

        }


        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The handler sits on the StackPanel through Button.Click, so OriginalSource is the
            // clicked button and its Tag picks the action; any other tag does nothing.
            switch (((Button)e.OriginalSource).Tag.ToString())
            {
                case "sure":
                    // Changes are already saved as each box is toggled, so "cancel" only closes
                    // the window and does not undo them.
                    writeini();
                    this.Close();
                    break;
                case "cancel":
                    this.Close();
                    break;
            }
        }

        private void readini()
        {
            string xsjqz = IniFiles.instance.IniReadvalue("Plan_SET", "xsjqz");
            string fjzkh = IniFiles.instance.IniReadvalue("Plan_SET", "fjzkh");
            string bhzcqh = IniFiles.instance.IniReadvalue("Plan_SET", "bhzcqh");
            string qlc = IniFiles.instance.IniReadvalue("Plan_SET", "qlc");
            string xstt = IniFiles.instance.IniReadvalue("Plan_SET", "xstt");
            string xstj = IniFiles.instance.IniReadvalue("Plan_SET", "xstj");
            string xsy = IniFiles.instance.IniReadvalue("Plan_SET", "xsy");
            // Only xsjqz is checked for first use; if it is missing, all seven values are replaced
            // by the defaults.
            if (xsjqz == "")
            {
                xsjqz = "1";
                fjzkh = "1";
                bhzcqh = "1";
                qlc = "0";
                xstt = "1";
                xstj = "1";
                xsy = "1";
                writeini();
            }
            // Setting IsChecked to true raises Checked, which runs writeini, so loading can
            // rewrite the file and notify listeners before every box is set.
            xsjqz_check.IsChecked = xsjqz == "1" ? true : false;
            fjzkh_check.IsChecked = fjzkh == "1" ? true : false;
            bhzcqh_check.IsChecked = bhzcqh == "1" ? true : false;
            qlc_check.IsChecked = qlc == "1" ? true : false;
            xstt_check.IsChecked = xstt == "1" ? true : false;
            xstj_check.IsChecked = xstj == "1" ? true : false;
            xsyk_check.IsChecked = xsy == "1" ? true : false;
        }

        private void writeini()
        {
            // Comparing with true maps both false and null (indeterminate) to "0".
            string xsjqz=xsjqz_check.IsChecked==true?"1":"0";
            string fjzkh = fjzkh_check.IsChecked == true ? "1" : "0";
            string bhzcqh = bhzcqh_check.IsChecked == true ? "1" : "0";
            string qlc = qlc_check.IsChecked == true ? "1" : "0";
            string xstt = xstt_check.IsChecked == true ? "1" : "0";
            string xstj = xstj_check.IsChecked == true ? "1" : "0";
            string xsy = xsyk_check.IsChecked == true ? "1" : "0";
            IniFiles.instance.IniWritevalue("Plan_SET", "xsjqz", xsjqz + "");
            IniFiles.instance.IniWritevalue("Plan_SET", "fjzkh", fjzkh + "");
            IniFiles.instance.IniWritevalue("Plan_SET", "bhzcqh", bhzcqh + "");
            IniFiles.instance.IniWritevalue("Plan_SET", "qlc", qlc + "");
            IniFiles.instance.IniWritevalue("Plan_SET", "xstt", xstt + "");
            IniFiles.instance.IniWritevalue("Plan_SET", "xstj", xstj + "");
            IniFiles.instance.IniWritevalue("Plan_SET", "xsy", xsy + "");
            if (PlanSettvent!=null)PlanSettvent();

        }

        /// <summary>
        /// All seven checkboxes share this handler and the Checked one, so any toggle saves the
        /// whole section at once.
        /// </summary>
        private void xsjqz_check_Unchecked(object sender, RoutedEventArgs e)
        {
            writeini();
        }

        private void xsjqz_check_Checked(object sender, RoutedEventArgs e)
        {
            writeini();
        }



    }
}
