/*
 * Writes action-log rows and reads them back by building SQL text, which it runs with
 * Database.Connectionstring through the inherited IxmeRia.ActionLog methods. It can also turn a
 * fetched log table into a report file on disk. AddActionLog escapes its text values with
 * EscapeSqlValue before putting them into the query. Both query methods return columns in a fixed
 * order: file name, user name, action, parameter, moved from, moved to, action date.
 * PrepareFiletoPrintActionLog reads cells by that position, so a table from either query can be
 * passed to it directly.
 */
using System;
using System.Text;
using IxmeRia;
using System.Globalization;

namespace SolriMex
{
    /// <summary>
    /// Inherits IxmeRia.ActionLog, so the queries built here run through the base AddActionLog and
    /// GetActionLog.
    /// </summary>
    public class ActionLog:IxmeRia.ActionLog
    {
        /// <summary>
        /// A FileCode of 0 picks the INSERT that leaves FILECODE out of the column list; any other
        /// value is written into it. The numeric codes go into the query unquoted, and every string
        /// is escaped and wrapped in single quotes. The bool comes straight from the base
        /// AddActionLog.
        /// </summary>
        public bool AddActionLog(long FileCode,long UserCode,string date,string Action,string Parameter,string MovedFrom,string MovedTo)
        { 
            string insertquery = "";
            if (FileCode == 0)
            {
                // ACTION is written as a double-quoted delimited identifier, so its case must
                // match the stored column name exactly.
                insertquery = "INSERT INTO ACTIONLOG(USERCODE,ACTION_DATE,\"ACTION\",ACTIONPARAMETER,MOVEDFROM,MOVEDTO) VALUES(" + UserCode + ",'" + EscapeSqlValue(date) + "','" + EscapeSqlValue(Action) + "','" + EscapeSqlValue(Parameter) + "','" + EscapeSqlValue(MovedFrom) + "','" + EscapeSqlValue(MovedTo) + "')";
            }
            else
            {
                insertquery = "INSERT INTO ACTIONLOG(FILECODE,USERCODE,ACTION_DATE,\"ACTION\",ACTIONPARAMETER,MOVEDFROM,MOVEDTO) VALUES(" + FileCode+ "," + UserCode + ",'" + EscapeSqlValue(date) + "','" + EscapeSqlValue(Action) + "','" + EscapeSqlValue(Parameter) + "','" + EscapeSqlValue(MovedFrom) + "','" + EscapeSqlValue(MovedTo) + "')";
            }
            return base.AddActionLog(Database.Connectionstring, insertquery);

        }

        /// <summary>
        /// Doubles each single quote so the text stays inside its quoted literal; for example, it's
        /// becomes it''s. Null is returned unchanged, and concatenating null into the query adds
        /// nothing, giving the empty literal ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// With ForAdmin, every row for UserCode is returned with no date filter. Otherwise only
        /// rows whose ACTION_DATE is at or after selectDate are returned. File and login names come
        /// from correlated subqueries, which yield null when no matching row exists.
        /// </summary>
        public System.Data.DataTable GetActionLogData(long UserCode,bool ForAdmin,string dateTime)
        { 
            string selectquery="";
            GeneralUtility GetDateToFormat=new GeneralUtility();
            string selectDate="";
            // Only a non-empty string is converted. Text that Convert.ToDateTime cannot parse
            // throws FormatException before any query is built. An empty string leaves selectDate
            // empty.
            if(dateTime !="")
            	selectDate = GetDateToFormat.GetDateAsString(Convert.ToDateTime(dateTime));
            	
            if (ForAdmin)
                selectquery = "SELECT (SELECT FILENAME FROM \"FILE\" WHERE FILECODE=A.FILECODE) AS \"File Name\" ,(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE=A.USERCODE) AS \"User Name\",\"ACTION\" AS \"Action\",ACTIONPARAMETER AS \"Parameter\", MOVEDFROM AS \"Moved From\",MOVEDTO AS \"Moved To\",ACTION_DATE AS \"Action Date\" FROM ACTIONLOG A WHERE A.USERCODE=" + UserCode;
            else
                selectquery = "SELECT (SELECT FILENAME FROM \"FILE\" WHERE FILECODE=A.FILECODE) AS \"File Name\" ,(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE=A.USERCODE) AS \"User Name\",\"ACTION\" AS \"Action\",ACTIONPARAMETER AS \"Parameter\",MOVEDFROM AS \"Moved From\",MOVEDTO AS \"Moved To\",ACTION_DATE AS \"Action Date\" FROM ACTIONLOG A WHERE A.USERCODE=" + UserCode + " AND A.ACTION_DATE >= '" + selectDate + "'";
                
            return base.GetActionLog(Database.Connectionstring, selectquery);
        }

        /// <summary>
        /// A UserCode of 0 drops the USERCODE filter, so entries for all users are searched.
        /// Casting ACTION_DATE to DATE makes both bounds inclusive on whole days, so entries logged
        /// late on the EndDate still match. The dates are formatted as MM/dd/yyyy with the
        /// invariant culture, so the text does not depend on the thread's culture.
        /// </summary>
        public System.Data.DataTable SearchActionLog(DateTime StartDate, DateTime EndDate, long UserCode)
        {
            string selectquery = "";
            if (UserCode == 0)
            {
                selectquery = "SELECT(SELECT FILENAME FROM \"FILE\" WHERE FILECODE=A.FILECODE) AS \"File Name\" ,(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE=A.USERCODE) AS \"User Name\",\"ACTION\" AS \"Action\",ACTIONPARAMETER AS \"Parameter\",MOVEDFROM AS \"Moved From\",MOVEDTO AS \"Moved To\",ACTION_DATE AS \"Action Date\" FROM ACTIONLOG A WHERE CAST(A.ACTION_DATE AS DATE) >= '" + StartDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "' AND  CAST(A.ACTION_DATE AS DATE) <= '" + EndDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'";
            }
            else
            {
                selectquery = "SELECT (SELECT FILENAME FROM \"FILE\" WHERE FILECODE=A.FILECODE) AS \"File Name\" ,(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE=A.USERCODE) AS \"User Name\",\"ACTION\" AS \"Action\",ACTIONPARAMETER AS \"Parameter\",MOVEDFROM AS \"Moved From\",MOVEDTO AS \"Moved To\",ACTION_DATE AS \"Action Date\" FROM ACTIONLOG A WHERE A.USERCODE=" + UserCode + " AND CAST(A.ACTION_DATE AS DATE) >= '" + StartDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "' AND  CAST(A.ACTION_DATE AS DATE) <= '" + EndDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'";
            }
            // Queries through a new base-class instance rather than through base, with the same
            // connection string.
            IxmeRia.ActionLog ActionLogObj = new IxmeRia.ActionLog();
            return ActionLogObj.GetActionLog(Database.Connectionstring, selectquery);
        }

        /// <summary>
        /// A type of 0 writes an HTML table into an .xls file; any other value writes tab-separated
        /// text into a .txt file. Cells are read by index: 0, 1 and 2, then 6 for the action date,
        /// then 4 and 5. As a result, column 3 (the parameter) is left out and the date comes
        /// before the moved-from and moved-to columns. The full path of the file is returned.
        /// </summary>
        public string PrepareFiletoPrintActionLog(System.Data.DataTable dtActionLog, int type,string StoringLocation,string UserName)
        {
           
            string data = "";
            string path = "";
            bool isHtml = false;

            if (type == 0)
                isHtml = true;
            else
                isHtml = false;

            System.Text.StringBuilder _strSrchReport = new System.Text.StringBuilder();
            if (isHtml)
            {
                _strSrchReport.Append("<html><head></head><body>");

                _strSrchReport.Append("<table border=\"1\"  cellspacing=\"0\" cellpadding=\"0\">");

                _strSrchReport.Append("<tr><td bgcolor='#DDDBDC' align=center>File Name</td><td bgcolor='#DDDBDC' align=center>User Name</td><td bgcolor='#DDDBDC' align=center>Action Performed</td><td bgcolor='#DDDBDC' align=center>Action Date & Time</td><td bgcolor='#DDDBDC' align=center>Moved From</td><td bgcolor='#DDDBDC' align=center>Moved To</td></tr>");

                for (int j = 0; j < dtActionLog.Rows.Count; j++)
                {
                    // Each row is assembled in data, then appended in the same order as the header
                    // cells.
                    data = "<tr><td align=left nowrap=true valign=top>";
                    data += dtActionLog.Rows[j][0].ToString() + "</td>";
                    data += "<td align=left nowrap=true valign=top>" + dtActionLog.Rows[j][1].ToString() + "</td>";
                    data += "<td align=left nowrap=true valign=top>" + dtActionLog.Rows[j][2].ToString() + "</td>";
                    data += "<td align=left nowrap=true valign=top>" + dtActionLog.Rows[j][6].ToString() + "</td>";
                    data += "<td align=left nowrap=true valign=top>" + dtActionLog.Rows[j][4].ToString() + "</td>";
                    data += "<td align=left nowrap=true valign=top>" + dtActionLog.Rows[j][5].ToString() + "</td></tr>";

                    _strSrchReport.Append(data);
                }
                _strSrchReport.Append("</table></body></html>");
                
            }
            else
            {
                // AppendFormat is given no arguments, and the text contains no braces, so it
                // appends the text unchanged.
                _strSrchReport.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                _strSrchReport.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                _strSrchReport.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                _strSrchReport.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                _strSrchReport.Append("\r\n");
                _strSrchReport.AppendFormat("File Name\t\t\t");
                _strSrchReport.AppendFormat("User Name\t\t\tAction Performed\t\t\tAction Date & Time\t\t\t");
                _strSrchReport.AppendFormat("Moved From\t\t\tMoved To");
                _strSrchReport.Append("\r\n");
                _strSrchReport.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                _strSrchReport.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                _strSrchReport.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                _strSrchReport.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                _strSrchReport.Append("\r\n");
                for (int j = 0; j <= dtActionLog.Rows.Count - 1; j++)
                {
                    // Uses the same column order as the HTML branch. Each cell is written as a
                    // tab, the value and two tabs, so the columns are not padded to line up.
                    foreach (int i in new int[] { 0, 1, 2, 6, 4, 5 })
                    {
                        _strSrchReport.Append("\t" + dtActionLog.Rows[j][i].ToString() + "\t\t");
                    }
                    _strSrchReport.Append("\r\n");
                }
                
            }

                   
            // The name has day_month_year with no zero padding; for example, the 5th of March
            // gives EventLog5_3_ followed by the year. A second report of the same type on the
            // same day overwrites the first, because File.CreateText replaces an existing file.
            path = StoringLocation;
            if (isHtml)
                path = path + "\\EventLog" + System.DateTime.Now.Day.ToString() + "_" + System.DateTime.Now.Month.ToString() + "_" + System.DateTime.Now.Year.ToString() + ".xls";
            else
                path = path + "\\EventLog" + System.DateTime.Now.Day.ToString() + "_" + System.DateTime.Now.Month.ToString() + "_" + System.DateTime.Now.Year.ToString() + ".txt";
            
            // The using block disposes the writer, which flushes the text to the file.
            // File.CreateText writes UTF-8.
            using(System.IO.StreamWriter sw=System.IO.File.CreateText(path))
            {
                sw.Write(_strSrchReport.ToString());
            }
             
            return path;

        }
    }
}
