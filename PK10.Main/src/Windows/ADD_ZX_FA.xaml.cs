/*
 * Collects a scheme in six two-character boxes, moving focus forward as boxes fill and back on
 * Backspace in an empty box. On confirm the twelve characters must all be letters or digits and
 * must not all be digits. The box texts are then joined with hyphens and passed to
 * Util.pk10DB.GetZX_Fa, and the returned FaBh is sent as text through Add_Zxfaevent. Closing with
 * the title-bar button sends "-1" instead.
 */
using PK10.Main.Util;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.VisualStyles;
using System.Windows.Input;
using pk10UI.Controls;

namespace PK10.Main.Windows
{
    /// <summary>
    /// Add_ZX_FA.xaml 的交互逻辑
    /// </summary>
    public partial class Add_Zx_Fa : Pkwindow
    {
        public event ChangeAdd_ZXFAHandler Add_Zxfaevent;
        public Add_Zx_Fa()
        {
            InitializeComponent();
            fa1.Focus();
        }

        private void textBox_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                foreach (char ch in e.Text)
                {
                    if (Char.IsDigit(ch) || Char.IsLetter(ch))
                    {
                        continue;
                    }
                    else
                    {
                        // Any character that is neither a digit nor a letter marks the whole input
                        // Handled, so the box rejects it; letters of any script pass
                        // Char.IsLetter.
                        e.Handled = true;
                    }
                }

                TextBox tb = sender as TextBox;
                string text = tb.Text;
                string tb_name = tb.Name;
                // Text is read before the typed character is added, so focus moves on only when
                // this box already holds two characters; fa6 has no case, so focus stays there.
                if (text != null && text.Length == 2)
                {
                    switch (tb_name)
                    {
                        case "fa1":
                            TextBox tb2 = FindName("fa2") as TextBox;
                            tb2.Focus();
                            break;
                        case "fa2":
                            TextBox tb3 = FindName("fa3") as TextBox;
                            tb3.Focus();
                            break;
                        case "fa3":
                            TextBox tb4 = FindName("fa4") as TextBox;
                            tb4.Focus();
                            break;
                        case "fa4":
                            TextBox tb5 = FindName("fa5") as TextBox;
                            tb5.Focus();
                            break;
                        case "fa5":
                            TextBox tb6 = FindName("fa6") as TextBox;
                            tb6.Focus();
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void FButton_Click(object sender, RoutedEventArgs e)
        {
            string fa = fa1.Text + fa2.Text + fa3.Text + fa4.Text + fa5.Text + fa6.Text;
            // Each box takes at most two characters, so a length of 12 means every box is full;
            // five full boxes and one with a single character give 11 and are rejected.
            if (fa.Length != 12)
            {
                MessageBoxx.Info("请输入完整的方案", null);
                return;
            }
            //判断方案合法性
            int shuzi = 0;
            foreach (Char ch in fa)
            {
                if (Char.IsDigit(ch) || Char.IsLetter(ch))
                {

                }
                else
                {
                    MessageBoxx.Info("方案输入中有不合法字符", null);
                    return;
                }
                if (Char.IsDigit(ch))
                {
                    shuzi++;
                }
            }
            // shuzi cannot exceed 12 here, so this catches exactly the all-digit case; a single
            // letter anywhere is enough to pass.
            if (shuzi >= 12)
            {
                MessageBoxx.Info("方案不能为全数字", null);
                return;
            }

            // Boxes holding A1, B2, C3, D4, E5 and F6 give "A1-B2-C3-D4-E5-F6".
            string gss = fa1.Text + "-" + fa2.Text + "-" + fa3.Text + "-" + fa4.Text + "-" + fa5.Text + "-" + fa6.Text;

            // Only FaBh of the result is used, and it is sent as its decimal text; for example, 7
            // becomes "7".
            FaClass faclass = Util.pk10DB.GetZX_Fa("1", gss); // 返回结果

            if (Add_Zxfaevent != null)
                Add_Zxfaevent(faclass.FaBh + "");
            this.Close();
        }

        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            if (Add_Zxfaevent != null)
                Add_Zxfaevent("-1");
            this.Close();
        }

        private void fa_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Back)
            {

            }
        }


        /// <summary>
        /// Backspace in an empty box moves focus to the previous box with the caret after its text,
        /// so the next Backspace deletes that box's last character; fa1 has no case.
        /// </summary>
        private void fa1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Back)
            {
                TextBox tb = sender as TextBox;
                string text = tb.Text;
                string tb_name = tb.Name;
                if (text.Length == 0)
                {
                    switch (tb_name)
                    {
                        case "fa2":
                            TextBox tb2 = FindName("fa1") as TextBox;
                            tb2.Focus();
                            tb2.SelectionStart = tb2.Text.Length;
                            break;
                        case "fa3":
                            TextBox tb3 = FindName("fa2") as TextBox;
                            tb3.Focus();
                            tb3.SelectionStart = tb3.Text.Length;
                            break;
                        case "fa4":
                            TextBox tb4 = FindName("fa3") as TextBox;
                            tb4.Focus();
                            tb4.SelectionStart = tb4.Text.Length;
                            break;
                        case "fa5":
                            TextBox tb5 = FindName("fa4") as TextBox;
                            tb5.Focus();
                            tb5.SelectionStart = tb5.Text.Length;
                            break;
                        case "fa6":
                            TextBox tb6 = FindName("fa5") as TextBox;
                            tb6.Focus();
                            tb6.SelectionStart = tb6.Text.Length;
                            break;
                    }
                }
            }
        }
    }
}
