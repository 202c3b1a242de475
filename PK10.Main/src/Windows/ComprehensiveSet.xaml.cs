/*
 * Shows a settings dialog with eight numbered check boxes, in which the cancel button and the
 * title-bar cross close the window and the confirm button leaves it open.
 */
using pk10UI.Controls;
using System.Windows;
using System.Windows.Controls;

namespace PK10.Main.Windows
{
    /// <summary>
    /// ComprehensiveSet.xaml 的交互逻辑
    /// </summary>
    public partial class ComprehensiveSet : Pkwindow
    {
        public ComprehensiveSet()
        {
            InitializeComponent();
            init();
        }
        void init()
        { 
        }
        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Both bottom buttons reach this one handler through the panel's routed Click, so the
            // clicked button is told apart by its Tag.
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
