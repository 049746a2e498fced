using System;
using System.Collections;
using System.Windows.Forms;

namespace zennoLin.norlarel
{
	/// <summary>
	/// Orders a ListView's items by the text of one column: as numbers when both are numbers
	/// (the systems' counts), else as text.
	/// </summary>
	public class ListViewColumnSorter : IComparer
	{
		public int SortColumn;
		public SortOrder Order = SortOrder.Ascending;

		public int Compare(object x, object y)
		{
			string a = ((ListViewItem)x).SubItems[SortColumn].Text;
			string b = ((ListViewItem)y).SubItems[SortColumn].Text;
			int na, nb, r;
			if (int.TryParse(a, out na) && int.TryParse(b, out nb))
				r = na.CompareTo(nb);
			else
				r = string.Compare(a, b, StringComparison.CurrentCulture);
			if (Order == SortOrder.Descending) return -r;
			if (Order == SortOrder.None) return 0;
			return r;
		}
	}
}
