/*
 * Reads and writes a user's calendar appointments in the APPOINTMENT table by building SQL text
 * and handing it to the inherited GetUserAppointment(connection, sql) for queries and
 * AddDelectUserAppointment for inserts, updates and deletes. Each method takes the connection
 * string from its caller. Text values pass through EscapeSqlText before being placed in quoted
 * literals. Numeric user codes are appended directly. An appointment is identified by its user
 * code together with its title, and no separate key is used. The date and time helpers give a
 * fixed, culture-independent text form for values stored as text.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using IxmeRia;

namespace SolriMex
{
    public class Appointments : IxmeRia.Appointments
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null is passed back unchanged.
        /// </summary>
        private static string EscapeSqlText(string Value)
        {
            if (Value == null) return Value;
            return Value.Replace("'", "''");
        }

        public long GetUserCode(string ConnectionString, string UserLoginName)
        {
            // Stays 0 when no USERMASTER row has this login name, so callers should treat 0 as
            // "not found".
            long UserCode = 0;
            string strLoadUC = "SELECT USERCODE FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSqlText(UserLoginName) + "'";
            DataTable dtUserCode = GetUserAppointment(ConnectionString, strLoadUC);
            if (dtUserCode.Rows.Count > 0)
            {
                // Only the first matching row is read; the value goes through ToString before
                // Convert.ToInt64.
                UserCode = Convert.ToInt64(dtUserCode.Rows[0][0].ToString());
            }
            else
                UserCode = 0;
            return UserCode;
        }

        public string GetDateAsString(DateTime dt)
        {
            string strDate = "";
            // Month comes first and is zero-padded, and the invariant culture keeps the output the
            // same whatever the machine's regional settings are.
            strDate = dt.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            return strDate;
        }

        public string GetTimeAsString(DateTime dt)
        {
            string strDate = "";           
            // Uses the 24-hour clock, e.g. 2:05:09 PM gives "14:05:09".
            strDate = dt.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            return strDate;
        }

        public bool AddUserAppointment(string Connectionstring, string USERCODE, string STARTON, string TIMEFROM, string TIMETO, string TITLE, string NARRATION, string PRIORITY,
                        string REMINDER, string TIMEVALUE, string TIMES, string REMINDERSTARTFROM, string COMPLETION)
        {
            string strApptmt = "INSERT INTO APPOINTMENT(USERCODE,STARTON, TIMEFROM, TIMETO, TITLE, NARRATION, PRIORITY, REMINDER, TIMEVALUE, TIMES, REMINDERSTARTFROM, COMPLETION) VALUES";
            // Every value, USERCODE included, is written as a quoted text literal in the same
            // order as the column list above.
            strApptmt = strApptmt + "('" + EscapeSqlText(USERCODE) + "','" + EscapeSqlText(STARTON) + "','" + EscapeSqlText(TIMEFROM) + "','" + EscapeSqlText(TIMETO) + "','" + EscapeSqlText(TITLE) + "','" + EscapeSqlText(NARRATION) + "','" + EscapeSqlText(PRIORITY) + "','" + EscapeSqlText(REMINDER) + "','" + EscapeSqlText(TIMEVALUE) + "','" + EscapeSqlText(TIMES) + "','" + EscapeSqlText(REMINDERSTARTFROM) + "','" + EscapeSqlText(COMPLETION) + "')";
            return AddDelectUserAppointment(Connectionstring, strApptmt);
        }

        public DataTable GetUserAppointment(string Connectionstring, long UserCode)
        {
            // Joins the two times into one display column, e.g. "09:00:00 AND 10:00:00", and
            // renames columns with quoted aliases that contain spaces.
            string strLoadAppointment = "SELECT TITLE, STARTON AS \"START ON\", TIMEFROM || ' AND ' || TIMETO AS \"TIME BETWEEN\" FROM APPOINTMENT WHERE USERCODE=" + UserCode;
            return GetUserAppointment(Connectionstring, strLoadAppointment);
        }

        public DataTable GetUserAppointmentData(string Connectionstring, long UserCode, string Title)
        {
            // The title is the lookup key within a user, so any rows that share a user and title
            // all come back.
            string strLoadAppointment = "SELECT STARTON, TIMEFROM, TIMETO, TITLE, NARRATION, PRIORITY, REMINDER, TIMEVALUE, TIMES, REMINDERSTARTFROM, COMPLETION FROM APPOINTMENT WHERE USERCODE=" + UserCode + "AND TITLE = '" + EscapeSqlText(Title) + "'";
            return GetUserAppointment(Connectionstring, strLoadAppointment);
        }

        public bool UpdateUserAppointment(string Connectionstring, string USERCODE, string STARTON, string TIMEFROM, string TIMETO, string TITLE, string NARRATION, string PRIORITY,
                        string REMINDER, string TIMEVALUE, string TIMES, string REMINDERSTARTFROM, string COMPLETION,string TitleText)
        {
            // TITLE receives the new title while TitleText, used in the WHERE clause, is the title
            // the row had before, which lets a rename go through. Every row of that user with the
            // old title is overwritten.
            string strUpdateAppmnt = "UPDATE APPOINTMENT SET STARTON = '" + EscapeSqlText(STARTON) + "', TIMEFROM = '" + EscapeSqlText(TIMEFROM) + "', TIMETO='" + EscapeSqlText(TIMETO) + "', " +
                        "TITLE='" + EscapeSqlText(TITLE) + "', NARRATION='" + EscapeSqlText(NARRATION) + "', PRIORITY='" + EscapeSqlText(PRIORITY) + "', REMINDER='" + EscapeSqlText(REMINDER) +
                        "', TIMEVALUE='" + EscapeSqlText(TIMEVALUE) + "', TIMES='" + EscapeSqlText(TIMES) + "', REMINDERSTARTFROM = '" + EscapeSqlText(REMINDERSTARTFROM) + "', COMPLETION = '" + EscapeSqlText(COMPLETION) +
                        "' WHERE USERCODE = '" + EscapeSqlText(USERCODE) + "' AND TITLE = '" + EscapeSqlText(TitleText) +"'";
            return AddDelectUserAppointment(Connectionstring, strUpdateAppmnt);
        }

        public bool DeleteUserAppointmentData(string Connectionstring, long UserCode, string Title)
        {
            string strDeleteAppmnt = "DELETE FROM APPOINTMENT WHERE USERCODE =" + UserCode + "AND TITLE = '" + EscapeSqlText(Title) + "'";
            return AddDelectUserAppointment(Connectionstring, strDeleteAppmnt);
        }


        public bool DeleteUserAppointment(string Connectionstring, string date)
        {
            // Has no user filter: it removes appointments of every user whose COMPLETION is
            // earlier than the given value.
            string strDeleteAppmnt = "DELETE FROM APPOINTMENT WHERE COMPLETION < '" + EscapeSqlText(date) + "'";
            return AddDelectUserAppointment(Connectionstring, strDeleteAppmnt);
        }

        public DataTable GetUserAppointmentForPopUpNotifier(string Connectionstring, string date, long UserCode)
        {
            // Picks appointments whose reminder window, from REMINDERSTARTFROM to COMPLETION
            // inclusive, contains the given date and whose REMINDER text is exactly 'True'.
            // Results are sorted by start and then by priority.
            string strLoadAppointment = "SELECT TITLE, NARRATION, STARTON, TIMEFROM, TIMETO, TIMEVALUE, TIMES FROM APPOINTMENT WHERE REMINDERSTARTFROM <= '" + EscapeSqlText(date) + "' " +
                        "AND COMPLETION >= '" + EscapeSqlText(date) + "' AND REMINDER = 'True' AND USERCODE=" + UserCode + "ORDER BY STARTON, PRIORITY";
            return GetUserAppointment(Connectionstring, strLoadAppointment);
        }


    }
}
