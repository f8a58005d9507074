/*
 * Sorts the children of a Windows Forms TreeView with the native control's callback sort, and
 * reads and writes user and group rights stored in database tables. For a sort, each child's item
 * lParam is set to its own item handle, and the comparer delegate goes in a TVSORTCB block with
 * the tree window handle as the sort value. The callback then turns both handles back into
 * TreeNode objects and compares them in managed code. Rights are kept per user or group as a list
 * of numeric codes, each followed by a comma, and the RIGHTS table maps each code to a name.
 * UserHasRights looks up the name of each of a user's codes and compares it with the name asked
 * for. Most queries are built by concatenation, with single quotes doubled by EscapeSql, while the
 * two remove methods pass the code as a parameter.
 */
using System;
using System.Data;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JalleVel
{
	public class TreeNodeUtilities
	{
		public delegate void SortNodesDelegate(TreeNode treeNode, bool recurse);

		/// <summary>
		/// Managed copy of the native tree item record. Only mask, hItem and lParam are filled
		/// here, and mask TVIF_PARAM tells the control to read or write just lParam.
		/// </summary>
		private struct TVITEM
		{
			public int mask;

			public IntPtr hItem;

			public int state;

			public int stateMask;

			[MarshalAs(UnmanagedType.LPStr)]
			public string pszText;

			public int cchTextMax;

			public int iImage;

			public int iSelectedImage;

			public int cChildren;

			public IntPtr lParam;
		}

		/// <summary>
		/// Argument block for TVM_SORTCHILDRENCB: the parent whose direct children are sorted, the
		/// callback, and a value passed back to the callback as its third argument.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct TVSORTCB
		{
			public IntPtr hParent;

			/// <summary>
			/// Marshalled as a native function pointer, so the delegate must stay reachable until
			/// the sort message returns.
			/// </summary>
			[MarshalAs(UnmanagedType.FunctionPtr)]
			public CompareNodesHandler lpfnCompare;

			public IntPtr lParam;
		}

		/// <summary>
		/// The message numbers below are offsets from TV_FIRST, for example 4373 = 4352 + 21.
		/// </summary>
		private const int TV_FIRST = 4352;

		private const int TVM_GETNEXTITEM = 4362;

		private const int TVM_GETITEM = 4414;

		private const int TVM_SORTCHILDRENCB = 4373;

		private const int TVM_SETITEM = 4415;

		private const int TVIF_TEXT = 1;

		private const int TVIF_PARAM = 4;

		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Uses the default comparer, which orders nodes by Text unless the node type implements
		/// IComparable.
		/// </summary>
		public static void SortNodes(TreeNode rootNode, bool recurse)
		{
			var treeNodeComparer = new TreeNodeComparer();
			TreeNodeUtilities.SortNodes(rootNode, recurse, treeNodeComparer);
		}

		public static void SortNodes(TreeNode rootNode, bool recurse, TreeNodeComparer comparer)
		{
			// With no children there is nothing to sort, and without a live TreeView there is no
			// native control to send messages to.
			if (rootNode.Nodes.Count == 0)
			{
				return;
			}
			else if (rootNode.TreeView == null || rootNode.TreeView.IsDisposed)
			{
				return;
			}
			else if (rootNode.TreeView.InvokeRequired)
			{
				// The native control must get its messages on the thread that owns its handle, so
				// the same call runs again there, synchronously, through Invoke.
				var handler = new Action<TreeNode, bool, TreeNodeComparer>(SortNodes);
				rootNode.TreeView.Invoke(handler, new object[] {rootNode, recurse, comparer});
			}
			else
			{
				var hwndTV = rootNode.TreeView.Handle;

				// The callback receives the items' lParam values, so each child's lParam is first
				// set to its own item handle, which can then be mapped back to a TreeNode.
				foreach (TreeNode n in rootNode.Nodes)
				{
					TreeNodeUtilities.GenerateTVItemlParam(hwndTV, n.Handle);
				}

				int originalParam = TreeNodeUtilities.GetTVItemlParam(hwndTV, rootNode.Handle);

				TVSORTCB sortData = default(TVSORTCB);
				sortData.hParent = rootNode.Handle;
				// The sort value carries the tree window handle, and CompareNodes passes it to
				// Control.FromHandle to find the TreeView.
				sortData.lpfnCompare = comparer.Comparer;
				sortData.lParam = hwndTV;

				// The block goes into unmanaged memory because the message takes a pointer. It is
				// freed after SendMessage, which returns only when the sort has finished.
				IntPtr pSortData = Marshal.AllocHGlobal(Marshal.SizeOf(sortData));
				Marshal.StructureToPtr(sortData, pSortData, false);

				int result = SendMessage(rootNode.TreeView.Handle, TVM_SORTCHILDRENCB, IntPtr.Zero, pSortData);

				Marshal.FreeHGlobal(pSortData);
				// Keeps the comparer delegate reachable up to this point, so the collector cannot
				// reclaim it while native code still calls through it.
				GC.KeepAlive(sortData.lpfnCompare);

				// Each level is sorted before the code descends into it. Every nested call repeats
				// the thread and handle checks, and a leaf returns at once through the empty-Nodes
				// test.
				if (recurse)
				{
					foreach (TreeNode n in rootNode.Nodes)
					{
						SortNodes(n, recurse, comparer);
					}
				}
			}
		}

		/// <summary>
		/// Reads an item's lParam in three steps: it copies a TVITEM to unmanaged memory, lets the
		/// control fill it in place, and marshals it back. The pointer value is narrowed to int.
		/// </summary>
		private static int GetTVItemlParam(IntPtr hwndTV, IntPtr hItem)
		{
			TVITEM tvi = default(TVITEM);
			tvi.hItem = hItem;
			tvi.mask = TVIF_PARAM;

			IntPtr pTVItem = Marshal.AllocHGlobal(Marshal.SizeOf(tvi));
			Marshal.StructureToPtr(tvi, pTVItem, false);

			TreeNodeUtilities.SendMessage(hwndTV, TVM_GETITEM, IntPtr.Zero, pTVItem);

			tvi = (TVITEM) Marshal.PtrToStructure(pTVItem, typeof(TVITEM));

			int iReturn = (int) tvi.lParam;

			Marshal.FreeHGlobal(pTVItem);

			return iReturn;
		}

		/// <summary>
		/// Maps a native tree window handle and item handle back to the managed TreeView and
		/// TreeNode. Control.FromHandle gives null for a handle that no Windows Forms control owns.
		/// </summary>
		public static TreeNode GetTVItem(IntPtr hwndTV, IntPtr hItem)
		{
			TreeView tv = (TreeView) Control.FromHandle(hwndTV);
			TreeNode tn = TreeNode.FromHandle(tv, hItem);

			return tn;
		}
		
		public static string GetTVItemText(IntPtr hwndTV, IntPtr hItem)
		{
			TreeNode tn = GetTVItem(hwndTV, hItem);

			return tn.Text;
		}

		/// <summary>
		/// Stores the item's own handle in its lParam. The mask limits the update to that one
		/// field, so text and images are left as they are.
		/// </summary>
		private static void GenerateTVItemlParam(IntPtr hwndTV, IntPtr hItem)
		{
			TVITEM tvi = default(TVITEM);
			tvi.hItem = hItem;
			tvi.mask = TVIF_PARAM;
			tvi.lParam = hItem;

			IntPtr pTVItem = Marshal.AllocHGlobal(Marshal.SizeOf(tvi));
			Marshal.StructureToPtr(tvi, pTVItem, false);

			int result = TreeNodeUtilities.SendMessage(hwndTV, TVM_SETITEM, IntPtr.Zero, pTVItem);

			Marshal.FreeHGlobal(pTVItem);
		}
	}

	public class TreeNodeComparer
	{
		/// <summary>
		/// Keeping the delegate in a field ties its lifetime to this comparer, which SortNodes
		/// holds for the whole recursive sort.
		/// </summary>
		CompareNodesHandler _Comparer;

		public CompareNodesHandler Comparer
		{
			get
			{
				return _Comparer;
			}
		}

		public TreeNodeComparer()
		{
			_Comparer = new CompareNodesHandler(CompareNodes);
		}

		/// <summary>
		/// Native callback. lParam1 and lParam2 are the item handles stored by
		/// GenerateTVItemlParam, and lParamSort is the tree window handle from TVSORTCB.
		/// </summary>
		private int CompareNodes(IntPtr lParam1, IntPtr lParam2, IntPtr lParamSort)
		{
			// An item with a zero lParam has no handle to resolve, so it is reported as equal to
			// the other item.
			if (lParam1 == IntPtr.Zero || lParam2 == IntPtr.Zero)
			{
				return 0;
			}
			else
			{
				IntPtr hwndTV = lParamSort;

				TreeNode tn1 = TreeNodeUtilities.GetTVItem(lParamSort, lParam1);
				TreeNode tn2 = TreeNodeUtilities.GetTVItem(lParamSort, lParam2);

				int iReturn = this.CompareNodes(tn1, tn2);

				return iReturn;
			}
		}

		/// <summary>
		/// Override this to change the order. A node type that implements IComparable decides for
		/// itself. Otherwise string.Compare on Text gives a culture-sensitive, case-sensitive
		/// order, so "apple" sorts before "Banana".
		/// </summary>
		protected virtual int CompareNodes(TreeNode treeNode1, TreeNode treeNode2)
		{
			IComparable c = treeNode1 as IComparable;
			if (c != null)
			{
				return c.CompareTo(treeNode2);
			}
			else
			{
				return string.Compare(treeNode1.Text, treeNode2.Text);
			}
		}
	}

	public class Rights : IxmeRia.Rights
	{
		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
		/// a'b becomes a''b. Null stays null and concatenates as an empty string.
		/// </summary>
		private static string EscapeSql(string Value)
		{
			return Value == null ? null : Value.Replace("'", "''");
		}

		/// <summary>
		/// Returns the raw RIGHTSCODE text of the first matching user, or an empty string when no
		/// row matches.
		/// </summary>
		public string GetUserRights(string UserName)
		{
			var Result = "";

			var Users = new IxmeRia.Users();

			var Query = "SELECT RIGHTSCODE FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSql(UserName) + "'";

			var UserInformation = Users.GetUserInformation(Database.Connectionstring, Query);

			if (UserInformation.Rows.Count > 0)
				Result = UserInformation.Rows[0][0].ToString();

			return Result;
		}

		public System.Data.DataTable GetAllRights()
		{
			string Query;

			Query = "SELECT RIGHTSNAME FROM RIGHTS";

			return GetRightsInformation(Database.Connectionstring, Query);
		}

		/// <summary>
		/// Joins every code in RIGHTS, each followed by a comma, so codes 1, 2 and 5 give "1,2,5,".
		/// Trim removes only whitespace, so the final comma stays.
		/// </summary>
		public string GetRightsCode()
		{
			string RightsCode;
			int i;
			System.Data.DataTable RightsInformation = new System.Data.DataTable();
			string Query;

			RightsCode = "";
			Query = "SELECT RIGHTSCODE FROM RIGHTS";

			RightsInformation = GetRightsInformation(Database.Connectionstring, Query);

			if (RightsInformation.Rows.Count > 0)
			{
				for (i = 0; i < RightsInformation.Rows.Count; i++)
					RightsCode = RightsCode + RightsInformation.Rows[i][0].ToString() + ",";
			}

			return RightsCode.Trim();
		}

		public bool SetUserRights(string UserName, string UserRights, int AccessLevel)
		{
			// AccessLevel is an int and goes into the statement without quotes.
			var Query = "UPDATE USERMASTER SET RIGHTSCODE='" + EscapeSql(UserRights) + "', ACCESSLEVEL=" + AccessLevel + " WHERE USERLOGINNAME='" + EscapeSql(UserName) + "'";

			return AssignRights(Database.Connectionstring, Query);
		}

		public string GetGroupRights(string GroupName)
		{
			string Result = "";

			// GROUP is quoted because it is a reserved SQL word used here as a table name.
			var Query = "SELECT RIGHTSCODE FROM \"GROUP\" WHERE GROUPNAME = '" + EscapeSql(GroupName) + "'";

			var RightsInformation = GetRightsInformation(Database.Connectionstring, Query);

			if (RightsInformation.Rows.Count > 0)
			{
				Result = RightsInformation.Rows[0][0].ToString();
			}
			else
			{
				Result = "";
			}

			return Result;
		}

		public bool SetGroupRights(string GroupName, string rights)
		{
			string Query;

			Query = "UPDATE \"GROUP\" SET RIGHTSCODE='" + EscapeSql(rights) + "' WHERE GROUPNAME='" + EscapeSql(GroupName) + "'";

			return AssignRights(Database.Connectionstring, Query);
		}

		public bool hasAccessRights(string Action, string UserCode)
		{
			// UserCode must parse as a long, or Convert.ToInt64 throws. The code is first turned
			// into a login name, and the rights check then runs by name.
			bool Result = UserHasRights(new Users(Database.Connectionstring).GetUserLoginName(Convert.ToInt64(UserCode)), Action);

			return Result;
		}

		public void RemoveAllUserRithts(string UserCode)
		{
			// Sets the list to an empty string, which UserHasRights treats as no rights.
			Sql.Execute(Database.Connectionstring, "UPDATE USERMASTER SET RIGHTSCODE = '' WHERE USERCODE = @p0", Convert.ToInt64(UserCode));
		}

		public void RemoveAllGroupRights(string GroupCode)
		{
			Sql.Execute(Database.Connectionstring, "UPDATE \"GROUP\" SET RIGHTSCODE = '' WHERE GROUPCODE = @p0", Convert.ToInt64(GroupCode));
		}

		/// <summary>
		/// Returns an empty string for an unknown code. UserHasRights reaches this overload through
		/// its Convert.ToInt32 call.
		/// </summary>
		public string GetRightsName(int RighstCode)
		{
			string RightsName;
			System.Data.DataTable RightsInformation = new System.Data.DataTable();
			string Query;

			RightsName = "";

			Query = "SELECT RIGHTSNAME FROM RIGHTS WHERE RIGHTSCODE=" + RighstCode;

			RightsInformation = GetRightsInformation(Database.Connectionstring, Query);

			if (RightsInformation.Rows.Count > 0)
				RightsName = RightsInformation.Rows[0][0].ToString();

			return RightsName;
		}

		/// <summary>
		/// Returns 0 when no right has this name.
		/// </summary>
		public int GetRightsCode(string RightsName)
		{
			int RightsCode = 0;
			System.Data.DataTable RightsInformation = new System.Data.DataTable();
			string Query;

			Query = "SELECT RIGHTSCODE FROM RIGHTS WHERE RIGHTSNAME='" + EscapeSql(RightsName) + "'";

			RightsInformation = GetRightsInformation(Database.Connectionstring, Query);

			if (RightsInformation.Rows.Count > 0)
			{
				RightsCode = Convert.ToInt32(RightsInformation.Rows[0][0].ToString());
			}

			return RightsCode;
		}

		/// <summary>
		/// Unlike the int overload, this one reads row 0 without a check, so an unknown code throws
		/// instead of giving an empty string.
		/// </summary>
		public string GetRightsName(long RightsCode)
		{
			string Query;
			Query = "SELECT RIGHTSNAME FROM RIGHTS WHERE RIGHTSCODE=" + RightsCode;
			var RightsInformation = GetRightsInformation(Database.Connectionstring, Query);

			return RightsInformation.Rows[0][0].ToString();
		}

		/// <summary>
		/// Expects the stored list to end with a comma: "3,7," is cut at its last comma to "3,7"
		/// and split into 3 and 7. Each code costs one RIGHTS lookup, and the loop stops at the
		/// first name that equals RightsContant, compared case-sensitively.
		/// </summary>
		public bool UserHasRights(string UserName, string RightsContant)
		{
			bool Result = false;
			int i;

			var UserRightsCode = GetUserRights(UserName);
			string[] RightsCode;

			if (UserRightsCode != "")
			{
				RightsCode = UserRightsCode.Substring(0, UserRightsCode.LastIndexOf(',')).Split(',');

				for (i = 0; i < RightsCode.Length; i++)
				{
					if (RightsContant == GetRightsName(Convert.ToInt32(RightsCode[i])))
					{
						Result = true;
						break;
					}
					else
					{
						Result = false;
					}
				}
			}
			else
			{
				Result = false;
			}

			return Result;
		}

		/// <summary>
		/// RightsCode[i] is paired with RightsName[i], so RightsName needs at least as many
		/// entries. A thrown exception gives false. A null or empty count result writes nothing and
		/// returns true.
		/// </summary>
		public bool SetBasicRights(System.Collections.ArrayList RightsCode, System.Collections.ArrayList RightsName)
		{
			bool Result = true;
			string Query = "";
			int i;

			try
			{
				Query = "SELECT COUNT(*) FROM BASICRIGHTS";

				System.Data.DataTable RightsInformation = GetRightsInformation(Database.Connectionstring, Query);

				if (RightsInformation != null && RightsInformation.Rows.Count > 0)
				{
					if (Convert.ToInt32(RightsInformation.Rows[0][0]) == 0)
					{
						for (i = 0; i < RightsCode.Count; i++)
						{
							Query = "INSERT INTO BASICRIGHTS VALUES(" + Convert.ToInt64(RightsCode[i]) + ",'" + EscapeSql(RightsName[i].ToString()) + "')";

							AssignRights(Database.Connectionstring, Query);
						}
					}
					else
					{
						// The existing rows are deleted first, so the inserts replace them rather
						// than add to them.
						Query = "DELETE FROM BASICRIGHTS";

						AssignRights(Database.Connectionstring, Query);

						for (i = 0; i < RightsCode.Count; i++)
						{
							Query = "INSERT INTO BASICRIGHTS VALUES(" + Convert.ToInt64(RightsCode[i]) + ",'" + EscapeSql(RightsName[i].ToString()) + "')";

							AssignRights(Database.Connectionstring, Query);
						}
					}
				}
			}
			catch
			{
				Result = false;
			}

			return Result;
		}

		/// <summary>
		/// Returns null instead of a table when the query throws, so callers must check for null.
		/// </summary>
		public System.Data.DataTable GetBasicRights()
		{
			System.Data.DataTable Result = new System.Data.DataTable();

			var Query = "SELECT RIGHTSNAME FROM BASICRIGHTS";

			try
			{
				Result = GetRightsInformation(Database.Connectionstring, Query);
			}
			catch
			{
				Result = null;
			}

			return Result;
		}

		/// <summary>
		/// Gives the same result as GetRightsCode(): every code followed by a comma, or an empty
		/// string when RIGHTS has no rows.
		/// </summary>
		public string GetAllRightsCode()
		{
			string RightsCode;
			int i;
			System.Data.DataTable RightsInformation = new System.Data.DataTable();
			string Query;

			RightsCode = "";
			Query = "SELECT RIGHTSCODE FROM RIGHTS";

			RightsInformation = GetRightsInformation(Database.Connectionstring, Query);

			if (RightsInformation.Rows.Count > 0)
			{
				for (i = 0; i < RightsInformation.Rows.Count; i++)
					RightsCode = RightsCode + RightsInformation.Rows[i][0].ToString() + ",";
			}
			else
			{
				RightsCode = "";
			}

			return RightsCode.Trim();
		}

		#region Rights Constants

		/// <summary>
		/// UserHasRights compares these names with RIGHTSNAME. CONST_RENAME and CONST_EDITRENAME
		/// hold the same text, so a check on either passes or fails the same way.
		/// </summary>
		public static string CONST_CREATEUSER = "Create User";
		public static string CONST_MODIFYUSER = "Modify User";
		public static string CONST_ASSIGNRIGHTS = "Assign Rights";
		public static string CONST_ACTIVATEDEACTIVATE = "Activate/Deactivate";
		public static string CONST_ADMINROOM = "AdminRoom";
		public static string CONST_SCANROOM = "ScanRoom";
		public static string CONST_FILEROOM = "FileRoom";
		public static string CONST_COLDSTORAGE = "ColdStorage";
		public static string CONST_REMOVEUSER = "Remove User";
		public static string CONST_ASSIGNRULE = "Assign Rule";
		public static string CONST_EDITINDEX = "Edit IndexValue";
		public static string CONST_ADDFILE = "Add File";
		public static string CONST_ADDBINDER = "Add Binder";
		public static string CONST_ADDFOLDER = "Add Folder";
		public static string CONST_ADDDRAWER = "Add Drawer";
		public static string CONST_DELETEFILE = "Delete File";
		public static string CONST_DELETEFOLDER = "Delete Folder";
		public static string CONST_DELETEBINDER = "Delete Binder";
		public static string CONST_DELETEDRAWER = "Delete Drawer";
		public static string CONST_RESTORE = "Restore";
		public static string CONST_RENAME = "Rename";
		public static string CONST_RELEASERESTRICT = "Release/Restrict";
		public static string CONST_CHECKINCHECKOUT = "CheckIn/CheckOut";
		public static string CONST_SENDTOCOLDSTORAGE = "Send To ColdStorage";
		public static string CONST_TEMPLATEACCESS = "Template Access";
		public static string CONST_DRAGFOLDER = "Drag Folder";

		public static string CONST_SCAN = "Scan File";
		public static string CONST_MERGEFILE = "Merge File";
		public static string CONST_QUICKFILE = "Quick File";
		public static string CONST_MARKUP = "MarkUp";
		public static string CONST_DELEETEFROMINBOX = "Delete From Inbox";
		public static string CONST_BROWSEFILE = "Browse File";
		public static string CONST_RESTORETODOCUMENT = "Restore To Document";
		public static string CONST_ALLRIGHTS = "All Rights";
		public static string CONST_EDITPROFILE = "Edit Profile";
		public static string CONST_FAX = "Fax";
		public static string CONST_EMAIL = "EMail";
		public static string CONST_PRINT = "Print";
		public static string CONST_EXPORT = "Export";
		public static string CONST_OCR = "OCR";
		public static string CONST_EDITRENAME = "Rename";
		public static string CONST_SEARCH = "Search";
		public static string CONST_VOICEANNOTATION = "Voice Annotation";
		public static string CONST_DOCUMENTSTAMPINGSAVEDOCUMENT = "Document Stamp/Save";
		public static string CONST_ADDKEYWORDS = "Add Keyword";
		public static string CONST_DELETEKEYWORDS = "Delete Keyword";
		public static string CONST_ACCESSSAMELEVEL = "Access SameLevel";
		public static string CONST_WORKFLOW = "Workflow";
		public static string CONST_WORDLIST = "WordList";
		public static string CONST_CREATERULE = "Create IndexRule";
		public static string CONST_ADDREMOVEPASSWORD = "Add/Rremove Password";

		/// <summary>
		/// Upper-case forms with spaces and slashes removed, for example "DOCUMENTSTAMPSAVE" for
		/// "Document Stamp/Save", so they do not match the CONST_ names above character for
		/// character.
		/// </summary>
		public static string[] BasicRights = new string[] {
			"FILEROOM",
			"SCANROOM",
			"COLDSTORAGE",
			"ASSIGNRULE",
			"SCANFILE",
			"BROWSEFILE",
			"QUICKFILE",
			"CHECKINCHECKOUT",
			"ADDFILE",
			"ACCESSSAMELEVEL",
			"DOCUMENTSTAMPSAVE",
			"ADDKEYWORD",
			"DELETEKEYWORD",
			"SEARCH",
			"RENAME",
			"EMAIL",
			"MARKUP",
			"PRINT",
			"FAX",
			"OCR",
			"EXPORT",
			"WORKFLOW",
			"WORDLIST",
			"VOICEANNOTATION"
		};

		#endregion
	}
}
