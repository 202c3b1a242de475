using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace PK10.Main.Util
{
    /// <summary>
    /// Look-ups in a DataGrid's visual tree: a named child, and the header of a column.
    /// </summary>
    public static class DataGridPlus
    {
        /// <summary>
        /// First visual descendant of type T whose Name is name; null when there is none.
        /// </summary>
        public static T FindVisualChildByName<T>(DependencyObject parent, string name) where T : FrameworkElement
        {
            if (parent == null) return null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T found && found.Name == name) return found;
                T inner = FindVisualChildByName<T>(child, name);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// The header the grid shows for column; null before the headers are built.
        /// </summary>
        public static DataGridColumnHeader GetColumnHeaderFromColumn(DataGrid dataGrid, DataGridColumn column)
        {
            return Headers(dataGrid).FirstOrDefault(h => h.Column == column);
        }

        /// <summary>
        /// The index-th header (from 1) among the shown columns in display order; collapsed columns
        /// are not counted. Null when there are fewer.
        /// </summary>
        public static DataGridColumnHeader GetColumnHeaderFromColumnint(DataGrid dataGrid, int index)
        {
            return Headers(dataGrid).Where(h => h.Column != null && h.Column.Visibility == Visibility.Visible)
                .OrderBy(h => h.Column.DisplayIndex).ElementAtOrDefault(index - 1);
        }

        private static IEnumerable<DataGridColumnHeader> Headers(DependencyObject parent)
        {
            if (parent == null) yield break;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is DataGridColumnHeader header) yield return header;
                foreach (DataGridColumnHeader inner in Headers(child)) yield return inner;
            }
        }
    }
}
