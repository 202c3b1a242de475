/*
 * Provides a closable tab item. When its template is applied, it hooks the PART_Close button. A
 * click removes the tab from its owning ItemsControl and then raises UTabItamClosevent with the
 * tab's UtabItamName. IsShowClose defaults to true and UtabItamName to an empty string.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace pk10UI.Controls
{
    /// <summary>
    /// The handler receives the UtabItamName of the tab being closed.
    /// </summary>
    public delegate void UTabItamCloseHandler(string treename);

    /// <summary>
    /// 可关闭的标签页: the template's PART_Close button (shown while IsShowClose) closes it.
    /// </summary>
    public class UTabItam : TabItem
    {
        public static readonly DependencyProperty IsShowCloseProperty =
            DependencyProperty.Register("IsShowClose", typeof(bool), typeof(UTabItam), new PropertyMetadata(true));
        public static readonly DependencyProperty UtabItamNameProperty =
            DependencyProperty.Register("UtabItamName", typeof(string), typeof(UTabItam), new PropertyMetadata(""));

        public bool IsShowClose
        {
            get { return (bool)GetValue(IsShowCloseProperty); }
            set { SetValue(IsShowCloseProperty, value); }
        }

        /// <summary>
        /// 标签对应的树节点名, passed to UTabItamClosevent.
        /// </summary>
        public string UtabItamName
        {
            get { return (string)GetValue(UtabItamNameProperty); }
            set { SetValue(UtabItamNameProperty, value); }
        }

        public event UTabItamCloseHandler UTabItamClosevent;

        static UTabItam()
        {
            // WPF then looks up a default style keyed by typeof(UTabItam) instead of TabItem's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(UTabItam), new FrameworkPropertyMetadata(typeof(UTabItam)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ButtonBase close = GetTemplateChild("PART_Close") as ButtonBase;
            // A template without a ButtonBase named PART_Close makes the as-cast yield null, so
            // the tab gets no close action from the template.
            if (close != null) close.Click += (s, e) => btn_Close_Click();
        }

        /// <summary>
        /// 关闭: removes the tab from its TabControl, then raises UTabItamClosevent.
        /// </summary>
        public void btn_Close_Click()
        {
            // This returns null when the tab is not an item container of any ItemsControl; the
            // removal is then skipped, but the event still fires.
            ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(this);
            if (owner != null) owner.Items.Remove(this);
            // The event is raised after removal, so handlers see the tab already gone; with no
            // subscribers, the null-conditional call does nothing.
            UTabItamClosevent?.Invoke(UtabItamName);
        }
    }
}
