/*
 * Provides a base window that adds itself to the shared UiConf.allopen_listwin list when
 * constructed and removes itself from that list when closing. A left mouse press anywhere on the
 * window starts a drag move unless isllow_DragMove is false. Two Thickness dependency properties,
 * gridMargin and gridThickness, are registered as attached properties and also wrapped as instance
 * properties.
 */
using pk10UI;
using System;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using pk10UI.Common;


namespace pk10UI.Controls
{
    public class Pkwindow : System.Windows.Window
    {
        public static readonly DependencyProperty gridMarginProperty;
        public static readonly DependencyProperty gridThicknessProperty;
        public Thickness gridMargin
        {
            get { return (Thickness)GetValue(gridMarginProperty); }
            set { SetValue(gridMarginProperty, value); }
        }
        public Thickness gridThickness
        {
            get { return (Thickness)GetValue(gridThicknessProperty); }
            set { SetValue(gridThicknessProperty, value); }
        }
        /// <summary>
        /// This is checked on every left button press; set it to false to stop the window from
        /// being dragged by the mouse.
        /// </summary>
        public bool isllow_DragMove = true;
        public Pkwindow()
        {
            // This pairs with Window_Closing, which removes the entry again; a window that is
            // never closed stays in the list.
            UiConf.allopen_listwin.Add(this);
            this.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Pkwindow_MouseLeftButtonDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (UiConf.allopen_listwin != null)
            {
                if (UiConf.allopen_listwin.Contains(this)) UiConf.allopen_listwin.Remove(this);
            }
        }
        static Pkwindow()
        {
            // The empty metadata means both properties default to a zero Thickness, and
            // RegisterAttached also lets other elements set them with attached syntax.
            gridMarginProperty =
                DependencyProperty.RegisterAttached("gridMargin",
                 typeof(Thickness), typeof(Pkwindow),
                new FrameworkPropertyMetadata());
            gridThicknessProperty =
                DependencyProperty.RegisterAttached("gridThickness",
                 typeof(Thickness), typeof(Pkwindow),
                new FrameworkPropertyMetadata());

            // WPF then looks up the default style keyed by typeof(Pkwindow) instead of Window's.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Pkwindow), new FrameworkPropertyMetadata(typeof(Pkwindow)));
        }

        private void Pkwindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws InvalidOperationException when the left button is no longer
                // pressed; the empty catch ignores that and any other failure.
                if (isllow_DragMove)
                    this.DragMove();
            }
            catch (Exception)
            {
            }
        }

    }
}
