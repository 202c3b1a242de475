using System;
using System.Windows;
using System.Windows.Controls;

namespace PK10
{
    /// <summary>Hit statistics of the group's self plans (shown by their other names) over the chosen number of recent draws.</summary>
    public partial class selftongjiWin : Window
    {
        private readonly MainWindow main;

        public selftongjiWin(MainWindow main)
        {
            InitializeComponent();
            this.main = main;
            Fill();
        }

        private void qishuComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (main != null) Fill();
        }

        private void Fill()
        {
            int draws = Convert.ToInt32((qishuComboBox.SelectedItem as ComboBoxItem).Content);
            tongjiDataGrid.ItemsSource = PlanTongji.Rows(main, main.self_plans_datatable, "Plans_othername", draws);
        }
    }
}
