/*
 * Builds SQL text for chat messages, alerts and login times, and runs each statement through a new
 * IxmeRia helper object (Messenger or OnlineUsers) or the Sql.Value call, passing
 * Database.Connectionstring where a helper is used. The class keeps no state, so its methods can
 * be called in any order. String arguments are embedded through EscapeSql and numeric user codes
 * are concatenated directly. The login and logout time lookups instead pass the name as the @p0
 * parameter of Sql.Value. GetOfflineMessages is the only method that builds on another one: it
 * formats the rows of GetHistoryMessage into display text.
 */
using System;
using System.Data;
using IxmeRia;

namespace SolriMex
{
    public class Messenger
    {
        /// <summary>
        /// Doubles every single quote so the value stays inside the surrounding '...' literal, e.g.
        /// O'Neil becomes O''Neil. Null passes through, and C# concatenation turns it into an empty
        /// string, so the query compares with ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public DataTable GetSentMessages(string Username)
        {
            // "MESSAGE" is written in double quotes, which makes it a quoted identifier rather
            // than a plain word in the SQL text.
            string strquery = "SELECT \"MESSAGE\" FROM VW_MESSENGER WHERE SENDER= '" + EscapeSql(Username) + "'";
            IxmeRia.Messenger objmessenger = new IxmeRia.Messenger();
            return objmessenger.GetMessagesInfo(Database.Connectionstring, strquery);

        }
        public DataTable GetSentMessageTime(string Username)
        {
            string strquery = "SELECT \"MESSAGE\",MESSAGEDATETIME FROM VW_MESSENGER WHERE SENDER ='" + EscapeSql(Username) + "'";
            IxmeRia.Messenger objmessenger = new IxmeRia.Messenger();
            return objmessenger.GetMessagesInfo(Database.Connectionstring, strquery);

        }
        public DataTable GetChatHistory(long SenderCode, long ReceiverCode)
        {
            // Each correlated subquery turns a user code into its USERLOGINNAME. The OR matches
            // both directions of the conversation. With no ORDER BY, row order is whatever the
            // database returns.
            string strquery = "SELECT(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE = MESSENGER.SENDER) AS \"Sender\"," +
                              "(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE = MESSENGER.RECEIVER) AS \"Receiver\", " +
                              "MESSENGER.\"MESSAGE\" ,MESSENGER.MESSAGEDATETIME " +
                              "FROM MESSENGER WHERE(MESSENGER.SENDER=" + SenderCode + " AND MESSENGER.RECEIVER=" + ReceiverCode + ") OR (MESSENGER.SENDER=" + ReceiverCode + " AND MESSENGER.RECEIVER=" + SenderCode + ")";

            // The OnlineUsers helper is used here only as a general SELECT runner that returns a
            // DataTable.
            IxmeRia.OnlineUsers objonlinechatter = new IxmeRia.OnlineUsers();
            return objonlinechatter.GetOnlineUserInfo(Database.Connectionstring, strquery);
        }
        public DataTable GetReceipient(string Username)
        {
            string strquery = "SELECT RECEIVER FROM VW_MESSENGER WHERE SENDER ='" + EscapeSql(Username) + "'";
            IxmeRia.Messenger objmessenger = new IxmeRia.Messenger();
            return objmessenger.GetMessagesInfo(Database.Connectionstring, strquery);
        }
        public DataTable GetReceipient()
        {
            // Returns every column of VW_OFFLINEUSERS without any filter, unlike the overload that
            // takes a name.
            string strquery = "SELECT * FROM VW_OFFLINEUSERS";

            IxmeRia.Messenger objmessenger = new IxmeRia.Messenger();
            return objmessenger.GetMessagesInfo(Database.Connectionstring, strquery);
        }

        public string GetNewUser()
        {
            // FIRST 1 with ORDER BY LASTLOGINTIME DESCENDING picks the login name with the most
            // recent login time.
            string Username = (string)Sql.Value("SELECT FIRST 1 USERMASTER.USERLOGINNAME FROM LOGININFO, USERMASTER WHERE LOGININFO.USERCODE = USERMASTER.USERCODE ORDER BY LOGININFO.LASTLOGINTIME DESCENDING");
            return Username;
        }
        public DateTime GetUserLoginTime(string UserName)
        {
            // UserName is bound to @p0 rather than concatenated. If Sql.Value yields null,
            // Convert.ToDateTime returns DateTime.MinValue.
            DateTime LoginTime = Convert.ToDateTime(Sql.Value("SELECT LASTLOGINTIME FROM LOGININFO WHERE USERCODE = (SELECT USERCODE FROM USERMASTER WHERE USERLOGINNAME = @p0)", UserName));
            return LoginTime;
        }
        public DateTime GetUserLogoutTime(string UserName)
        {
            DateTime LogoutTime = Convert.ToDateTime(Sql.Value("SELECT LASTLOGOUTTIME FROM LOGININFO WHERE USERCODE = (SELECT USERCODE FROM USERMASTER WHERE USERLOGINNAME = @p0)", UserName));
            return LogoutTime;

        }

        public string GetOfflineMessages(string UserName)
        {
            string Offlinemessages = "";
            // Each row from GetHistoryMessage is read by position (0 sender name, 1 time, 2 text)
            // and becomes one line shaped like "sender (time): text". With no rows the result is
            // an empty string.
            foreach (DataRow row in GetHistoryMessage(new Users().GetUserCode(UserName)).Rows)
                Offlinemessages += row[0] + " (" + row[1] + "): " + row[2] + Environment.NewLine;
            return Offlinemessages;
        }

        public DataTable GetOfflineMessage(long UserCode)
        {
            // Returns every message addressed to UserCode with its sender's login name, and
            // applies no time filter.
            string strquery = "SELECT USERMASTER.USERLOGINNAME,MESSENGER.\"MESSAGE\",MESSENGER.MESSAGEDATETIME FROM MESSENGER,USERMASTER WHERE MESSENGER.SENDER = USERMASTER.USERCODE AND MESSENGER.RECEIVER =" + UserCode;

            IxmeRia.OnlineUsers objonlinechatter = new IxmeRia.OnlineUsers();
            return objonlinechatter.GetOnlineUserInfo(Database.Connectionstring, strquery);
        }

        public DataTable GetHistoryMessage(long UserCode)
        {
            // Keeps only messages sent after the receiver's LASTLOGOUTTIME, i.e. those that
            // arrived while the receiver was logged out. DISTINCT merges identical rows produced
            // by the three-table join.
            string strquery = "SELECT DISTINCT USERMASTER.USERLOGINNAME,MESSENGER.MESSAGEDATETIME,MESSENGER.\"MESSAGE\" FROM USERMASTER,MESSENGER,LOGININFO WHERE USERMASTER.USERCODE = MESSENGER.SENDER AND MESSENGER.RECEIVER = LOGININFO.USERCODE AND MESSENGER.RECEIVER = " + UserCode + " AND LOGININFO.LASTLOGOUTTIME < MESSENGER.MESSAGEDATETIME";

            IxmeRia.OnlineUsers objonlinechatter = new IxmeRia.OnlineUsers();
            return objonlinechatter.GetOnlineUserInfo(Database.Connectionstring, strquery);
        }

        public DataTable GetAlerts(long UserCode)
        {
            // FIRST 15 SKIP 0 with the descending ORDER BY returns at most the 15 newest alerts
            // for the receiver. The subquery supplies the sender's login name.
            string strquery = "SELECT FIRST 15 SKIP 0 DISTINCT (SELECT USERLOGINNAME FROM USERMASTER WHERE USERMASTER.USERCODE=ALERTS.ALERTFROM), ALERTDATETIME,ALERTMESSAGE FROM ALERTS WHERE ALERTSTO =" + UserCode + " ORDER BY ALERTDATETIME DESCENDING";

            IxmeRia.OnlineUsers objonlinechatter = new IxmeRia.OnlineUsers();
            return objonlinechatter.GetOnlineUserInfo(Database.Connectionstring, strquery);
        }
        public void SaveChatHistory(long Sender, long Receiver, string MEssage)
        {
            IxmeRia.Messenger objmessenger = new IxmeRia.Messenger();
            GeneralUtility objGenUtil = new GeneralUtility();
            // The INSERT has no column list, so the values must follow the table's column order:
            // sender, receiver, timestamp text from GetDateTimeAsString, then the message.
            string strquery = "INSERT INTO  MESSENGER VALUES(" + Sender + "," + Receiver + ",'" + EscapeSql(objGenUtil.GetDateTimeAsString()) + "','" + EscapeSql(MEssage) + "')";
            objmessenger.SaveMessageData(Database.Connectionstring, strquery);
        }

        public bool SetAlerts(long AlertTo, string AlertMsg, long AlertFrom, string AlertDateTime)
        {
            try
            {
                // Values follow the ALERTS column order: receiver, message, sender, time text. The
                // method returns the helper's bool, and any exception gives false.
                string query = "INSERT INTO ALERTS VALUES(" + AlertTo + ", '" + EscapeSql(AlertMsg) + "', " + AlertFrom + ", '" + EscapeSql(AlertDateTime) + "')";
                IxmeRia.OnlineUsers onlinechatter = new IxmeRia.OnlineUsers();
                return onlinechatter.AddRemoveOnlineUser(Database.Connectionstring, query);
            }
            catch
            {
                return false;
            }
        }

    }
}
