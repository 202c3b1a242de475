using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PK10
{
    /// <summary>Hit statistics of every cloud plan over the chosen number of recent draws.</summary>
    public partial class yuntongjiWin : Window
    {
        private readonly MainWindow main;
        private readonly DataTable plans;
        private readonly string labelColumn;

        public yuntongjiWin(MainWindow main) : this(main, main.yun_plans_datatable, null)
        {
        }

        /// <summary>The statistics of the given plans; labelColumn as in PlanTongji.Rows.</summary>
        protected yuntongjiWin(MainWindow main, DataTable plans, string labelColumn)
        {
            InitializeComponent();
            this.main = main;
            this.plans = plans;
            this.labelColumn = labelColumn;
            Fill();
        }

        private void qishuComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (main != null) Fill();
        }

        private void Fill()
        {
            int draws = Convert.ToInt32((qishuComboBox.SelectedItem as ComboBoxItem).Content);
            tongjiDataGrid.ItemsSource = PlanTongji.Rows(main, plans, labelColumn, draws);
        }
    }

    /// <summary>One line of the statistics: a plan of a cloud or self plan and how its periods ended.</summary>
    public class PlanTongji
    {
        public string Fangan { get; set; }
        public string Plan { get; set; }
        public int Count { get; set; }
        public int Zhong { get; set; }
        public int Gua { get; set; }
        public string Rate { get; set; }
        public int MaxGua { get; set; }

        /// <summary>
        /// Scores each plan of each row of plans (Name, Plans_name, Plans_parameter "(seeds,dm,cycle)"
        /// lists; labelColumn names the list shown for the plans, Plans_name when null) from the
        /// draw the given number of draws back.
        /// </summary>
        public static List<PlanTongji> Rows(MainWindow main, DataTable plans, string labelColumn, int draws)
        {
            List<PlanTongji> result = new List<PlanTongji>();
            DataTable history = main.pk10_datatable;
            if (plans == null || history == null || history.Rows.Count == 0) return result;
            string firstterm = Convert.ToString(history.Rows[Math.Max(0, history.Rows.Count - draws)]["qishu"]);
            foreach (DataRow row in plans.Rows)
            {
                string[] names = row["Plans_name"].ToString().Split('|');
                string[] labels = row[labelColumn ?? "Plans_name"].ToString().Split('|');
                string[] parameters = row["Plans_parameter"].ToString().Split('|');
                for (int i = 0; i < names.Length && i < parameters.Length; i++)
                {
                    PlanTongji t = new PlanTongji { Fangan = row["Name"].ToString(), Plan = i < labels.Length ? labels[i] : names[i] };
                    try
                    {
                        string[] p = parameters[i].Substring(1, parameters[i].Length - 2).Split(',');
                        DataTable table = new DataTable(names[i]);
                        table.Columns.Add("Seeds", typeof(string));
                        table.Columns.Add("DMNum", typeof(string));
                        table.Columns.Add("PlanCycle", typeof(string));
                        table.Columns.Add("LastTerm", typeof(string));
                        table.Rows.Add(string.Join(",", p.Take(p.Length - 2)), p[p.Length - 2], p[p.Length - 1], firstterm);
                        int gua = 0;
                        foreach (PlanRow r in main.get_Plan_Data(names[i], table, 0, "Tongji"))
                        {
                            if (r.Result == "中") { t.Zhong++; gua = 0; }
                            else if (r.Result == "挂") { t.Gua++; gua++; t.MaxGua = Math.Max(t.MaxGua, gua); }
                        }
                        t.Count = t.Zhong + t.Gua;
                        t.Rate = t.Count == 0 ? "-" : (100.0 * t.Zhong / t.Count).ToString("F2") + "%";
                    }
                    catch (Exception)
                    {
                        t.Rate = "无法统计";
                    }
                    result.Add(t);
                }
            }
            return result;
        }
    }
}
