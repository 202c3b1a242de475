/*
 * Drives the side menu: a header named Tree_N shows or hides its stack_N panel, and an entry named
 * Tree_N_x_M is highlighted and reported to the host. User clicks and the host's Tree_select share
 * treeitemclicked, so the previous entry is reset to white before a new one is coloured.
 * Collapsing walks the ids in treeo, and each id must have a matching Tree_N header and stack_N
 * panel in the XAML.
 */
using CefSharp;
using pk10UI;
using pk10UI.Controls;
using PK10.Main.conf;
using PK10.Main.enty;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PK10.Main.page
{
    /// <summary>
    /// TreeViewLib.xaml 的交互逻辑
    /// </summary>
    public partial class TreeViewLib : Page
    {
        /// <summary>
        /// The one entry currently highlighted; null until the first entry is selected.
        /// </summary>
        TreeItem treeitemclicked;

        /// <summary>
        /// Raised only for entry clicks, with the entry name, a comma and its TreeText, for example
        /// "Tree_4_d_22," followed by the caption; Tree_select does not raise it.
        /// </summary>
        public event TreeItemClickHandler TreeItemClicevent;

        public  string treeo="1,2,3,4,5,6,7,8,9,10,11";
        public TreeViewLib()
        {
            InitializeComponent();
            // Entries are captioned from the program's plan name table.
            foreach (pk10_Tree t in Conf.Pk10_Tree_ini.Concat(Conf.Pk10_Tree_ini_add))
                ((TreeItem)FindName(t.Tree_tag)).TreeText = t.Tree_name;
        }
 
        

        /// <summary>
        /// The tag must be an existing entry name such as Tree_3_d_2, because FindName returns null
        /// for a missing name and the member access after it then throws.
        /// </summary>
        public async void Tree_select(string tag)
        {
            await Task.Delay(0);
            string[] treenameArray = tag.Split('_');
            if (treenameArray.Length == 4)
            {
                var stack = this.FindName("stack_" + treenameArray[1]) as StackPanel;
                var itemo = this.FindName(treenameArray[0] + "_" + treenameArray[1]) as TreeItem;
                var itemx = this.FindName(tag) as TreeItem;
                // Opens the entry's group only when it is hidden; a group that is already visible
                // is left as it is.
                if (stack.Visibility == Visibility.Visible)
                {
                }
                else
                {
                    stack.Visibility = Visibility.Visible;
                    itemo.IsOpen = true;
                }
                // Runs after the group is opened so every other listed group collapses; for
                // example, tag Tree_3_d_2 leaves only group 3 open.
                treeo_close(treenameArray[1]);
                if (treeitemclicked != null)
                {
                    treeitemclicked.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFFFF"));
                }
                treeitemclicked = itemx;
                treeitemclicked.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFcbddef"));
            }

            

        }

        public void treeo_close(string openta)
        {
            string[] treenameArray = treeo.Split(',');
            
            for (int i = 0; i < treenameArray.Length; i++)
            {
                // This is a string comparison, so openta must match the text in the list exactly,
                // for example "3".
                if (treenameArray[i]!=openta)
                {
                    var stack = this.FindName("stack_" + treenameArray[i]) as StackPanel;
                    stack.Visibility = Visibility.Collapsed;
                    var item = this.FindName("Tree_" + treenameArray[i]) as TreeItem;
                    item.IsOpen = false;
                }

            }
        }


        public void treeo_close_all()
        {
            string[] treenameArray = treeo.Split(',');

            for (int i = 0; i < treenameArray.Length; i++)
            {

                    var item = this.FindName("Tree_" + treenameArray[i]) as TreeItem;
                    item.IsOpen = false;
                   var stack = this.FindName("stack_" + treenameArray[i]) as StackPanel;
                  stack.Visibility = Visibility.Collapsed;      

            }
        }


        /// <summary>
        /// 儿子选择资料  父亲聚合资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeItem_ItemClick(object sender, RoutedEventArgs e)
        {

            var item = (TreeItem)e.Source;
            string name = item.Name.ToString();

            string ytre = item.TreeText.ToString();

            // Header names split into two parts and entry names into four; any other count does
            // nothing.
            string[] treenameArray = name.Split('_');

            if (treenameArray.Length < 2)
                return;
            else
                if (treenameArray.Length == 2)
            {
                var stack = this.FindName("stack_" + treenameArray[1]) as StackPanel;

                // Shows the panel while the header's IsOpen is false and hides it otherwise;
                // unlike Tree_select, this leaves the other groups as they are.
                if (!item.IsOpen)
                {
                    stack.Visibility = Visibility.Visible;
                   
                }
                else
                {
                    stack.Visibility = Visibility.Collapsed;
                }


            }
                else
            if (treenameArray.Length == 4)
            {
                // Same highlight swap as in Tree_select, so host selections and user selections
                // replace each other.
                if (treeitemclicked!=null)
                {
                    treeitemclicked.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFFFF"));
                }
                treeitemclicked = item;
                treeitemclicked.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFcbddef"));

                if (TreeItemClicevent!=null)
                {
                    TreeItemClicevent(name + ","+ytre);
                }
            }
        }


    }
}
