using System;
using System.Data;
using System.Linq;
using System.Windows;

namespace PK10
{
    /// <summary>The draws held by the main window, newest first; Update shows new ones.</summary>
    public partial class KaijiangdataWindow : Window
    {
        private readonly MainWindow main;

        public KaijiangdataWindow(MainWindow main)
        {
            InitializeComponent();
            this.main = main;
            Update();
        }

        public void Update()
        {
            DataTable draws = main.pk10_datatable;
            if (draws == null) return;
            dataGrid.ItemsSource = draws.Rows.Cast<DataRow>().Reverse().Select(row => new
            {
                qishu = row["qishu"].ToString(),
                haoma = MainWindow.Haoma(row),
                datetime = row["datetime"].ToString()
            }).ToList();
        }
    }
}
