using System.Collections.Generic;
using System.Windows;

namespace PK10
{
    /// <summary>The user's group: owner, size, members and members on line.</summary>
    public partial class QunInfoWindow : Window
    {
        public QunInfoWindow(MainWindow main)
        {
            InitializeComponent();
            qun_info q = main.qinfo;
            infoItems.ItemsSource = new Dictionary<string, string>
            {
                { "群主：", q.qunzhu },
                { "群容量：", q.qun_size.ToString() },
                { "群成员：", q.qun_members_count.ToString() },
                { "在线人数：", q.qun_online_count.ToString() },
            };
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
