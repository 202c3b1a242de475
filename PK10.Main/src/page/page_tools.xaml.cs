/*
 * Clears all 21 SelectCondition controls on the button and packs their selections into one string.
 * The run button filters all orderings by that string (ProcessZh.process_zh) and shows the first 1000 left.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using pk10UI.Controls;
using PK10.Main.enty;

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

        private async void PFButton_Click_Run(object sender, RoutedEventArgs e)
        {
            string tj = getzhtj().TrimEnd('|');
            if (tj.Length == 0)
                return;
            // process_zh enumerates all 3,628,800 orderings, so it runs off the UI thread.
            Proces_Enty ent = await Task.Run(() => ProcessZh.process_zh(tj, null));
            result_text.Text = ent.Msg.Length > 0 ? ent.Msg : ent.Datas.Count + "注\r\n" + string.Join("\r\n", ent.Datas.Take(1000));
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
