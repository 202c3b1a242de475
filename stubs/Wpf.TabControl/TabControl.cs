// Stand-in for the Wpf.TabControl library: a tab control whose tabs carry a close button.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Wpf.Controls
{
    public class TabItemEventArgs : EventArgs
    {
        public TabItemEventArgs(TabItem item) { TabItem = item; }
        public TabItem TabItem { get; }
    }

    public class TabControl : System.Windows.Controls.TabControl
    {
        /// <summary>Raised after a tab has been taken out, by its close button or by RemoveTabItem.</summary>
        public event EventHandler<TabItemEventArgs> TabItemClosed;

        public void RemoveTabItem(TabItem item)
        {
            Items.Remove(item);
            TabItemClosed?.Invoke(this, new TabItemEventArgs(item));
        }
    }

    /// <summary>A tab item whose header shows the Header value followed by a close button.</summary>
    public class TabItem : System.Windows.Controls.TabItem
    {
        static readonly object CloseTag = new object();

        public TabItem()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            var text = new FrameworkElementFactory(typeof(ContentPresenter));
            text.SetBinding(ContentPresenter.ContentProperty, new System.Windows.Data.Binding());
            var close = new FrameworkElementFactory(typeof(Button));
            close.SetValue(ContentControl.ContentProperty, "×");
            close.SetValue(FrameworkElement.TagProperty, CloseTag);
            close.SetValue(FrameworkElement.MarginProperty, new Thickness(6, 0, 0, 0));
            close.SetValue(Control.PaddingProperty, new Thickness(3, 0, 3, 0));
            close.SetValue(Control.BorderThicknessProperty, new Thickness(0));
            close.SetValue(Control.BackgroundProperty, System.Windows.Media.Brushes.Transparent);
            panel.AppendChild(text);
            panel.AppendChild(close);
            HeaderTemplate = new DataTemplate { VisualTree = panel };
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((s, e) =>
            {
                if ((e.OriginalSource as FrameworkElement)?.Tag != CloseTag) return;
                e.Handled = true;
                (ItemsControl.ItemsControlFromItemContainer(this) as TabControl)?.RemoveTabItem(this);
            }));
        }
    }
}
