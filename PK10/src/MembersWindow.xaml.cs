using System.Windows;

namespace PK10
{
    /// <summary>The members of the user's group as read at login (pk10_user rows of the group).</summary>
    public partial class MembersWindow : Window
    {
        public MembersWindow(MainWindow main)
        {
            InitializeComponent();
            if (main.qun_members_datatable != null)
                membersDataGrid.ItemsSource = main.qun_members_datatable.DefaultView;
        }
    }
}
