using System.Collections;
using System.Windows.Forms;

namespace WebsiteMonitor
{
	/// <summary>
	/// Keeps the column and direction of the last column click and compares rows as text.
	/// </summary>
	public class ListViewColumnSorter : IComparer
	{
		public int SortColumn = 0;
		public SortOrder Order = SortOrder.None;

		public int Compare(object x, object y)
		{
			return new ListViewItemComparer(SortColumn, Order, 0).Compare(x, y);
		}
	}

	/// <summary>
	/// Compares rows by one column: sortType 0 as text, 1 as dates, 2 as numbers. Empty or
	/// unreadable cells sort before all others.
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int column;
		private SortOrder order;
		private int sortType;

		public ListViewItemComparer(int column, SortOrder order, int sortType)
		{
			this.column = column;
			this.order = order;
			this.sortType = sortType;
		}

		public int Compare(object x, object y)
		{
			if (order == SortOrder.None)
			{
				return 0;
			}
			string a = cellText((ListViewItem)x);
			string b = cellText((ListViewItem)y);
			int result;
			if (sortType == 1)
			{
				System.DateTime da, db;
				bool hasA = System.DateTime.TryParse(a, out da);
				bool hasB = System.DateTime.TryParse(b, out db);
				result = (hasA && hasB) ? da.CompareTo(db) : hasA.CompareTo(hasB);
			}
			else if (sortType == 2)
			{
				double na, nb;
				bool hasA = double.TryParse(a, out na);
				bool hasB = double.TryParse(b, out nb);
				result = (hasA && hasB) ? na.CompareTo(nb) : hasA.CompareTo(hasB);
			}
			else
			{
				result = string.Compare(a, b);
			}
			return order == SortOrder.Descending ? -result : result;
		}

		private string cellText(ListViewItem item)
		{
			return column < item.SubItems.Count ? item.SubItems[column].Text : "";
		}
	}
}
