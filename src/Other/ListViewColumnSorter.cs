using System;
using System.Collections;
using System.Windows.Forms;

namespace BelneNor.Other
{
    /// <summary>
    /// Sorts the batch list by the text of the rows in SortColumn; Order None leaves them as added.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public ListViewColumnSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
        }

        public int SortColumn { get; set; }

        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            int result = string.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text, StringComparison.CurrentCultureIgnoreCase);

            if (Order == SortOrder.Ascending)
            {
                return result;
            }
            return Order == SortOrder.Descending ? -result : 0;
        }
    }
}
