/*
 * Stores and reads per-user browser history and favourites in the BROWSER table, and finds users
 * by login name in USERMASTER. Each query is built as a string and run through the inherited
 * IxmeRia.WebBrowser GetListOfData or AddListOfData. Text values pass through EscapeSql before
 * quoting, while numeric user codes are concatenated directly.
 */
using System;
using System.Windows.Forms;
using System.Data;
using IxmeRia;

namespace SolriMex
{
    public class WebBrowser : IxmeRia.WebBrowser
    {        
        public Int64 GetUserCodeFromUserMaster(string Connectionstring, string UserName)
        {
            Int64 UserCode = 0;
            string strQry = "SELECT USERCODE FROM USERMASTER WHERE USERLOGINNAME='"+ EscapeSql(UserName) +"'";
            DataTable dtable = base.GetListOfData(Database.Connectionstring, strQry);

            // Returns 0 when no login name matches; with duplicates, the first row returned wins.
            if (dtable.Rows.Count > 0)
                UserCode = Convert.ToInt64(dtable.Rows[0][0].ToString());
            else
                 UserCode = 0;

            return UserCode;
        }

        public DataTable GetListHistoryData(Int64 UserCode)
        {
            // History and favourites share BROWSER rows that fill only one of the two columns, so
            // the != '' filter, which also excludes NULL, keeps only history entries.
            string strQry = "SELECT DISTINCT(HISTORY) FROM BROWSER WHERE USERCODE = " + UserCode + " AND HISTORY != ''";           
            return base.GetListOfData(Database.Connectionstring, strQry);
        }

        public DataTable GetTodayHistoryData(Int64 UserCode)
        {
            // DISTINCT applies to the whole (HISTORY, HISTORYDATE) pair, so one address visited at
            // two times appears twice; the day comes from getDatafromDateTime.
            string strQry = "SELECT DISTINCT(HISTORY),HISTORYDATE FROM BROWSER WHERE USERCODE = " + UserCode + " AND CAST(HISTORYDATE AS DATE) = '" + new GeneralUtility().getDatafromDateTime() + "'ORDER BY HISTORYDATE";            
            return base.GetListOfData(Database.Connectionstring, strQry);
        }

        public DataTable GetLastWeekHistoryData(Int64 UserCode,String StartDate, String EndDate)
        {
            // BETWEEN is inclusive at both ends, and the date strings must be in a form the
            // database can cast.
            string strQry = "SELECT DISTINCT(HISTORY),HISTORYDATE FROM BROWSER WHERE USERCODE = " + UserCode + " AND CAST(HISTORYDATE AS DATE)BETWEEN  '" + EscapeSql(StartDate) + "' AND '" + EscapeSql(EndDate) + "' ORDER BY HISTORYDATE";
            return base.GetListOfData(Database.Connectionstring, strQry);
        }

        public bool SetListHistoryData(Int64 UserCode, String History, String Hdate)
        {
            string strQry = "INSERT INTO BROWSER (USERCODE,HISTORY,HISTORYDATE) VALUES("+ UserCode +", '"+ EscapeSql(History) +"', '"+ EscapeSql(Hdate) +"')";            
            return base.AddListOfData(Database.Connectionstring, strQry);
        }

        public DataTable GetListFavoritesData(Int64 UserCode)
        {
            string strQry = "SELECT DISTINCT(FAVORITE) FROM BROWSER WHERE USERCODE = " + UserCode + " AND FAVORITE != ''";            
            return base.GetListOfData(Database.Connectionstring, strQry);
        }

        public bool SetListFavoritesData(Int64 UserCode,String Favorite)
        {
            // Leaves HISTORY unset, so this row is skipped by the history queries.
            string strQry = "INSERT INTO BROWSER (USERCODE,FAVORITE) VALUES(" + UserCode + ", '" + EscapeSql(Favorite) + "')";           
            return base.AddListOfData(Database.Connectionstring, strQry);
        }

        public void GetListAddressbarData(string UserCode)
        {

        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

}
