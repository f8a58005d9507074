using System;
using System.Windows.Forms;

namespace MEDREC
{
	/// <summary>
	/// Default tree node comparer
	/// </summary>
	public class TreeNodeComparer 
	{
		#region Fields (1) 

		private JalleVel.CompareNodesHandler _compareFunction;

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Constructor
		/// </summary>
		public TreeNodeComparer()
		{
			// The delegate is created once and kept in a field, so every read of Comparer returns
			// the same instance for the native sort to call.
			_compareFunction =new JalleVel.CompareNodesHandler(CompareNodesFunction);
		}

		#endregion Constructors 

		#region Properties (1) 

		/// <summary>
		/// Compare function
		/// </summary>
		public JalleVel.CompareNodesHandler Comparer
		{
			get { return _compareFunction; }
		}

		#endregion Properties 

		#region Methods (2) 

		// Private Methods (1) 

		private int CompareNodesFunction(IntPtr param1, IntPtr param2,
			IntPtr lParam)
		{
			// A zero item handle is reported as equal, so no node lookup is attempted for it.
			if (param1 == IntPtr.Zero || param2 == IntPtr.Zero) 
				return 0;
			IntPtr hwndTV = lParam;
			// lParam carries the tree view window handle that SortNodes placed in the sort
			// structure, so item handles are resolved against that control.
			TreeNode treeNode1 = TreeNodeUtilities.GetTVItem(lParam, param1);
			TreeNode treeNode2 = TreeNodeUtilities.GetTVItem(lParam, param2);
			return CompareNodes(treeNode1, treeNode2);
		}

		// Protected Methods (1) 

		/// <summary>
		/// This is the core function, override this one if you need
		/// to handle the compare in a different way.
		/// </summary>
		/// <param name="treeNode1">Tree node 1</param>
		/// <param name="treeNode2">Tree node 2</param>
		/// <returns>return 1 if node 1 > node 2</returns>
		protected virtual int CompareNodes(TreeNode treeNode1, TreeNode treeNode2)
		{
			// Nodes implementing IComparable set their own order; others fall back to a
			// culture-sensitive comparison of their Text.
			IComparable comparable = treeNode1 as IComparable;
			if (comparable == null)
				return string.Compare(treeNode1.Text, treeNode2.Text);
			return comparable.CompareTo(treeNode2);
		}

		#endregion Methods 
	}
}
