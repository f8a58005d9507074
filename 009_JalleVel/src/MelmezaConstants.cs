/*
 * Holds program-wide values: the default database path, short type codes for cabinets, drawers,
 * binders, folders, workflows and check-out states, a version number, activity label strings and
 * several enums. All fields are public static and not readonly, so any code can reassign them at
 * run time. getValue turns any enum value into its underlying integer.
 */
using System;

namespace JalleVel
{
	public class MelmezaConstants
	{
		// Database Path
		public static string DatabaseLocation = @"C:\MelmezaFDB\Kixzodatabase.fdb";
		/// <summary>
		/// These short codes are plain strings, so any code that compares them must match the exact
		/// spelling and case.
		/// </summary>
		public static string Cabinet = "CB";
		public static string Drawer = "DR";
		public static string Binder = "BNDR";
		public static string Folder = "FLDR";
		public static string Common = "CMN";
		public static string Workflow = "WF";
		public static string CabinetWorkflow = "CWF";
		public static string DrawerWorkflow = "DWF";
		public static string BinderWorkflow = "BWF";
		public static string FolderWorkflow = "FWF";
		public static string CheckOut = "CO";
		public static string CheckIn = "CI";
		public static string Scanned = "SCANNED";
		public static string ColdStorage = "COLDSTORAGE";
		public static string File = "FL";
		/// <summary>
		/// An integer version number. It is not const, so it can be changed at run time like the
		/// other fields.
		/// </summary>
		public static int currentVersion = 7;

		/// <summary>
		/// The activity labels are human-readable text. Some are spelled as they stand, for example
		/// "Stoped" and "Replciation", and changing a value changes the text wherever it is used.
		/// </summary>
		public static string Act_Checkrights = "Check Rights";
		public static string Act_UserCreated = "User Created";		
		public static string Act_SearchOperation  =  "Search";
		public static string Act_FileBrowse  =  "File Browse";
		public static string Act_FileRenamed  =  "Rename File";			
		public static string Act_DrawerCreated = "Drawer Created";		
		public static string Act_DrawerRenamed  =  "Rename Drawer";			
		public static string Act_BinderCreated  =  "Binder Created";	
		public static string Act_BinderRenamed  =  "Binder Rename";		 			
        public static string Act_FolderCreated  =  "Folder Created";
		public static string Act_FolderRename  =  "Rename Folder";
		public static string Act_FaxServiceStarted  =  "Fax Service Started";
		public static string Act_FaxServiceStoped  =  "Fax Service Stoped";
		public static string Act_FaxReceived  =  "Fax Received";			
		public static string Act_FaxSend  =  "Fax Send";			
		public static string Act_FileDeleted  =  "File Deleted";
		public static string Act_DrawerDeleted  =  "Drawer Deleted";
		public static string Act_BinderDeleted  =  "Binder Deleted";
		public static string Act_FolderDeleted  =  "Folder Deleted";
		public static string Act_FileCheckOut  =  "File CheckOut";
		public static string Act_FileCheckIn  =  "File CheckIn";
		public static string Act_FileDeleteFromRB  =  "File Deleted from Recycle Bin";
		public static string Act_FileRestoredFromRecycleBin  =  "File Restored from Recycle Bin";	
		public static string Act_CustomFieldCreated = "Custom Field Created" ;
		public static string Act_ReplciationCreated = "Replciation Created" ;
		public static string Act_ReplicationEdited = "Replication Edited";
		public static string Act_ReplicationAdded = "Replication Added";
		public static string Act_UpdateMelmezaSetting  =  "Updated Melmeza Settings";	
		public static string Act_AutosensingLocationSpecified  = "AutoSensing Location Specified" ;
		public static string Act_AutosensingServiceStarted = "AutoSensng Service Started" ;
		public static string Act_AutosensingServicestoped  =  "AutoSensing Service Stoped";
		public static string Act_QuickFiling  =  "Quick Filing specified";	
		public static string Act_Movetoinbox  =  "Move To Inbox";	
		public static string Act_Restorefrominbox  =  "Restore from Inbox";		
		public static string Act_MergeFile  =  "Merge File";		
		public static string Act_Sortview  =  "Sort View";		
		public static string Act_FileinScanRoom = "Filing in ScanRoom" ;	
		public static string Act_Transfertoinbox  =  "Transfer to Inbox";	
		public static string Act_Email  =  "Email";			
		public static string Act_Export  =  "Export";		
		public static string Act_Save  =  "Save";			
		public static string Act_Print  =  "Print";			
		public static string Act_OCR  =  "OCR";			
		public static string Act_Restriction  =  "Restricted";			
		public static string Act_passwordprotect  =  "Password Protect";			
		public static string Act_Import  =  "Import";		
		public static string Act_AddFiletoWorkflow  =  "Add File to Workflow";	
		public static string Act_CreateWorkflow  =  "Workflow Created";	
		public static string Act_DeleteWorkflow  =  "Workflow Deleted";	
		public static string Act_EditWorkflow  =  "Workflow Edited";	
		public static string Act_DeleteUser  =  "User Deleted";	
		public static string Act_ModifyUser  =  "Modify User Information";	
		public static string Act_UserActivated  =  "User Activated";	
		public static string Act_UserDeactivated  =  "User Deactivated";	
		public static string Act_GroupCreated  =  "Group Created";	
		public static string Act_GroupDeleted  =  "Group Deleted";	
		public static string Act_GroupUpdated  =  "Group Updated";	
		public static string Act_AssignAllRights  =  "Assign all Rights";	
		public static string Act_RemoveAllRights  =  "Remove all Rights";			
		public static string Act_AssignBasicRights  =  "Assign Basic Rights";			
		public static string Act_File  =  "File";		
		public static string Act_DeleteFromInbox = "Delete From InBox" ;
		public static string Act_FileOpen = "File Open" ;
		public static string Act_FileClose = "File Close";
		public static string Act_LockScan  =  "Lock Scan";	
		public static string Act_RestoreColdStorageFiles = "Restore ColdStorage File";
		

		/// <summary>
		/// The members have no explicit values, so they are numbered from 0 in order: PDF is 6,
		/// OTHER is 24 and PPTX is 27. Inserting a member anywhere but the end shifts every value
		/// after it.
		/// </summary>
		public enum FileType
		{
			DOC,
			XLS,
			PPT,
			PRJ,
			VSD,			
			RTF,
			PDF,
			TXT,
			JPG,
			JPEG,
			GIF,
			BMP,
			TIF,
			TIFF,
			DIB,
			RLE,
			TGA,
			PBM,
			PGM,
			PPM,
			HTM,
			HTML,
			XML,
			XMLT,
			OTHER,
			DOCX,
			XLSX,
			PPTX			
		}
		public enum Staus
		{
			Inactive,
			Active,
			Late			
		}
		/// <summary>
		/// False is 0 and True is 1, which is the reverse of nothing and mirrors the usual integer
		/// form of a flag.
		/// </summary>
		public enum Boolean
		{
			False,
			True
		}
		public enum AccessRights
		{
			None,
			TopSecret,
			Secret,
			Classified
		}

		/// <summary>
		/// The explicit values 1001 to 1007 stay fixed even if members are reordered.
		/// </summary>
		public enum ProcessConstants
		{
			Export = 1001,
			Import = 1002,
			SendingFax = 1003,
			ReceivingFax = 1004,
			Scanning = 1005,
			CreatingWorkflow = 1006,
			CreatingUser = 1007
		}
		
		public enum Stamps
		{
			None,
			Approved,
			Faxed,
			Shipped,
			Pending
		}

		/// <summary>
		/// Numbering starts at 1, so default(TreeExplorer), which is 0, matches no named member.
		/// </summary>
		public enum TreeExplorer
		{
			Search = 1,
			Sensing = 2,
			Rule = 3,
			Template = 4,
			AdminRoom = 5,
			ScanRoom = 6,
			ColdStorage = 7,
			AccessRights = 8
		}

        /// <summary>
        /// Enum.Format with "d" gives the decimal form of the underlying value, which is then
        /// parsed. ProcessConstants.Scanning gives "1005", so the result is 1005, and FileType.PDF
        /// gives 6. A non-enum argument makes Enum.Format throw ArgumentException, and null throws
        /// on GetType. The method is an instance member, so a MelmezaConstants object is needed to
        /// call it.
        /// </summary>
        public int getValue(object EnumContent)
        {
         int   enumint = 0;
              enumint = (Convert.ToInt32(Enum.Format(EnumContent.GetType(), EnumContent, "d")));				                    
            return enumint;
        }
	}
}
