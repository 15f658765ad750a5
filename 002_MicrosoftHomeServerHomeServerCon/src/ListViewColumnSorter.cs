/*
 * Compares list view items by one column's cell text, ignoring case. Order decides whether the
 * result is kept, negated or zeroed. Both properties must be set before sorting, since the
 * defaults are column 0 and no ordering.
 */
using System.Collections;
using System.Windows.Forms;

namespace Microsoft.HomeServer.HomeServerConsoleTab
{
    /// <summary>
    /// Orders list view items by the text of the SortColumn cell, in Order. SortOrder.None keeps
    /// the items as they are.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private int sortColumn = 0;
        private SortOrder order = SortOrder.None;

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;

            // Compares as text, so numeric cells sort by their characters; for example, "10" sorts
            // before "9" in ascending order.
            int result = string.Compare(itemX.SubItems[sortColumn].Text, itemY.SubItems[sortColumn].Text, true);

            switch (order)
            {
                case SortOrder.Ascending:
                    return result;

                case SortOrder.Descending:
                    return -result;

                // SortOrder.None reports every pair as equal, leaving the relative order to the
                // sorting algorithm.
                default:
                    return 0;
            }
        }

        public int SortColumn
        {
            get { return sortColumn; }
            set { sortColumn = value; }
        }

        public SortOrder Order
        {
            get { return order; }
            set { order = value; }
        }
    }
}
