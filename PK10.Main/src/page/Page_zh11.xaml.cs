/*
 * Fills a DataGrid with 2000 generated rows, each pairing a label with a cell whose marked
 * position is chosen at random, and keeps those random positions in xlist. Once the grid has
 * loaded, ddfunction attaches a TexAdorner built from xlist to the header of the second column.
 * Every vertical scroll passes the new offset to that adorner, so its drawing follows the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using PK10.Main.enty;
using System.Windows.Media.Effects;
using Visifire.Charts;
using System.Windows.Ink;
using pk10UI.Controls;
using PK10.Main.Util;

namespace PK10.Main.page
{
    /// <summary>
    /// Page_zh11.xaml 的交互逻辑
    /// </summary>
    public partial class Page_zh11 : Page
    {
        private List<Zh11Row> zh11list;
        /// <summary>
        /// xlist[i] holds the random value used for row i, so the adorner and the cells see the
        /// same numbers.
        /// </summary>
        private int[] xlist;
        public Page_zh11()
        {
            InitializeComponent();
            Random ran = new Random();
            gridList.LoadingRow += DataGridSoftware_LoadingRow;
            zh11list = new List<Zh11Row>();
            xlist = new int[2000];
            for (int i = 0; i < 2000; i++)
            {
                Zh11Row s = new Zh11Row();
                // This is string concatenation, not arithmetic: i = 12 gives "610014112".
                s.Qs = "6100141"+i;
                TextBlockTValue t1 = new TextBlockTValue();
                t1.SetText("1,3,1,1,1,6");
                // Next(6) returns 0 to 5, which is passed to checkedText together with two colour
                // values.
                int rn1 = ran.Next(6);
                xlist[i] = rn1;
                t1.checkedText(rn1 + ",#dc0f0f,White");
                s.N6k = t1;
          
                zh11list.Add(s);
            }
            gridList.ItemsSource = zh11list;
  
            // The adorner is attached on gridList.Loaded because the header's visual tree and
            // adorner layer must exist first.
            gridList.Loaded += gridListloaded;
            this.Loaded += pagetload;
        }

        private void pagetload(object sender, RoutedEventArgs e)
        {
         
        }

        private void gridListloaded(object sender, RoutedEventArgs e)
        {
            ddfunction();
        }

        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row's header shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            
        }
        private TexAdorner tex2;
        public void ddfunction() {
            DataGridColumnHeader columnHeader = DataGridPlus.GetColumnHeaderFromColumn(gridList, gridList.Columns[1]);
            if (columnHeader != null)
            {
                TextBlockTJ6 text1 = DataGridPlus.FindVisualChildByName<TextBlockTJ6>(columnHeader, "Text_tj");
                if (text1 != null)
                {
                    AdornerLayer aderLayer2 = AdornerLayer.GetAdornerLayer(text1);
                    // Checking tex2 for null means the adorner is added only once even if
                    // ddfunction runs again; if the header or layer is not found yet, nothing is
                    // attached and a later call can try again.
                    if (tex2 == null && aderLayer2 != null)
                    {
                        tex2 = new TexAdorner(text1, xlist, 6);
                        tex2.gridd = gridList;
                        aderLayer2.Add(tex2);
                    }
                }

            }
        }
        private void gridList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            double verticalOffset = e.VerticalOffset;//垂直滚动条的值，向下为正  
            // Scrolls before the adorner exists are ignored.
            if (tex2 != null)
                tex2.setsroll(verticalOffset);
        }
    }
}
