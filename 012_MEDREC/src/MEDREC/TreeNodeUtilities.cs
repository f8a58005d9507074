using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MEDREC
{
/// <summary>
/// A series of utilities to manipulate the Treeview.
/// ( based on PInvoke C calls )
/// </summary>
public partial class TreeNodeUtilities
{
    #region Declarations
    /// <summary>
    /// Fields must stay in this order, because the struct is copied field by field into unmanaged
    /// memory before being sent to the control.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
    private struct TVITEM
    {
        public int mask;
        public IntPtr hItem;
        public int state;
        public int stateMask;
        [MarshalAs(UnmanagedType.LPStr)] 
        public string pszText; 
        public int textLength;
        public int imageIndex;
        public int selectedImageIndex;
        public int cChildren;
        public IntPtr lParam;
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
    private struct TVSORTCB 
    {
       public IntPtr hParent;
       /// <summary>
       /// The comparer delegate is marshalled as a native function pointer for the control to call
       /// back during the sort.
       /// </summary>
       [MarshalAs(UnmanagedType.FunctionPtr)]
       public JalleVel.CompareNodesHandler lpfnCompare;
       public IntPtr lParam;
    }

	[DllImport("user32.dll", EntryPoint="SendMessage", CharSet=CharSet.Auto, SetLastError=true)]
	private static extern int SendMessage(
		IntPtr hWnd, // handle to destination window
		int Msg, // message
		IntPtr wParam, // first message parameter
		IntPtr lParam // second message parameter
		);

    #endregion

    #region Constants
    
    #region Messages
    private const int TV_FIRST = 0x1100;
    private const int TVM_GETNEXTITEM = 0x110A;
    private const int TVM_GETITEM = 0x113E;
    private const int TVM_SORTCHILDRENCB = 0x1115;
    private const int TVM_SETITEM = 0x113F;
    
    #endregion
    
    #region GetNextItem codes
    private const int TVGN_NEXT = 1;
    private const int TVGN_CHILD = 4;
    #endregion

    #endregion

    #region Public API Functions

	public static void SortNodes(TreeNode rootNode, bool recurse)
	{
		TreeNodeComparer treeNodeComparer =new TreeNodeComparer();
		SortNodes(rootNode, recurse, treeNodeComparer);
	}

	public static void SortNodes(TreeNode rootNode, bool recurse,
		TreeNodeComparer comparer)
	{
		// A node with no children, or one whose tree view is missing or disposed, is left
		// untouched.
		if (rootNode.Nodes.Count == 0)	// there is nothing to sort
			return;
		if (rootNode.TreeView==null || rootNode.TreeView.IsDisposed)
			// the is no treeview !!
			return;
		// has the call been made from another thread...
		if (rootNode.TreeView.InvokeRequired)
		{
			// generate a delegate...
			Action<TreeNode, bool, TreeNodeComparer> handler = new 
				Action<TreeNode, bool, TreeNodeComparer>(SortNodes);
			// Invoke runs the sort on the thread that owns the control and blocks the caller until
			// it finishes, since the handle-based calls below must run there.
			rootNode.TreeView.Invoke(handler, 
				new object[]{rootNode, recurse, comparer});
		}
		else
		{
			IntPtr hwndTV = rootNode.TreeView.Handle;
			// expand all nodes as any that are not loaded will not get sorted !
			foreach (TreeNode childNode in rootNode.Nodes)
			{
				ExpandAllTVNodes(hwndTV, childNode.Handle);
			}
			int lResult;
			TVSORTCB tvSort;
			IntPtr lParam;

			// First of all query the child item of the root node
			lResult = GetChildItem(hwndTV, rootNode.Handle);

			// Initialise the sort structure
			tvSort.hParent = rootNode.Handle;
			tvSort.lpfnCompare = comparer.Comparer;
			// The window handle travels as the callback's lParam, so the comparer can map item
			// handles back to TreeNode objects.
			tvSort.lParam = hwndTV;

			// Create a pointer to the sort structure
			lParam = Marshal.AllocHGlobal(Marshal.SizeOf(tvSort));
			// SendMessage returns only after the sort completes, so the buffer can be freed right
			// after the call.
			Marshal.StructureToPtr(tvSort, lParam, false);

			// Send the sort message
			lResult= SendMessage(rootNode.TreeView.Handle, TVM_SORTCHILDRENCB, 
				IntPtr.Zero, lParam);

			// finished with the pointer
			Marshal.FreeHGlobal(lParam);
			GC.KeepAlive(tvSort.lpfnCompare);

			// Each child's own children are sorted after this level, so the recursion depth equals
			// the depth of the tree.
			if (recurse)
			{
				// loop through all the sub nodes recursing
				foreach (TreeNode childNode in rootNode.Nodes)
				{
					SortNodes(childNode, recurse, comparer);
				}
			}
		}
	}

    private static int GetChildItem(IntPtr hWnd, IntPtr hItem)
    {
        TVITEM item;
        IntPtr lParam;

        // Initialise the item structure
        item = new TVITEM();
        item.hItem = hItem;
        item.mask = 4;

        lParam = Marshal.AllocHGlobal(Marshal.SizeOf(item));
        Marshal.StructureToPtr(item, lParam, false);
        SendMessage(hWnd, TVM_GETITEM, IntPtr.Zero, lParam);
        int hItemTo = ((IntPtr)item.lParam).ToInt32();
        Marshal.FreeHGlobal(lParam);
        return hItemTo;
    }

    public static TreeNode GetTVItem(IntPtr hwndTV, IntPtr hItem)
	{
        // The handle must belong to a TreeView in this process, or the cast fails.
        TreeView treeView = (TreeView)Control.FromHandle(hwndTV);
        TreeNode node = TreeNode.FromHandle(treeView, hItem);
        return node;
	}

	public static string GetTVItemText(IntPtr hwndTV, IntPtr hItem)
	{
        TreeNode node = GetTVItem(hwndTV, hItem);
        return node.Text;
	}

	private static void ExpandAllTVNodes(IntPtr hTV, IntPtr hItem)
	{
		TVITEM item;
		IntPtr lParam = IntPtr.Zero;
		int Result;

		// Initialise the item structure
		item = new TVITEM();
		item.hItem = hItem;
		item.mask = 4;
		item.lParam = hItem;

		lParam = Marshal.AllocHGlobal(Marshal.SizeOf(item));
		Marshal.StructureToPtr(item, lParam, false);

		Result = SendMessage(hTV, TVM_SETITEM, IntPtr.Zero, lParam);
		Marshal.FreeHGlobal(lParam);
	}

    #endregion
}
}
