using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PK10
{
    /// <summary>
    /// One plan tab: its formulas, code count, cycle, auto-send box and plan rows. A change the user
    /// makes is raised as the matching event with this control as Source; values set from code raise
    /// nothing.
    /// </summary>
    public partial class JiHuaTabItem : UserControl
    {
        public static readonly RoutedEvent DMnumChangedEvent = Register("DMnumChanged");
        public static readonly RoutedEvent PlancycleChangedEvent = Register("PlancycleChanged");
        public static readonly RoutedEvent AutoQufaCheckedEvent = Register("AutoQufaChecked");
        public static readonly RoutedEvent AutoQufaUncheckedEvent = Register("AutoQufaUnchecked");
        public static readonly RoutedEvent GongshiSelectionChangedEvent = Register("GongshiSelectionChanged");
        /// <summary>OldValue: the formula removed; NewValue: the list's selected index after it ("-1" when it was the current one).</summary>
        public static readonly RoutedEvent ComboBoxItemDoubleClickEvent = Register("ComboBoxItemDoubleClick");

        private static RoutedEvent Register(string name)
        {
            return EventManager.RegisterRoutedEvent(name, RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(JiHuaTabItem));
        }

        public event RoutedPropertyChangedEventHandler<object> DMnumChanged { add { AddHandler(DMnumChangedEvent, value); } remove { RemoveHandler(DMnumChangedEvent, value); } }
        public event RoutedPropertyChangedEventHandler<object> PlancycleChanged { add { AddHandler(PlancycleChangedEvent, value); } remove { RemoveHandler(PlancycleChangedEvent, value); } }
        public event RoutedPropertyChangedEventHandler<object> AutoQufaChecked { add { AddHandler(AutoQufaCheckedEvent, value); } remove { RemoveHandler(AutoQufaCheckedEvent, value); } }
        public event RoutedPropertyChangedEventHandler<object> AutoQufaUnchecked { add { AddHandler(AutoQufaUncheckedEvent, value); } remove { RemoveHandler(AutoQufaUncheckedEvent, value); } }
        public event RoutedPropertyChangedEventHandler<object> GongshiSelectionChanged { add { AddHandler(GongshiSelectionChangedEvent, value); } remove { RemoveHandler(GongshiSelectionChangedEvent, value); } }
        public event RoutedPropertyChangedEventHandler<object> ComboBoxItemDoubleClick { add { AddHandler(ComboBoxItemDoubleClickEvent, value); } remove { RemoveHandler(ComboBoxItemDoubleClickEvent, value); } }

        /// <summary>True while a property is set from code, so the controls' own events are not passed on.</summary>
        private bool setting;

        public JiHuaTabItem()
        {
            InitializeComponent();
        }

        public string Planname { get; set; }

        public string[] GongshiArray
        {
            get
            {
                string[] names = new string[gongshiComboBox.Items.Count];
                gongshiComboBox.Items.CopyTo(names, 0);
                return names;
            }
            set
            {
                setting = true;
                gongshiComboBox.Items.Clear();
                foreach (string name in value == null || value.Length == 0 ? new[] { "空" } : value)
                    gongshiComboBox.Items.Add(name);
                setting = false;
            }
        }

        public string curGongshi
        {
            get { return gongshiComboBox.SelectedItem as string; }
            set { setting = true; gongshiComboBox.SelectedItem = value; setting = false; }
        }

        public int DMnum
        {
            get { return DMnumSpin.Value ?? 0; }
            set { setting = true; DMnumSpin.Value = value; setting = false; }
        }

        public int maxDMnum
        {
            get { return DMnumSpin.Maximum ?? 0; }
            set { setting = true; DMnumSpin.Maximum = value; setting = false; }
        }

        public bool isDMnumEnabled
        {
            get { return DMnumSpin.IsEnabled; }
            set { DMnumSpin.IsEnabled = value; }
        }

        public int Plancycle
        {
            get { return PlancycleSpin.Value ?? 0; }
            set { setting = true; PlancycleSpin.Value = value; setting = false; }
        }

        public bool isAutoQufa
        {
            get { return autoQufaCheckBox.IsChecked == true; }
            set { setting = true; autoQufaCheckBox.IsChecked = value; setting = false; }
        }

        public bool isCheckBoxVisible
        {
            get { return autoQufaCheckBox.Visibility == Visibility.Visible; }
            set { autoQufaCheckBox.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>The plan rows (PlanRow); the newest, last one is scrolled into view.</summary>
        public IEnumerable ListViewItemsSource
        {
            get { return planListView.ItemsSource; }
            set
            {
                planListView.ItemsSource = value;
                if (planListView.Items.Count > 0)
                    planListView.ScrollIntoView(planListView.Items[planListView.Items.Count - 1]);
            }
        }

        private void Raise(RoutedEvent routedEvent, object oldValue, object newValue)
        {
            if (setting) return;
            RaiseEvent(new RoutedPropertyChangedEventArgs<object>(oldValue, newValue, routedEvent));
        }

        private void DMnumSpin_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            e.Handled = true;
            if (e.NewValue != null) Raise(DMnumChangedEvent, e.OldValue, e.NewValue);
        }

        private void PlancycleSpin_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            e.Handled = true;
            if (e.NewValue != null) Raise(PlancycleChangedEvent, e.OldValue, e.NewValue);
        }

        private void autoQufaCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            bool on = autoQufaCheckBox.IsChecked == true;
            Raise(on ? AutoQufaCheckedEvent : AutoQufaUncheckedEvent, !on, on);
        }

        private void gongshiComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            e.Handled = true;
            if (gongshiComboBox.SelectedItem == null) return;
            object old = e.RemovedItems.Count > 0 ? e.RemovedItems[0] : null;
            Raise(GongshiSelectionChangedEvent, old, gongshiComboBox.SelectedItem);
        }

        /// <summary>Removes the formula from the list (never the last one) and reports it.</summary>
        private void gongshiItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            string name = (sender as ComboBoxItem).Content as string;
            if (name == null || name == "空" || gongshiComboBox.Items.Count < 2) return;
            setting = true;
            gongshiComboBox.Items.Remove(name);
            setting = false;
            Raise(ComboBoxItemDoubleClickEvent, name, gongshiComboBox.SelectedIndex.ToString());
        }
    }
}
