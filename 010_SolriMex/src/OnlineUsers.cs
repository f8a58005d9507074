/*
 * Reads and writes presence rows in an ONLINEUSERS table joined to USERMASTER, and inserts rows
 * into MESSENGER and ALERTS, by building SQL text and handing it with Database.Connectionstring to
 * IxmeRia.OnlineUsers. Reads go through GetOnlineUserInfo, which returns a DataTable, while
 * inserts and deletes go through AddRemoveOnlineUser, which returns a bool. MakeOnlineUserEntry
 * marks a user online and RemoveOnlineUserEntry clears it, and the check and lookup methods read
 * those same rows. String values are passed through EscapeSql before being placed inside quoted
 * SQL literals, while numeric codes are concatenated directly.
 */
using System;
using System.Data;
using System.Collections;
using IxmeRia;
using RemoteDateTime;
using io = System.IO;
using System.Net;

namespace SolriMex
{
    public class OnlineUsers
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null comes back as null, which string concatenation then renders as an
        /// empty literal ''.
        /// </summary>
        private static String EscapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns only the USERLOGINNAME column for users with a row in ONLINEUSERS; a user with
        /// several ONLINEUSERS rows appears once per row because of the join.
        /// </summary>
        public DataTable getOnlineUsers()
        {
            String query = "SELECT USERMASTER.USERLOGINNAME FROM USERMASTER,ONLINEUSERS WHERE USERMASTER.USERCODE=ONLINEUSERS.USERCODE";
            IxmeRia.OnlineUsers onlineUsers = new IxmeRia.OnlineUsers();
            DataTable dt=onlineUsers.GetOnlineUserInfo(Database.Connectionstring, query);
            return dt;
        }

        /// <summary>
        /// Same join as the parameterless overload but leaves out one code, e.g. 42 produces the
        /// clause NOT IN (42).
        /// </summary>
        public DataTable getOnlineUsers(long UserCode)
        {
            String query = "SELECT USERMASTER.USERLOGINNAME FROM USERMASTER,ONLINEUSERS WHERE USERMASTER.USERCODE=ONLINEUSERS.USERCODE AND " +
                "ONLINEUSERS.USERCODE NOT IN (" + UserCode+")";
            IxmeRia.OnlineUsers onlineUsers = new IxmeRia.OnlineUsers();
            DataTable dt = onlineUsers.GetOnlineUserInfo(Database.Connectionstring, query);
            return dt;
        }

        /// <summary>
        /// Lists users who have no ONLINEUSERS row at all, returning both code and login name.
        /// </summary>
        public DataTable GetOffLineUsers()
        {
            String query = "SELECT USERCODE,USERLOGINNAME FROM USERMASTER WHERE USERCODE NOT IN (SELECT USERCODE FROM ONLINEUSERS)";
            IxmeRia.OnlineUsers onlineUsers = new IxmeRia.OnlineUsers();
            DataTable dt = onlineUsers.GetOnlineUserInfo(Database.Connectionstring, query);
            return dt;
        }

        /// <summary>
        /// COUNT(*) yields a single cell, read here as text and converted to int.
        /// </summary>
        public int GetOnlineUserCount()
        {
            String query = "SELECT COUNT(*) FROM ONLINEUSERS";
            IxmeRia.OnlineUsers onlineUsers = new IxmeRia.OnlineUsers();
            DataTable dt = onlineUsers.GetOnlineUserInfo(Database.Connectionstring, query);
            return Convert.ToInt32(dt.Rows[0][0].ToString());
        }

        /// <summary>
        /// Adds one ONLINEUSERS row per call, storing the address as text; CheckforOnLineUser can
        /// be called first to see whether a matching row already exists.
        /// </summary>
        public bool MakeOnlineUserEntry(long UserCode,String IPAddress)
        {
            String query="INSERT INTO ONLINEUSERS(USERCODE,IPADDRESS) VALUES ("+UserCode+",'"+EscapeSql(IPAddress)+"')";
            IxmeRia.OnlineUsers onlineUser = new IxmeRia.OnlineUsers();
            return onlineUser.AddRemoveOnlineUser(Database.Connectionstring, query);
        }

        /// <summary>
        /// Deletes every ONLINEUSERS row for the code, whatever its IP address.
        /// </summary>
        public bool RemoveOnlineUserEntry(long UserCode)
        {
            String query = "DELETE FROM ONLINEUSERS WHERE USERCODE="+UserCode;
            IxmeRia.OnlineUsers onlineUser = new IxmeRia.OnlineUsers();
            return onlineUser.AddRemoveOnlineUser(Database.Connectionstring, query);
        }

        /// <summary>
        /// True when at least one row matches both the code and the exact IP text, e.g. a count of
        /// 2 gives true and 0 gives false.
        /// </summary>
        public bool CheckforOnLineUser(long UserCode, String IPaddress)
        {
            bool bIsInsert = false;
            String query = "SELECT COUNT(*) FROM ONLINEUSERS WHERE USERCODE=" + UserCode+" AND IPADDRESS='"+EscapeSql(IPaddress)+"'";
            IxmeRia.OnlineUsers onlineUser = new IxmeRia.OnlineUsers();
            DataTable dt = onlineUser.GetOnlineUserInfo(Database.Connectionstring, query);
            if (Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)
                bIsInsert = true;
            else
                bIsInsert = false;
            return bIsInsert;
        }

        /// <summary>
        /// Like the two-argument overload but matches on the code alone, so a row with any address
        /// counts.
        /// </summary>
        public bool CheckforOnLineUser(long UserCode)
        {
            bool bIsInsert = false;
            String query = "SELECT COUNT(*) FROM ONLINEUSERS WHERE USERCODE=" + UserCode;
            IxmeRia.OnlineUsers onlineUser = new IxmeRia.OnlineUsers();
            DataTable dt = onlineUser.GetOnlineUserInfo(Database.Connectionstring, query);
            if (Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)
                bIsInsert = true;
            else
                bIsInsert = false;
            return bIsInsert;
        }




        /// <summary>
        /// Returns a two-element ArrayList: index 0 holds the long user code looked up by name,
        /// index 1 the string from GeneralUtility.GetIPAddress, not the address stored in
        /// ONLINEUSERS.
        /// </summary>
        public ArrayList GetUserMachineInformation(string UserName)
        {
            ArrayList al = new ArrayList();
            Users users = new Users();
            GeneralUtility gb = new GeneralUtility();
            long userCode = users.GetUserCode(UserName);
            String IPaddress = gb.GetIPAddress();
            al.Add(userCode);
            al.Add(IPaddress);
            return al;

        }

        /// <summary>
        /// Returns the address from the first returned row, or an empty string when the user has no
        /// ONLINEUSERS row.
        /// </summary>
        public String GetIpAddressofLoginUser(long UserCode)
        {
            String IPAddress="";
            DataTable dt = new DataTable();
            String query = "SELECT IPADDRESS FROM ONLINEUSERS WHERE USERCODE =" + UserCode;
            IxmeRia.OnlineUsers onlineUser = new IxmeRia.OnlineUsers();
            dt = onlineUser.GetOnlineUserInfo(Database.Connectionstring, query);
            if (dt.Rows.Count > 0)
                IPAddress = dt.Rows[0][0].ToString();
            else
                IPAddress = "";
            return IPAddress;
        }

        /// <summary>
        /// Stores a message from UserCode to UserCode1 in MESSENGER, stamped with the text from
        /// GeneralUtility.GetDateTimeAsString; MESSAGE is double-quoted as an identifier in the
        /// SQL, and the insert runs through AddRemoveOnlineUser.
        /// </summary>
        public bool MakeOfflineUserEntry(long UserCode,long UserCode1,String Message)
        {
            GeneralUtility generalUtility = new GeneralUtility();
            String query = "INSERT INTO MESSENGER(SENDER,RECEIVER,\"MESSAGE\",MESSAGEDATETIME) VALUES (" + UserCode + "," + UserCode1 + ",'" +
            EscapeSql(Message) + "', '" + generalUtility.GetDateTimeAsString()+"')";
            IxmeRia.OnlineUsers onlineUser = new IxmeRia.OnlineUsers();
            return onlineUser.AddRemoveOnlineUser(Database.Connectionstring, query);
        }

        /// <summary>
        /// Writes an ALERTS row; the parameter order puts the recipient first and the sender last,
        /// matching the ALERTSTO and ALERTFROM columns.
        /// </summary>
        public bool MakeAlters(long RUserCode, String AlertMessage, long SUserCode)
        {
            GeneralUtility generalUtility = new GeneralUtility();
            String query = "INSERT INTO ALERTS(ALERTSTO,ALERTMESSAGE,ALERTFROM,ALERTDATETIME) VALUES ("
                + RUserCode + ", '" + EscapeSql(AlertMessage) + "', " + SUserCode + ",'" + generalUtility.GetDateTimeAsString() + "')";
            IxmeRia.OnlineUsers onlineUser = new IxmeRia.OnlineUsers();
            return onlineUser.AddRemoveOnlineUser(Database.Connectionstring, query);
        }
    }
}
