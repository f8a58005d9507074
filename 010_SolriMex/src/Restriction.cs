/*
 * Manages access, drag-drop and export restrictions on stored objects and decides whether an
 * object or one of its ancestors carries one. It extends IxmeRia.Restriction and runs every
 * statement through the inherited CommonOperation (writes, returning bool) and GetFilePath (reads,
 * returning a DataTable), always with Database.Connectionstring. Group restrictions live in
 * RESTRICTION, keyed by group, object and path; drag-drop and export restrictions live in
 * DRAGDROPRESTRICTION and EXPORTRESTRICTION. IsParentAsRestricted climbs the parent tables (FILE,
 * FOLDER, BINDER) and calls CheckObjectForDragDrop or CheckObjectForExport at each level. The
 * Check…/Has…/Is… lookups turn any exception into false, and IsParentAsRestricted turns any
 * exception into 0.
 */
using System;
using System.Data;
using IxmeRia;
namespace SolriMex
{
    public class Restriction : IxmeRia.Restriction
    {
        /// <summary>
        /// Members number 1 to 3. IsParentAsRestricted compares its RestrictionString with the
        /// member names via ToString, so callers must pass the name text such as "Restrict_Export",
        /// not the number.
        /// </summary>
        public enum RestictionValue
        {
            Restrict_DragDrop=1,
            Restrict_Export,
            Restrict_AccessObject
        };

        /// <summary>
        /// Doubles single quotes so the value stays inside a '...' literal. A null value becomes an
        /// empty string once concatenated.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public bool AddFilesRestriction(long ObjectCode, string ObjectType, long GroupCode, string Path)
        {
            
            // Adds one group restriction row. ObjectType holds a short code such as DR or FLDR,
            // the codes GetObjectName maps.
            string query = "INSERT INTO RESTRICTION (OBJECTCODE, OBJECTTYPE, GROUPCODE,PATH) VALUES(" + ObjectCode + ", '" + EscapeSql(ObjectType) + "', " + GroupCode + ",'" + EscapeSql(Path) + "')";
            return CommonOperation(Database.Connectionstring, query);
        }

        public bool AddDragDropRestriction(long ObjectCode, string ObjectType,  string Path)
        {
            string query = "INSERT INTO DRAGDROPRESTRICTION (OBJECTCODE, OBJECTTYPE,PATH) VALUES(" + ObjectCode + ", '" + EscapeSql(ObjectType) + "','" + EscapeSql(Path) + "')";
            return CommonOperation(Database.Connectionstring, query);
        }

        public bool AddExportRestriction(long ObjectCode, string ObjectType,  string Path)
        {
            string query = "INSERT INTO EXPORTRESTRICTION (OBJECTCODE, OBJECTTYPE,PATH) VALUES(" + ObjectCode + ", '" + EscapeSql(ObjectType) + "','" + EscapeSql(Path) + "')";
            return CommonOperation(Database.Connectionstring, query);
        }

        /// <summary>
        /// Table is inserted into the SQL as-is, so it must be a table name that has a PATH column.
        /// This one-argument overload calls the inherited two-argument GetFilePath.
        /// </summary>
        public DataTable GetFilePath(string Table)
        {
            string query = "SELECT DISTINCT PATH FROM " + Table;
            return GetFilePath(Database.Connectionstring, query);
        }

        public DataTable GetGroupNameOfCode(string Path)
        {
            // Returns the distinct GROUPCODE values that have a restriction on Path.
            string query = "SELECT DISTINCT GROUPCODE FROM RESTRICTION WHERE PATH ='" + EscapeSql(Path) + "'";
            return GetFilePath(Database.Connectionstring, query);
        }

        public DataTable GetGroupNameFromCode(long GroupCode)
        {
            // GROUP is written in double quotes because it is an SQL keyword and otherwise could
            // not be used as a table name.
            string query = "SELECT GROUPNAME FROM \"GROUP\" WHERE GROUPCODE= " + GroupCode;
            return GetFilePath(Database.Connectionstring, query);
        }

        public DataTable GetGroupType(string Path, string TableName)
        {
            // TableName is inserted unquoted, like Table in GetFilePath. The result lists the
            // distinct object type codes stored for Path.
            string query = "SELECT DISTINCT OBJECTTYPE FROM " + TableName + " WHERE PATH ='" + EscapeSql(Path) + "'";
            return GetFilePath(Database.Connectionstring, query);
        }

        public bool RemoveFileRestriction(long GroupCode, string Path)
        {
            // Removes only the row that matches both the group and the path.
            string query = "DELETE FROM RESTRICTION WHERE GROUPCODE = " + GroupCode + " AND PATH='" + EscapeSql(Path) + "'";
            return CommonOperation(Database.Connectionstring, query);
        }
        public bool RemoveDragDropRestriction(long GroupCode, string Path)
        {
            // Deletes every drag-drop row whose PATH equals Path.
            string query = "DELETE FROM DRAGDROPRESTRICTION WHERE PATH='" + EscapeSql(Path) + "'";
            return CommonOperation(Database.Connectionstring, query);
        }

        /// <summary>
        /// Maps the stored type codes to display names. Any other code, including null, gives
        /// "File".
        /// </summary>
        public string GetObjectName(string ObjectType)
        {
            string strObjectName = "";
            if (ObjectType == "DR")
            {
                strObjectName = "Drawer";
            }
            else if (ObjectType == "BNDR")
            {
                strObjectName = "Binder";
            }
            else if (ObjectType == "FLDR")
            {
                strObjectName = "Folder";
            }
            else if (ObjectType == "CB")
            {
                strObjectName = "Cabinet";
            }
            else
                strObjectName = "File";

            return strObjectName;
        }

        public bool RemoveDragExportRestriction(string TableName,  string Path)
        {
            // TableName is used as given, so the same delete serves DRAGDROPRESTRICTION and
            // EXPORTRESTRICTION.
            string query = "DELETE FROM " + TableName + " WHERE PATH='" + EscapeSql(Path) + "'";
            return CommonOperation(Database.Connectionstring, query);
        }

        /// <summary>
        /// Returns the code of the first object, starting with ObjectCode and moving up its
        /// parents, that has a row in the drag-drop or export table chosen by RestrictionString. It
        /// returns 0 when none is found, when RestrictionString names no handled case, or on any
        /// exception. The outer while(true) only loops again when a file is swapped for its parent,
        /// which is then handled by the branch for the parent's type.
        /// </summary>
        public long IsParentAsRestricted(long ObjectCode, string ObjectType, string RestrictionString)
        {
            try
            {
                Scanning objScanning = new Scanning(); long value = 0;
                bool IsRestricted = false;
                while (true)
                {
                    // A drawer is checked on its own and its parents are never looked up: the
                    // result is ObjectCode if it is listed, otherwise 0.
                    if (ObjectType == "DR")
                    {
                        if (RestrictionString == RestictionValue.Restrict_DragDrop.ToString())
                        {
                            if (CheckObjectForDragDrop(ObjectCode))
                            {
                                value = ObjectCode;
                                IsRestricted = false;
                                return value;
                            }
                            else
                                IsRestricted = true;
                        }
                        else if (RestrictionString == RestictionValue.Restrict_Export.ToString())
                        {
                            if (CheckObjectForExport(ObjectCode))
                            {
                                value = ObjectCode;
                                IsRestricted = false;
                                return value;
                            }
                            else
                                IsRestricted = true;
                        }
                        else if (RestrictionString == RestictionValue.Restrict_AccessObject.ToString())
                        {
                            if (CheckObjectForExport(ObjectCode))
                            {
                                value = ObjectCode;
                                IsRestricted = false;
                                return value;
                            }
                            else
                                IsRestricted = true;
                        }

                        if (IsRestricted)
                        {
                            value = 0;
                            return value;
                        }
                        break;
                    }
                    else if (ObjectType == "BNDR")
                    {
                        // A binder that is listed itself is returned at once. Otherwise exactly
                        // one level up, its PARENTCODE from BINDER, is checked.
                        if ((RestrictionString == RestictionValue.Restrict_DragDrop.ToString() && CheckObjectForDragDrop(ObjectCode)) || (RestrictionString == RestictionValue.Restrict_Export.ToString() && CheckObjectForExport(ObjectCode)))
                            return ObjectCode;
                        String BinderQuery = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE=" + ObjectCode;
                        // Rows[0] is read without a count check. If the binder has no row, the
                        // index throws and the catch returns 0.
                        DataTable dtParentCode = objScanning.LoadFiles(Database.Connectionstring, BinderQuery);
                        if (RestrictionString == RestictionValue.Restrict_DragDrop.ToString())
                        {
                            if (CheckObjectForDragDrop(Convert.ToInt64(dtParentCode.Rows[0][0])))
                            {
                                value = Convert.ToInt64(dtParentCode.Rows[0][0]);
                                IsRestricted = false;
                                return value;
                            }
                            else
                                IsRestricted = true;
                        }
                        else if (RestrictionString == RestictionValue.Restrict_Export.ToString())
                        {
                            if (CheckObjectForExport(Convert.ToInt64(dtParentCode.Rows[0][0])))
                            {
                                value = Convert.ToInt64(dtParentCode.Rows[0][0]);
                                IsRestricted = false;
                                return value;
                            }
                            else
                                IsRestricted = true;
                        }
                        else if (RestrictionString == RestictionValue.Restrict_AccessObject.ToString())
                        {

                        }

                        if (IsRestricted)
                        {
                            value = 0;
                            return value;
                        }
                        break;
                    }
                    else if (ObjectType == "FLDR")
                    {
                        // A folder is first checked itself. The loop below then climbs parent
                        // folders until it reaches a non-folder parent.
                        if (RestrictionString == RestictionValue.Restrict_DragDrop.ToString())
                        {
                            if (CheckObjectForDragDrop(ObjectCode))
                            {
                                value = ObjectCode;
                                return value;
                            }
                        }
                        else if (RestrictionString == RestictionValue.Restrict_Export.ToString())
                        {
                            if (CheckObjectForExport(ObjectCode))
                            {
                                value = ObjectCode;
                                return value;
                            }
                        }
                        else if (RestrictionString == RestictionValue.Restrict_AccessObject.ToString())
                        {

                        }
                        // intCode is the folder being examined in the current round and is
                        // replaced by its parent while the parent is a folder. Example with only
                        // code 1 listed for drag-drop: folder 7 (parent folder 5), folder 5
                        // (parent binder 3), binder 3 (parent 1). Codes 7, 5 and 3 are checked in
                        // turn, then BINDER gives parent 1, which is listed, so 1 is returned.
                        long intCode = ObjectCode;
                        while (true)
                        {
                            string FolderQuery = "SELECT PARENTCODE,PARENTTYPE FROM FOLDER WHERE FOLDERCODE = " + intCode;

                            DataTable dtParentCode = objScanning.LoadFiles(Database.Connectionstring, FolderQuery);
                            // A folder with no FOLDER row ends the climb with 0.
                            if (dtParentCode.Rows.Count > 0)
                            {
                                if (RestrictionString == RestictionValue.Restrict_DragDrop.ToString())
                                {
                                    if (CheckObjectForDragDrop(Convert.ToInt64(dtParentCode.Rows[0][0])))
                                    {
                                        value = Convert.ToInt64(dtParentCode.Rows[0][0]);
                                        return value;
                                    }
                                }
                                else if (RestrictionString == RestictionValue.Restrict_Export.ToString())
                                {
                                    if (CheckObjectForExport(Convert.ToInt64(dtParentCode.Rows[0][0])))
                                    {
                                        value = Convert.ToInt64(dtParentCode.Rows[0][0]);
                                        return value;
                                    }
                                }
                                else if (RestrictionString == RestictionValue.Restrict_AccessObject.ToString())
                                {

                                }
                                // PARENTTYPE decides the next step: "FLDR" climbs to that folder,
                                // and any other type is treated as a binder code.
                                if (dtParentCode.Rows[0][1].ToString() == "FLDR")
                                {
                                    intCode = Convert.ToInt64(dtParentCode.Rows[0][0]);
                                    continue;
                                }
                                else
                                {
                                    if (RestrictionString == RestictionValue.Restrict_DragDrop.ToString())
                                    {
                                        if (CheckObjectForDragDrop(Convert.ToInt64(dtParentCode.Rows[0][0])))
                                        {
                                            value = Convert.ToInt64(dtParentCode.Rows[0][0]);
                                            return value;
                                        }
                                    }
                                    else if (RestrictionString == RestictionValue.Restrict_Export.ToString())
                                    {
                                        if (CheckObjectForExport(Convert.ToInt64(dtParentCode.Rows[0][0])))
                                        {
                                            value = Convert.ToInt64(dtParentCode.Rows[0][0]);
                                            return value;
                                        }
                                    }
                                    else if (RestrictionString == RestictionValue.Restrict_AccessObject.ToString())
                                    {

                                    }

                                    // The non-folder parent is looked up in BINDER, and its own
                                    // parent is the last level checked.
                                    string BinderQuery = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE=" + Convert.ToInt64(dtParentCode.Rows[0][0]);
                                    DataTable dtParentCodeFolder = objScanning.LoadFiles(Database.Connectionstring, BinderQuery);
                                    if (dtParentCodeFolder.Rows.Count > 0)
                                    {
                                        if (RestrictionString == RestictionValue.Restrict_DragDrop.ToString())
                                        {
                                            if (CheckObjectForDragDrop(Convert.ToInt64(dtParentCodeFolder.Rows[0][0])))
                                            {
                                                value = Convert.ToInt64(dtParentCodeFolder.Rows[0][0]);
                                                IsRestricted = false;
                                                return value;
                                            }
                                            else
                                                IsRestricted = true;
                                        }
                                        else if (RestrictionString == RestictionValue.Restrict_Export.ToString())
                                        {
                                            if (CheckObjectForExport(Convert.ToInt64(dtParentCodeFolder.Rows[0][0])))
                                            {
                                                value = Convert.ToInt64(dtParentCodeFolder.Rows[0][0]);
                                                IsRestricted = false;
                                                return value;
                                            }
                                            else
                                                IsRestricted = true;
                                        }
                                        else if (RestrictionString == RestictionValue.Restrict_AccessObject.ToString())
                                        {

                                        }

                                        // With Restrict_AccessObject neither flag is set, so
                                        // control reaches the break and the method returns 0.
                                        if (IsRestricted)
                                        {
                                            value = 0;
                                            return value;
                                        }
                                    }
                                    else
                                    {
                                        value = 0;
                                        return value;

                                    }
                                }
                            }
                            else
                            {
                                value = 0;
                                return value;
                            }
                            break;
                        }
                        break;
                    }
                    else
                    {
                        // Covers every other type code, such as CB and FL. The object itself is
                        // checked first.
                        if (RestrictionString == RestictionValue.Restrict_DragDrop.ToString())
                        {
                            if (CheckObjectForDragDrop(ObjectCode))
                            {
                                value = ObjectCode;
                                IsRestricted = false;
                                return value;
                            }
                            else
                                IsRestricted = true;
                        }
                        else if (RestrictionString == RestictionValue.Restrict_Export.ToString())
                        {
                            if (CheckObjectForExport(ObjectCode))
                            {
                                value = ObjectCode;
                                IsRestricted = false;
                                return value;
                            }
                            else
                                IsRestricted = true;
                        }
                        else if (RestrictionString == RestictionValue.Restrict_AccessObject.ToString())
                        {

                        }

                        if (IsRestricted)
                        {
                            // Only a file moves up: its parent code and type are read from FILE,
                            // and the loop restarts with the parent's type, e.g. a file in a
                            // folder continues in the FLDR branch. Other types that are not listed
                            // end with 0.
                            if (ObjectType == "FL")
                            {
                                String FolderQuery = "SELECT PARENTCODE, PARENTTYPE FROM \"FILE\" WHERE FILECODE =" + ObjectCode;
                                DataTable dtParentCode = objScanning.LoadFiles(Database.Connectionstring, FolderQuery);
                                if (dtParentCode.Rows.Count > 0)
                                {
                                    ObjectCode = Convert.ToInt64(dtParentCode.Rows[0][0]);
                                    ObjectType = dtParentCode.Rows[0][1].ToString();
                                }
                                else
                                {
                                    value = 0;
                                    return value;
                                }

                                continue;
                            }
                            else
                                break; //exit for infinite loop
                        }
                        break;
                    }
                }
                // Reached when a branch breaks without finding a listed object, so 0 means no
                // restricted ancestor was found.
                value = 0;
                return value;
            }
            catch
            {
                long value = 0;
                return value;
            }
        }

        /// <summary>
        /// True when DRAGDROPRESTRICTION has any row for ObjectCode. A failed query also gives
        /// false, so false cannot tell "not listed" from "error".
        /// </summary>
        public bool CheckObjectForDragDrop(long ObjectCode)
        {
            bool value = false;
            try
            {
                Scanning objScanning = new Scanning();
                String Query = "SELECT OBJECTCODE FROM DRAGDROPRESTRICTION WHERE OBJECTCODE = " + ObjectCode;
                DataTable dtObjectCode = GetFilePath(Database.Connectionstring, Query);
                if (dtObjectCode.Rows.Count > 0)
                    value = true;
                else
                    value = false;
            }
            catch
            {
                value = false;
            }
            return value;

        }

        /// <summary>
        /// Same pattern as CheckObjectForDragDrop, but against EXPORTRESTRICTION.
        /// </summary>
        public bool CheckObjectForExport(long ObjectCode)
        {
            bool value = false;
            try
            {
                Scanning objScanning = new Scanning();
                String Query = "SELECT OBJECTCODE FROM EXPORTRESTRICTION WHERE OBJECTCODE = " + ObjectCode;
                DataTable dtObjectCode = GetFilePath(Database.Connectionstring, Query);
                if (dtObjectCode.Rows.Count > 0)
                    value = true;
                else
                    value = false;
            }
            catch
            {
                value = false;
            }
            return value;

        }

        /// <summary>
        /// True when RESTRICTION holds a row for this exact group and object pair, whatever its
        /// path.
        /// </summary>
        public bool CheckForAccessToGroup(long ObjectCode, long GroupCode)
        {
            bool value = false;
            try
            {
                Scanning objScanning = new Scanning();
                String Query = "SELECT OBJECTCODE FROM RESTRICTION WHERE GROUPCODE = " + GroupCode + " AND OBJECTCODE = " + ObjectCode;
                DataTable dtObjectCode = GetFilePath(Database.Connectionstring, Query);
                if (dtObjectCode.Rows.Count > 0)
                    value = true;
                else
                    value = false;
            }
            catch
            {
                value = false;
            }
            return value;

        }

        public bool HasAccessRightsToGroup(long ObjectCode, long GroupCode, string path)
        {
            bool value = false;
            try
            {
                Scanning objScanning = new Scanning();
                // Like CheckForAccessToGroup, but the stored PATH must also equal path exactly.
                String Query = "SELECT OBJECTCODE FROM RESTRICTION WHERE GROUPCODE = " + GroupCode + " AND OBJECTCODE = " + ObjectCode + " AND PATH ='" + EscapeSql(path) + "'";
                DataTable dtObjectCode = GetFilePath(Database.Connectionstring, Query);
                if (dtObjectCode.Rows.Count > 0)
                    value = true;
                else
                    value = false;
            }
            catch
            {
                value = false;
            }
            return value;

        }
        public bool IsRestrictedPath(string path)
        {
            bool value = false;
            try
            {
                Scanning objScanning = new Scanning();
                // True when any group has a RESTRICTION row for path. The group is not considered.
                String Query = "SELECT PATH FROM RESTRICTION WHERE PATH ='" + EscapeSql(path) + "'";
                DataTable dtObjectCode = GetFilePath(Database.Connectionstring, Query);
                if (dtObjectCode.Rows.Count > 0)
                    value = true;
                else
                    value = false;
            }
            catch
            {
                value = false;
            }
            return value;
        }


    }
}
