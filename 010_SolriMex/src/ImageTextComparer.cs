/*
 * Sorts ListView items by ImageIndex first and, on a tie, by text through
 * NumberCaseInsensitiveComparer, so names that are whole numbers compare by value.
 */
using System.Collections;

namespace SolriMex
{
	public class ImageTextComparer : IComparer
	{
		private NumberCaseInsensitiveComparer ObjectCompare;

		// Constructor.
		public ImageTextComparer()
		{
			ObjectCompare = new NumberCaseInsensitiveComparer();
		}

		// Test the sort order of two objects.
		public int Compare(object x, object y)
		{
			// Both arguments must be ListViewItems, or the casts throw. Image indexes 2 and 4 give
			// 2-4=-2, so the result is -1; only equal indexes reach the text comparison.
			int imageResult, textResult;
			System.Windows.Forms.ListViewItem itemX = (System.Windows.Forms.ListViewItem) x;
			imageResult = itemX.ImageIndex;
			System.Windows.Forms.ListViewItem itemY = (System.Windows.Forms.ListViewItem) y;
			imageResult-=itemY.ImageIndex;

			if(imageResult >= 0)
			{
				if (imageResult == 0)
				{
					textResult = ObjectCompare.Compare(itemX.Text, itemY.Text);
					return textResult;
				}
				else
					return 1;
			}
			else
				return -1;
		}
	}
}
