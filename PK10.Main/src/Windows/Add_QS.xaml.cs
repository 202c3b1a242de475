/*
 * Asks for a period count and reports it to any Add_Qsevent subscriber. It sends a value from 1 to
 * 99 on confirm, or -2 when the dialog is closed with the title-bar button, and the window closes
 * after either one.
 */
using PK10.Main.Util;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.VisualStyles;
using System.Windows.Input;
using pk10UI.Controls;

namespace PK10.Main.Windows
{
    /// <summary>
    /// Add_QS.xaml 的交互逻辑
    /// </summary>
    public partial class Add_Qs : Pkwindow
    {
        public event ChangeAdd_QsHandler Add_Qsevent;

        public Add_Qs()
        {
            InitializeComponent();
        }

        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            if (Add_Qsevent != null)
                Add_Qsevent(-2);
            this.Close();
        }

        private void textBox_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            Regex re = new Regex("[^0-9]+");
            // Setting Handled when the typed text contains any non-digit blocks that input, so
            // together with MaxLength only up to two digits reach the box.
            e.Handled = re.IsMatch(e.Text);
        }

        private void FButton_Click(object sender, RoutedEventArgs e)
        {
            int q_s;
            // Empty text fails TryParse and gets the same message as 0 or 00, and the dialog stays
            // open for another try.
            if (!int.TryParse(add_qs.Text.Trim(), out q_s) || q_s < 1 || q_s > 99)
            {
                MessageBoxx.Info("期数必须在1-99间", null);
            }
            else
            {
                if (Add_Qsevent != null)
                    Add_Qsevent(q_s);
                this.Close();
            }
        }
    }
}
