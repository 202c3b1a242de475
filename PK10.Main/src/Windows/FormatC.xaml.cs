/*
 * Builds a format dialog whose font, colour and font-size drop-downs are filled from SelectList in
 * the constructor; cancel and the title-bar cross close it, and confirm leaves it open.
 */
using pk10UI.Controls;
using PK10.Main.Util;
using System.Windows;
using System.Windows.Controls;

namespace PK10.Main.Windows
{
    /// <summary>
    /// FormatC.xaml 的交互逻辑
    /// </summary>
    public partial class formatC : Pkwindow
    {
        public formatC()
        {
            InitializeComponent();

          

            // The colour list is bound without value or display paths, so each item shows its own
            // ToString text.
            yanshe_combox.ItemsSource = SelectList.GetColorList();

            ziti_combox.ItemsSource = SelectList.GetFontStyleList();
            // The font and size items are read by their ID and Name properties: SelectedValue
            // yields the ID and the box shows the Name.
            ziti_combox.SelectedValuePath = "ID"; ziti_combox.DisplayMemberPath = "Name";

            zitidx_combox.ItemsSource = SelectList.GetFontSizeList();
            zitidx_combox.SelectedValuePath = "ID"; zitidx_combox.DisplayMemberPath = "Name";
        }

        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Both bottom buttons share this routed Click handler, so the Tag of the clicked
            // button picks the action.
            string tag = (e.OriginalSource as Button).Tag.ToString();
            switch (tag)
            {
                case "sure":
                    break;
                case "cancel":
                    this.Close();
                    break;
            }
        }
    }
}
