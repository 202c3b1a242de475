/*
 * Provides two WPF helpers: one finds the WPF window that owns the current foreground OS window,
 * and the other is a selectable tile control that pairs a CheckBox with a coloured Border. The
 * window lookup asks Win32 for the foreground handle and maps it through HwndSource to its root
 * Window. It falls back to the application's main window when either step yields nothing. The tile
 * keeps a private selected flag that the mouse, CheckBox and programmatic paths all update, and
 * that flag decides whether hovering recolours it. Mouse presses and programmatic changes briefly
 * detach the CheckBox handlers, so setting IsChecked from those paths does not also raise
 * CheckboxButtonItemClick.
 */
using System;
using System.ComponentModel;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace System.Windows
{
    /// <summary>
    /// Application.Current.MainWindow may only be read on the application's UI thread, so
    /// GetTopWindow must be called there.
    /// </summary>
    public static class ControlHelper
    {
        #region API

        /// <remarks>
        /// https://docs.microsoft.com/en-us/windows/win32/api/winuser/nf-winuser-getforegroundwindow
        /// </remarks>
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        #endregion

        /// <remarks>
        /// We do not need to release the window of the handle manually,
        /// because we didn't add a ref to the window of the handle.
        /// </remarks>
        private static Window GetWindowFromHwnd(IntPtr hwnd)
        {
            // FromHwnd yields null when the handle is not hosted by a WPF HwndSource in this
            // process, for example when another application's window has focus.
            var source = System.Windows.Interop.HwndSource.FromHwnd(hwnd);
            if (source == null) return null;
            // The root visual can be something other than a Window, and the as-cast then gives
            // null.
            return source.RootVisual as Window;
        }

        public static Window GetTopWindow()
        {
            var foregroundWindowHwnd = GetForegroundWindow();
            // GetForegroundWindow returns zero when no window is in the foreground, such as while
            // activation is switching, and the main window is used instead.
            if (foregroundWindowHwnd == IntPtr.Zero) return Application.Current.MainWindow;

            // Any miss in the lookup also falls back, so the result is null only if MainWindow
            // itself is null.
            return GetWindowFromHwnd(foregroundWindowHwnd) ?? Application.Current.MainWindow;
        }
    }

}

namespace pk10UI.Controls
{
    /// <summary>
    /// CheeckboxButton.xaml 的交互逻辑
    /// </summary>
    public partial class CheeckboxButton : UserControl
    {
        public static readonly DependencyProperty CheeckboxButtonTextProperty =
            DependencyProperty.Register("CheeckboxButtonText", typeof(string), typeof(CheeckboxButton), new PropertyMetadata(""));

        /// <summary>
        /// Held as a string with default "Visible", not as a Visibility value.
        /// </summary>
        public static readonly DependencyProperty CheeckboxButtonShowProperty =
             DependencyProperty.Register("CheeckboxButtonShow", typeof(string), typeof(CheeckboxButton), new PropertyMetadata("Visible"));

        /// <summary>
        /// The default must match the registered type exactly, so it is 0.0 and not 0, because
        /// Register rejects an int default for a double property.
        /// </summary>
        public static readonly DependencyProperty TreeImageWidthProperty =
           DependencyProperty.Register("TreeImageWidth", typeof(double), typeof(CheeckboxButton), new PropertyMetadata(0.0));

        public static readonly DependencyProperty TreeImageHeightProperty =
          DependencyProperty.Register("TreeImageHeight", typeof(double), typeof(CheeckboxButton), new PropertyMetadata(0.0));

        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(CheeckboxButton), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// Selected flag shared by the handlers below. It is true after a click or a check and
        /// false after an uncheck, and while it is true the hover enter and leave handlers keep the
        /// selected colours.
        /// </summary>
        private bool Isclciked = false;
        public CheeckboxButton()
        {
            InitializeComponent();
        }


        public string CheeckboxButtonText
        {
            get { return (string)GetValue(CheeckboxButtonTextProperty); }
            set { SetValue(CheeckboxButtonTextProperty, value); }
        }

        public string CheeckboxButtonShow
        {
            get { return (string)GetValue(CheeckboxButtonShowProperty); }
            set { SetValue(CheeckboxButtonShowProperty, value); }
        }



        /// <summary>
        /// Plain CLR wrapper over the field rather than a dependency property, so it cannot be
        /// bound and sends no change notification. Setting it neither recolours the border nor
        /// changes the CheckBox.
        /// </summary>
        public bool IsClciked
        {
            get { return Isclciked; }

            set {  Isclciked= value;}
        }


        public double TreeImageWidth
        {
            get { return (double)GetValue(TreeImageWidthProperty); }
            set { SetValue(TreeImageWidthProperty, value); }
        }

        public double TreeImageHeight
        {
            get { return (double)GetValue(TreeImageHeightProperty); }
            set { SetValue(TreeImageHeightProperty, value); }
        }



        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
        private static void Imageloadd(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DependencyObject obj = d;
            if (obj == null) return;
            if (obj is Image)
            {
                var image = d as Image;
            }
        }

        /// <summary>
        /// Bubbling, so ancestors can handle it; it is raised when the CheckBox itself is toggled,
        /// in either direction.
        /// </summary>
        public static readonly RoutedEvent CheckboxButtonItemClickEvent = EventManager.RegisterRoutedEvent(
                "CheckboxButtonItemClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CheeckboxButton));

        [Description("CheckboxButtonItemClick")]
        public event RoutedEventHandler CheckboxButtonItemClick
        {
            add { this.AddHandler(CheckboxButtonItemClickEvent, value); }
            remove { this.RemoveHandler(CheckboxButtonItemClickEvent, value); }
        }


        /// <summary>
        /// Raised by a mouse press on the tile instead, which lets listeners tell presses on the
        /// content apart from toggles of the CheckBox.
        /// </summary>
        public static readonly RoutedEvent CheckboxButtonItemClickContentEvent = EventManager.RegisterRoutedEvent(
              "CheckboxButtonItemClickContent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CheeckboxButton));

        [Description("CheckboxButtonItemClickContent")]
        public event RoutedEventHandler CheckboxButtonItemClickContent
        {
            add { this.AddHandler(CheckboxButtonItemClickContentEvent, value); }
            remove { this.RemoveHandler(CheckboxButtonItemClickContentEvent, value); }
        }

        private void checkbox_stracp_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Selected look is a #b0d0ef fill with a #0ca5de border, the same pair that
            // checkboxb_check_Checked and Setchekbox_Checked(true) apply.
            this.checkbox_stracp_border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#b0d0ef"));
            this.checkbox_stracp_border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0ca5de"));
            Isclciked = true;
            // Detaching Checked before setting IsChecked keeps the synchronous Checked event from
            // reaching checkboxb_check_Checked, so only the content event is raised. Re-adding it
            // afterwards restores it for later user toggles.
            this.checkboxb_check.Checked -= new RoutedEventHandler(this.checkboxb_check_Checked);
            this.checkboxb_check.IsChecked = true;
            var NewEventitem = new RoutedEventArgs(CheckboxButtonItemClickContentEvent);
            this.RaiseEvent(NewEventitem);
            this.checkboxb_check.Checked += new RoutedEventHandler(this.checkboxb_check_Checked);
        }

        private void checkbox_stracp_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Restores white only when the tile is not selected, so a selected tile keeps its
            // colours after the pointer leaves.
            if (!Isclciked)
            {
                this.checkbox_stracp_border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ffffff"));
                this.checkbox_stracp_border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ffffff"));
            }
        }

        private void checkbox_stracp_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hover colour #d8e8f7 for both fill and border, skipped while the tile is selected.
            if (!Isclciked)
            {
                this.checkbox_stracp_border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#d8e8f7"));
                this.checkbox_stracp_border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#d8e8f7"));
            }

        }

        /// <summary>
        /// Runs when the user ticks the CheckBox directly; the MouseDown and Setchekbox_Checked
        /// paths detach it and so bypass it.
        /// </summary>
        private void checkboxb_check_Checked(object sender, RoutedEventArgs e)
        {
            this.checkbox_stracp_border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#b0d0ef"));
            this.checkbox_stracp_border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0ca5de"));
            Isclciked = true;
            var NewEventitem = new RoutedEventArgs(CheckboxButtonItemClickEvent);
            this.RaiseEvent(NewEventitem);
            
        }

        private void checkboxb_check_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking by the user leaves the hover colour rather than white. The next
            // MouseLeave turns the tile white because the flag is now false.
            this.checkbox_stracp_border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#d8e8f7"));
            this.checkbox_stracp_border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#d8e8f7"));
            Isclciked = false;
            var NewEventitem = new RoutedEventArgs(CheckboxButtonItemClickEvent);
            this.RaiseEvent(NewEventitem);
           
        }


        /// <summary>
        /// Sets the state from code without raising either routed event. For example,
        /// Setchekbox_Checked(false) on a checked tile paints it white, clears the flag and unticks
        /// the box while Unchecked is detached, so checkboxb_check_Unchecked neither raises the
        /// click event nor repaints the tile to #d8e8f7.
        /// </summary>
        public void Setchekbox_Checked(bool ischecked)
        {
            if (ischecked)
            {

                this.checkbox_stracp_border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#b0d0ef"));
                this.checkbox_stracp_border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0ca5de"));
                // Only Checked needs detaching here, since moving to true cannot raise Unchecked.
                this.checkboxb_check.Checked -= new RoutedEventHandler(this.checkboxb_check_Checked);
                this.checkboxb_check.IsChecked = true;
                Isclciked = true;
                this.checkboxb_check.Checked += new RoutedEventHandler(this.checkboxb_check_Checked);



            }
            else
            {
                this.checkbox_stracp_border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ffffff"));
                this.checkbox_stracp_border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ffffff"));
                this.checkboxb_check.Unchecked -= new RoutedEventHandler(this.checkboxb_check_Unchecked);
                Isclciked = false;
                this.checkboxb_check.IsChecked = false;
                this.checkboxb_check.Unchecked += new RoutedEventHandler(this.checkboxb_check_Unchecked);

            }


        }
    }
}
