// Stand-in for the WPF.DazzleUI2 library: a borderless window dragged by its body, and plain tab item and button.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPF.DazzleUI2.Controls
{
    /// <summary>A window without system frame (the owner draws its own close/minimise buttons); dragging its body moves it.</summary>
    public class DazzleWindow : Window
    {
        public DazzleWindow()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.CanResizeWithGrip;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (e.ButtonState == MouseButtonState.Pressed) DragMove();
        }
    }

    public class DazzleTabItem : TabItem { }

    public class DazzleButton : Button { }
}
