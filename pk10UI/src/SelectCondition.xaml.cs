using System.Linq;
using System.Windows.Controls;

namespace pk10UI.Controls
{
    /// <summary>
    /// 一条过滤条件: its name, 是/杀 and the values to check (set per instance, e.g. Values="龙,虎").
    /// </summary>
    public partial class SelectCondition : UserControl
    {
        public SelectCondition()
        {
            InitializeComponent();
            Values = "01,02,03,04,05,06,07,08,09,10";
        }

        public string SelectConditionName
        {
            get { return cond_name.Text; }
            set { cond_name.Text = value; }
        }

        /// <summary>
        /// 可选值, comma-separated; each becomes a check box. Defaults to the numbers 01-10.
        /// </summary>
        public string Values
        {
            get { return string.Join(",", cond_nums.Children.OfType<CheckBox>().Select(c => (string)c.Content)); }
            set
            {
                cond_nums.Children.Clear();
                foreach (string v in value.Split(','))
                    cond_nums.Children.Add(new CheckBox { Content = v, Margin = new System.Windows.Thickness(0, 0, 6, 0) });
            }
        }

        /// <summary>
        /// "flag^v1,v2" (flag 0 是, 1 杀), e.g. "1^01,05"; "" when nothing is checked.
        /// </summary>
        public string GetSelect()
        {
            string sel = string.Join(",", cond_nums.Children.OfType<CheckBox>().Where(c => c.IsChecked == true).Select(c => (string)c.Content));
            return sel.Length > 0 ? cond_flag.SelectedIndex + "^" + sel : "";
        }

        public void ClearAll()
        {
            foreach (CheckBox c in cond_nums.Children.OfType<CheckBox>()) c.IsChecked = false;
        }
    }
}
