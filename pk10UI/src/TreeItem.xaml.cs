using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace pk10UI.Controls
{
    /// <summary>
    /// 菜单树的一项: shows TreeText; a left press raises ItemClick and then flips IsOpen, so a
    /// handler sees the state from before the click.
    /// </summary>
    public partial class TreeItem : UserControl
    {
        public static readonly DependencyProperty TreeTextProperty =
            DependencyProperty.Register("TreeText", typeof(string), typeof(TreeItem), new PropertyMetadata(""));
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(TreeItem), new PropertyMetadata(false));

        public string TreeText
        {
            get { return (string)GetValue(TreeTextProperty); }
            set { SetValue(TreeTextProperty, value); }
        }

        /// <summary>
        /// 分组是否展开
        /// </summary>
        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        public static readonly RoutedEvent ItemClickEvent = EventManager.RegisterRoutedEvent(
            "ItemClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TreeItem));

        [Description("ItemClick")]
        public event RoutedEventHandler ItemClick
        {
            add { AddHandler(ItemClickEvent, value); }
            remove { RemoveHandler(ItemClickEvent, value); }
        }

        public TreeItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A press, not a release: the window's DragMove takes the release.
        /// </summary>
        private void treeitem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(ItemClickEvent, this));
            IsOpen = !IsOpen;
        }
    }
}
