using System.Windows;
using System.Windows.Controls;

namespace pk10UI.Controls
{
    /// <summary>
    /// 主色扁平按钮; its look is in Themes/Generic.xaml.
    /// </summary>
    public class PFButton : Button
    {
        static PFButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PFButton), new FrameworkPropertyMetadata(typeof(PFButton)));
        }
    }
}
