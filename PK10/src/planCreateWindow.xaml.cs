using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PK10
{
    /// <summary>
    /// Builds a self plan of the user's group from several plans, each with another name, a formula
    /// picked in GongshiWindow and whether only its newest period is shown, and saves it to self_plan.
    /// </summary>
    public partial class planCreateWindow : Window
    {
        private readonly MainWindow main;
        /// <summary>One row per plan; GongshiWindow writes GongshiParameter (hex seeds "0C-C8-07"), Rate, DMnum and Plancycle.</summary>
        public DataTable plantable = new DataTable("plantable");

        public planCreateWindow(MainWindow main)
        {
            InitializeComponent();
            this.main = main;
            plantable.Columns.Add("Planname", typeof(string));
            plantable.Columns.Add("Anothername", typeof(string));
            plantable.Columns.Add("IsOnlyNew", typeof(bool));
            plantable.Columns.Add("GongshiParameter", typeof(string));
            plantable.Columns.Add("Rate", typeof(string));
            plantable.Columns.Add("DMnum", typeof(int));
            plantable.Columns.Add("Plancycle", typeof(int));
            plannameComboBox.ItemsSource = PK10Helper.Get_Plan_Names().ToList();
            plannameComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the whole list from plantable (also after GongshiWindow adds a plan). Every row's
        /// IsOnlyNew must hold a bool because it is cast directly, and GroupName differs per row.
        /// </summary>
        internal void ShowPlans()
        {
            fanganListView.ItemsSource = plantable.Rows.Cast<DataRow>().Select((row, idx) => new
            {
                ID = idx + 1,
                Name = row["Planname"],
                AnotherName = row["Anothername"],
                GongshiParameter = row["GongshiParameter"],
                DMnum = row["DMnum"],
                Plancycle = row["Plancycle"],
                Rate = row["Rate"],
                GroupName = "Group" + idx,
                YesChecked = (bool)row["IsOnlyNew"],
                NoChecked = !(bool)row["IsOnlyNew"]
            }).ToList();
        }

        private static int Index(object sender)
        {
            return Convert.ToInt32((sender as FrameworkElement).Tag) - 1;
        }

        private void addButton_Click(object sender, RoutedEventArgs e)
        {
            string planname = plannameComboBox.SelectedItem as string;
            if (planname == null) return;
            string othername = anothernameTextBox.Text.Trim().Replace("|", "");
            plantable.Rows.Add(planname, othername == "" ? planname : othername, false, "", "",
                PK10Helper.Get_Plan_Manum(planname), PK10Helper.Get_Plan_Cycle(planname));
            anothernameTextBox.Text = "";
            ShowPlans();
        }

        private void gongshiButton_Click(object sender, RoutedEventArgs e)
        {
            int idx = Index(sender);
            GongshiWindow win = new GongshiWindow(main, this, plantable.Rows[idx]["Planname"].ToString(), idx);
            win.Owner = this;
            win.ShowDialog();
        }

        private void deleteButton_Click(object sender, RoutedEventArgs e)
        {
            plantable.Rows.RemoveAt(Index(sender));
            ShowPlans();
        }

        private void onlynew_Checked(object sender, RoutedEventArgs e)
        {
            plantable.Rows[Index(sender)]["IsOnlyNew"] = (sender as RadioButton).Content.ToString() == "是";
        }

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            string name = nameTextBox.Text.Trim();
            if (name == "")
            {
                Notice.Show(this, "请先输入方案名！");
                return;
            }
            if (plantable.Rows.Count == 0)
            {
                Notice.Show(this, "请先添加计划！");
                return;
            }
            if (plantable.Rows.Cast<DataRow>().Any(row => row["GongshiParameter"].ToString() == ""))
            {
                Notice.Show(this, "请为每个计划选好公式！");
                return;
            }
            var rows = plantable.Rows.Cast<DataRow>().ToList();
            string plans_name = string.Join("|", rows.Select(row => row["Planname"]));
            string plans_othername = string.Join("|", rows.Select(row => row["Anothername"]));
            // Seeds go back from the hex form to decimals, "0C-C8-07" to "12,200,7", as the plan files hold them.
            string plans_parameter = string.Join("|", rows.Select(row => "(" +
                string.Join(",", row["GongshiParameter"].ToString().Split('-').Select(s => Convert.ToInt32(s, 16))) +
                "," + row["DMnum"] + "," + row["Plancycle"] + ")"));
            string is_onlynew = string.Join("|", rows.Select(row => (bool)row["IsOnlyNew"] ? "Y" : "N"));
            int result = PK10Db.GetExcute("insert into `pk10`.`self_plan` (Name, Plans_name, Plans_othername, Plans_parameter, is_onlynew, belongto) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                name, plans_name, plans_othername, plans_parameter, is_onlynew, main.uinfo.belongto);
            if (result == -2)
            {
                Notice.Show(this, "无法连接服务器！");
                return;
            }
            if (result != 1)
            {
                Notice.Show(this, "保存失败，方案名可能已经存在！");
                return;
            }
            main.refresh_self_plans();
            Close();
        }
    }
}
