using System.Linq;
using System.Windows.Controls;

namespace pk10UI.Controls
{
    /// <summary>
    /// 一条过滤条件: a position (冠军 ... 第10名) and the numbers 01-10 chosen for it.
    /// </summary>
    public partial class SelectCondition : UserControl
    {
        public SelectCondition()
        {
            InitializeComponent();
            cond_name.ItemsSource = new[] { "冠军", "亚军", "季军" }.Concat(Enumerable.Range(4, 7).Select(i => "第" + i + "名")).ToArray();
            cond_name.SelectedIndex = 0;
            for (int i = 1; i <= 10; i++)
                cond_nums.Children.Add(new CheckBox { Content = i.ToString("00"), Margin = new System.Windows.Thickness(0, 0, 6, 0) });
        }

        /// <summary>
        /// 条件名: the chosen position.
        /// </summary>
        public string SelectConditionName
        {
            get { return cond_name.SelectedItem as string ?? ""; }
        }

        /// <summary>
        /// 选中的号码, e.g. "01,05,10"; "" when none is chosen.
        /// </summary>
        public string GetSelect()
        {
            return string.Join(",", cond_nums.Children.OfType<CheckBox>().Where(c => c.IsChecked == true).Select(c => (string)c.Content));
        }

        public void ClearAll()
        {
            foreach (CheckBox c in cond_nums.Children.OfType<CheckBox>()) c.IsChecked = false;
        }
    }
}
