/*
 * Builds SQL text for user groups and alert groups and runs it through the helpers inherited from
 * IxmeRia.Groups: GetGroupValues returns a DataTable, AddDelectUpdateGroups returns whether a
 * change succeeded and CheckDuplicateGroup answers a name lookup. Methods without a connection
 * parameter use the shared Database.Connectionstring, while the rest use the string the caller
 * passes. Text values pass through EscapeSql and are placed inside quotes, while numeric values
 * are concatenated in their decimal form. The table name GROUP is always double-quoted because
 * GROUP is an SQL keyword.
 */
using System;
using System.Data;
using IxmeRia;

namespace JalleVel
{
    public class Groups: IxmeRia.Groups
    {
        /// <summary>
        /// Doubles each single quote so the text stays inside an SQL string literal, e.g. Team's
        /// becomes Team''s; null passes through and then concatenates as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns both code and name of every group, unfiltered.
        /// </summary>
        public DataTable GetGroupList()
        {
            string strSQL = "SELECT GROUPCODE, GROUPNAME FROM \"GROUP\"";
            return base.GetGroupValues(Database.Connectionstring, strSQL);
        }

        /// <summary>
        /// Returns the SECURITYLEVEL of the group whose name matches exactly, or 0 when no row
        /// matches; if names repeat only the first row is read.
        /// </summary>
        public int GetGroupAccessLevel(string GroupName)
        {
            int access = 0;
            DataTable dtgroup = new DataTable();
            string strSQL = "SELECT SECURITYLEVEL FROM \"GROUP\" WHERE GROUPNAME ='" + EscapeSql(GroupName) + "'";
            dtgroup = base.GetGroupValues(Database.Connectionstring, strSQL);
            if (dtgroup.Rows.Count > 0)
            {
                access = Convert.ToInt32(dtgroup.Rows[0][0].ToString());
            }
            else
            {
                access = 0;
            }
            return access;
        }

        /// <summary>
        /// Joins USERMASTER to GROUP on GROUPCODE, so only users whose GROUPCODE points at the
        /// named group are returned.
        /// </summary>
        public DataTable GetUsersofGroup(string GroupName)
        {
            string strSQL = "SELECT USERMASTER.USERLOGINNAME FROM USERMASTER,\"GROUP\" WHERE USERMASTER.GROUPCODE = \"GROUP\".GROUPCODE AND \"GROUP\".GROUPNAME = '" + EscapeSql(GroupName) + "'";
            return base.GetGroupValues(Database.Connectionstring, strSQL);
        }

        /// <summary>
        /// GROUPCODE is not supplied in the insert; the result is whatever AddDelectUpdateGroups
        /// reports.
        /// </summary>
        public bool AddGroup(string GroupName, int SecurityLevel,string RightsCode,int Status)
        {
            bool returnvalue = false;
            string strSQL = "Insert into \"GROUP\"(GROUPNAME,SECURITYLEVEL,RIGHTSCODE,STATUS) values('" + EscapeSql(GroupName) + "'," + SecurityLevel + ",'"+ EscapeSql(RightsCode) +"'," + Status +")";
            if (base.AddDelectUpdateGroups(Database.Connectionstring, strSQL))
                returnvalue = true;
            else
                returnvalue = false;
            return returnvalue;
        }

        /// <summary>
        /// Deletes by name, so every group row with that exact name is removed.
        /// </summary>
        public bool DeleteGroup(string GroupName)
        {
            string strSQL = "DELETE FROM \"GROUP\" WHERE GROUPNAME='" + EscapeSql(GroupName) + "'";
            return base.AddDelectUpdateGroups(Database.Connectionstring, strSQL);
        }

        /// <summary>
        /// The row is found by GruopCode, so the name itself can be changed; RIGHTSCODE is left as
        /// it is.
        /// </summary>
        public bool UpdateGroup(string GroupName, int AccessLevel,int status,long GruopCode)
        {
            string strSQL = "UPDATE \"GROUP\" SET GROUPNAME='" + EscapeSql(GroupName) + "', SECURITYLEVEL=" + AccessLevel + ",STATUS=" + status + " WHERE GROUPCODE=" + GruopCode + "";
            return base.AddDelectUpdateGroups(Database.Connectionstring, strSQL);
        }

        public DataTable GetGroups()
        {
            string strSQL = "SELECT GROUPNAME FROM \"GROUP\"";
            return base.GetGroupValues(Database.Connectionstring, strSQL);
        }

        /// <summary>
        /// An empty GroupName and -1 for SecurityLevel or status mean no filter on that field; the
        /// eight branches cover each combination, and names match as substrings through LIKE
        /// '%...%'. For example ("", 3, -1) gives WHERE SECURITYLEVEL=3, and ("Adm", 3, 1) reaches
        /// the final else with all three conditions. A null GroupName is not equal to "", so it
        /// takes the name branches with an empty pattern between the wildcards.
        /// </summary>
        public DataTable GetGroups(string GroupName,int SecurityLevel,int status)
        {
            string strSQL = "";
            if (GroupName == "" && SecurityLevel == -1 && status == -1)
                strSQL = "SELECT GROUPNAME FROM \"GROUP\"";
            else if (GroupName == "" && SecurityLevel != -1 && status != -1)
                strSQL = "SELECT GROUPNAME FROM \"GROUP\" WHERE SECURITYLEVEL=" + SecurityLevel + " AND STATUS=" + status + "";
            else if (GroupName != "" && SecurityLevel == -1 && status == -1)
                strSQL = "SELECT GROUPNAME FROM \"GROUP\" WHERE GROUPNAME like '%" + EscapeSql(GroupName) + "%'";
            else if (GroupName == "" && SecurityLevel != -1 && status == -1)
                strSQL = "SELECT GROUPNAME FROM \"GROUP\" WHERE SECURITYLEVEL=" + SecurityLevel + "";
            else if (GroupName != "" && SecurityLevel == -1 && status != -1)
                strSQL = "SELECT GROUPNAME FROM \"GROUP\" WHERE GROUPNAME LIKE '%" + EscapeSql(GroupName) + "%' AND STATUS=" + status + "";
            else if (GroupName == "" && SecurityLevel == -1 && status != -1)
                strSQL = "SELECT GROUPNAME FROM \"GROUP\" WHERE STATUS=" + status + "";
            else if (GroupName != "" && SecurityLevel != -1 && status == -1)
                strSQL = "SELECT GROUPNAME FROM \"GROUP\" WHERE GROUPNAME like '%" + EscapeSql(GroupName) + "%' and SECURITYLEVEL="+ SecurityLevel +"";
            else
                strSQL = "SELECT GROUPNAME FROM \"GROUP\" WHERE GROUPNAME like '%" + EscapeSql(GroupName) + "%' and SECURITYLEVEL=" + SecurityLevel +" and STATUS="+ status +"";
            return base.GetGroupValues(Database.Connectionstring, strSQL);
        }

        /// <summary>
        /// Runs the exact-name lookup on the caller's connection; what counts as a duplicate is
        /// decided by CheckDuplicateGroup.
        /// </summary>
        public bool CheckDuplicate(string Connectionstrng,string GroupName)
        {
            string strSQL = "SELECT GROUPNAME FROM \"GROUP\" WHERE GROUPNAME='" + EscapeSql(GroupName) + "'";
           return base.CheckDuplicateGroup(Connectionstrng, strSQL);
        }

        /// <summary>
        /// Returns the RIGHTSCODE column of the named group as a DataTable, on the caller's
        /// connection.
        /// </summary>
        public DataTable GetGroupRights(string Connecionstring, string GroupName)
        {
            string strSQL = "SELECT RIGHTSCODE FROM \"GROUP\" WHERE GROUPNAME='" + EscapeSql(GroupName) + "'";
            return base.GetGroupValues(Connecionstring, strSQL);
        }

        /// <summary>
        /// Compares names case-insensitively by upper-casing both sides. It expects a match: an
        /// empty result makes Rows[0] throw, and a null GroupName throws at ToUpper.
        /// </summary>
        public long GetGroupCode(string GroupName)
        {
            string strSql = "SELECT GROUPCODE FROM \"GROUP\" WHERE UPPER(GROUPNAME)='" + EscapeSql(GroupName.ToUpper()) + "'";
            DataTable dt = base.GetGroupValues(Database.Connectionstring, strSql);
            return Convert.ToInt64(dt.Rows[0][0].ToString());
        }

        /// <summary>
        /// Counts the group's users whose MARKDELETE is not 1, through IxmeRia.Users rather than
        /// the base class, and reports true for one or more.
        /// </summary>
        public bool CheckForUserinGroup(long GroupCode)
        {
            bool returnvalue = false;
            string strSQL = "SELECT COUNT(*) from USERMASTER WHERE GROUPCODE=" + GroupCode + " AND USERMASTER.MARKDELETE !=1";
            IxmeRia.Users user = new IxmeRia.Users();
            int userscount = (Convert.ToInt32(user.GetUserInformation(Database.Connectionstring, strSQL).Rows[0][0].ToString()));
            if (userscount >0)
                returnvalue = true;
            else
                returnvalue = false;
            return returnvalue;
        }

        /// <summary>
        /// Selects by GROUPCODE and returns name, level and status in that column order.
        /// </summary>
        public DataTable GetGroupInformation(long GroupCode)
        {
            string strSQL = "SELECT GROUPNAME,SECURITYLEVEL,STATUS from \"GROUP\" WHERE GROUPCODE=" + GroupCode;
            return base.GetGroupValues(Database.Connectionstring, strSQL);
        }

        /// <summary>
        /// Lists login names of users with MARKDELETE = 0, whatever their group.
        /// </summary>
        public DataTable GetAllUser()
        {
            string strSQL = "SELECT USERLOGINNAME FROM USERMASTER WHERE MARKDELETE = 0";
            return base.GetGroupValues(Database.Connectionstring, strSQL);
        }

        /// <summary>
        /// Returns the highest ALERTSGROUPCODE. MAX over an empty table yields one row holding
        /// NULL, which the DBNull check turns into 0.
        /// </summary>
        public long GetLastGroupCode(string ConnectionString, string GroupName)
        {
            long Group_Code = 0;
            string strSQL = "SELECT MAX(ALERTSGROUPCODE) FROM ALERTSGROUP";
            DataTable dtGroupCode = base.GetGroupValues(ConnectionString, strSQL);
            if (dtGroupCode.Rows.Count > 0 && dtGroupCode.Rows[0][0] != DBNull.Value)
            {
                Group_Code = Convert.ToInt64(dtGroupCode.Rows[0][0].ToString());
            }
            else
                Group_Code = 0;

            return Group_Code;
        }

        /// <summary>
        /// Exact-name lookup; 0 means no alert group has that name.
        /// </summary>
        public long GetAlertsGroupCode(string ConnectionString, string AlertsGroupName)
        {
            long Group_Code = 0;
            string strSQL = "SELECT ALERTSGROUPCODE FROM ALERTSGROUP WHERE ALERTSGROUPNAME='" + EscapeSql(AlertsGroupName) + "'";
            DataTable dtGroupCode = base.GetGroupValues(ConnectionString, strSQL);
            if (dtGroupCode.Rows.Count > 0)
            {
                Group_Code = Convert.ToInt64(dtGroupCode.Rows[0][0].ToString());
            }
            else
                Group_Code = 0;

            return Group_Code;

        }

        /// <summary>
        /// The column list and the VALUES list are built in the same order, so a new flag has to be
        /// added at the same position in both; the flags are written as plain integers.
        /// </summary>
        public bool AddAlertsGroups(string Connectionstring, string ALERTSGROUPNAME, int DELETEOBJECT, int COLDSTORAGE, int DRAWER_BINDER_FOLDER_MOVED,
                                   int FAXRECEIVED, int AUTOMATIC_BACKUP, int SCRIPTING_PERFORMED, int DOCUMENT_VERSION_CHANGED)
        {
            string strSQL = "INSERT INTO ALERTSGROUP(ALERTSGROUPNAME, DELETEOBJECT, COLDSTORAGE, DRAWER_BINDER_FOLDER_MOVED, FAXRECEIVED, AUTOMATIC_BACKUP, SCRIPTING_PERFORMED, DOCUMENT_VERSION_CHANGED) VALUES"
                            + "('" + EscapeSql(ALERTSGROUPNAME) + "'," + DELETEOBJECT + "," + COLDSTORAGE + ","
                            + DRAWER_BINDER_FOLDER_MOVED + "," + FAXRECEIVED + "," + AUTOMATIC_BACKUP + "," + SCRIPTING_PERFORMED + "," + DOCUMENT_VERSION_CHANGED + ")";
            return base.AddDelectUpdateGroups(Connectionstring, strSQL);
        }

        /// <summary>
        /// Adds one membership row linking an alert group code to a user code.
        /// </summary>
        public bool AddAlertsGroupsUser(string Connectionstring, long ALERTSGROUPCODE, long USERCODE)
        {
            string strSQL = "INSERT INTO ALERTSGROUPUSER(ALERTSGROUPCODE, USERCODE) VALUES ("
                            + ALERTSGROUPCODE + "," + USERCODE + ")";
            return base.AddDelectUpdateGroups(Connectionstring, strSQL);
        }

        /// <summary>
        /// Rewrites the name and every flag of the alert group selected by ALERTSGROUPCODE.
        /// </summary>
        public bool UpdateAlertsGroup(string Connectionstring,long ALERTSGROUPCODE, string ALERTSGROUPNAME, int DELETEOBJECT, int COLDSTORAGE, int DRAWER_BINDER_FOLDER_MOVED,
                                   int FAXRECEIVED, int AUTOMATIC_BACKUP, int SCRIPTING_PERFORMED, int DOCUMENT_VERSION_CHANGED)
        {
            string strSQL = "UPDATE ALERTSGROUP SET ALERTSGROUPNAME = '" + EscapeSql(ALERTSGROUPNAME) + "', DELETEOBJECT = " + DELETEOBJECT + ","
                            + "COLDSTORAGE=" + COLDSTORAGE + ",DRAWER_BINDER_FOLDER_MOVED=" + DRAWER_BINDER_FOLDER_MOVED + ",FAXRECEIVED=" + FAXRECEIVED + ","
                            + "AUTOMATIC_BACKUP=" + AUTOMATIC_BACKUP + ",SCRIPTING_PERFORMED=" + SCRIPTING_PERFORMED + ",DOCUMENT_VERSION_CHANGED=" + DOCUMENT_VERSION_CHANGED
                            + " WHERE ALERTSGROUPCODE=" + ALERTSGROUPCODE;
            return base.AddDelectUpdateGroups(Connectionstring, strSQL);

        }

        /// <summary>
        /// Removes only the ALERTSGROUP row; its ALERTSGROUPUSER rows are removed separately by
        /// DeleteAlertsGroupUser.
        /// </summary>
        public bool DeleteAlertsGroup(string Connectionstring, long AlertsGroupCode)
        {
            string strSQL = "DELETE FROM ALERTSGROUP WHERE ALERTSGROUPCODE=" + AlertsGroupCode;
            return base.AddDelectUpdateGroups(Connectionstring, strSQL);
        }

        /// <summary>
        /// Removes every member of the given alert group at once.
        /// </summary>
        public bool DeleteAlertsGroupUser(string Connectionstring, long AlertsGroupCode)
        {
            string strSQL = "DELETE FROM ALERTSGROUPUSER WHERE ALERTSGROUPCODE=" + AlertsGroupCode;
            return base.AddDelectUpdateGroups(Connectionstring, strSQL);
        }

        /// <summary>
        /// Same duplicate test as CheckDuplicate, applied to ALERTSGROUP names.
        /// </summary>
        public bool CheckDuplicateAlertsGroup(string Connectionstrng, string AlertsGroupName)
        {
            string strSQL = "SELECT ALERTSGROUPNAME FROM ALERTSGROUP WHERE ALERTSGROUPNAME='" + EscapeSql(AlertsGroupName) + "'";
            return base.CheckDuplicateGroup(Connectionstrng, strSQL);
        }

        /// <summary>
        /// Lists alert group names on the shared connection.
        /// </summary>
        public DataTable GetAlertsGroups()
        {
            string strSQL = "SELECT ALERTSGROUPNAME FROM ALERTSGROUP";
            return base.GetGroupValues(Database.Connectionstring, strSQL);
        }

        /// <summary>
        /// Returns the name followed by the seven flags, in the order AddAlertsGroups writes them.
        /// </summary>
        public DataTable LoadAlertsGroup(string Connectionstring, long AlertsGroupCode)
        {
            string strSQL = "SELECT ALERTSGROUPNAME,DELETEOBJECT,COLDSTORAGE,DRAWER_BINDER_FOLDER_MOVED,FAXRECEIVED,AUTOMATIC_BACKUP,SCRIPTING_PERFORMED,DOCUMENT_VERSION_CHANGED FROM ALERTSGROUP WHERE ALERTSGROUPCODE=" + AlertsGroupCode;
            return base.GetGroupValues(Connectionstring, strSQL);
        }

        /// <summary>
        /// Returns the USERCODE of each member of the alert group.
        /// </summary>
        public DataTable LoadAlertsGroupUser(string Connectionstring, long AlertsGroupCode)
        {
            string strSQL = "SELECT USERCODE FROM ALERTSGROUPUSER WHERE ALERTSGROUPCODE=" + AlertsGroupCode;
            return base.GetGroupValues(Connectionstring, strSQL);
        }



    }
}
