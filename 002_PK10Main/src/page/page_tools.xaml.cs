/*
 * Clears all 21 SelectCondition controls on the button and packs their selections into one string.
 */
using System.Windows;
using System.Windows.Controls;
using pk10UI.Controls;

namespace PK10.Main.page
{
    /// <summary>
    /// Interaction logic for page
    /// </summary>
    public partial class Page_tools : System.Windows.Controls.Page
    {

        public Page_tools()
        {
            InitializeComponent();
        }


        private void PFButton_Click_Clear(object sender, RoutedEventArgs e)
        {
                for (int i = 1; i < 22; i++)
                {
                    SelectCondition sc = this.FindName("SelectCondition_" + i) as SelectCondition;
                    if (sc != null)
                        sc.ClearAll();
                }
        }

        public string getzhtj()
        {
            string ret = "";
            for (int i = 1; i < 22; i++)
            {
                SelectCondition sc = this.FindName("SelectCondition_" + i) as SelectCondition;
                if (sc != null)
                {
                    // Each non-empty selection adds i!name:selection|, so condition 3 named A with
                    // selection x gives 3!A:x|; empty selections add nothing.
                    string str = sc.GetSelect();
                    if (str.Length > 0)
                        ret = ret + i + "!" + sc.SelectConditionName + ":" + str + "|";
                }
            }
            return ret;
        }
    }
}
