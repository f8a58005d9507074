using System;
using System.Windows.Forms;
using System.Data;
using IxmeRia;
using System.Text;
using System.IO;
using System.Globalization;

namespace JalleVel
{
    /// <summary>
    /// This class defines methods related to action log i.e. when file/folder is moved or deleted it is logged
    /// to action log file.
    /// </summary>
    public class ActionLog : IxmeRia.ActionLog
    {
        private string Connectionstring = "";

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="Connectionstring">database connection string</param>
        public ActionLog(string Connectionstring)
        {
            this.Connectionstring = Connectionstring;
        }

        /// <summary>
        /// escapes a value for use inside a quoted SQL literal
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// method to add entry to the database
        /// </summary>
        /// <param name="FileCode">file code</param>
        /// <param name="UserCode">user code</param>
        /// <param name="date">date of action</param>
        /// <param name="Action">action performed</param>
        /// <param name="Parameter">action parameter</param>
        /// <param name="MovedFrom">moved from</param>
        /// <param name="MovedTo">moved to</param>
        /// <returns>true if action log added to database else false</returns>
        public bool AddActionLog(long FileCode, long UserCode, string date, string Action,
                                    string Parameter, string MovedFrom, string MovedTo)
        {
            string Query = "";

            if (FileCode == 0)
            {
                Query = "INSERT INTO ACTIONLOG(USERCODE,ACTION_DATE,\"ACTION\",ACTIONPARAMETER,MOVEDFROM," +
                        "MOVEDTO) VALUES(" + UserCode + ",'" + SqlText(date) + "','" + SqlText(Action) + "','" + SqlText(Parameter) + "','" + SqlText(MovedFrom) + "','"
                        + SqlText(MovedTo) + "')";
            }
            else
            {
                Query = "INSERT INTO ACTIONLOG(FILECODE,USERCODE,ACTION_DATE,\"ACTION\",ACTIONPARAMETER,MOVEDFROM," +
                        "MOVEDTO) VALUES(" + FileCode + "," + UserCode + ",'" + SqlText(date) + "','" + SqlText(Action) + "','" + SqlText(Parameter) +
                        "','" + SqlText(MovedFrom) + "','" + SqlText(MovedTo) + "')";
            }
            return AddActionLog(Connectionstring, Query);
        }

        /// <summary>
        /// method fetches latest action log entries based on user code and date of action
        /// </summary>
        /// <param name="UserCode">user code</param>
        /// <param name="ForAdmin">true: if user is administrator</param>
        /// <param name="dateTime">date of action</param>
        /// <returns>data table consisting of related action log entries</returns>
        public DataTable GetActionLogData(long UserCode, Boolean ForAdmin, string dateTime)
        {
            string str = "";
            GeneralUtility g = new GeneralUtility();
            string strCurrentDate = "";
            if (dateTime != "")
                strCurrentDate = g.GetDateAsString(Convert.ToDateTime(dateTime));
            str = " SELECT (SELECT FILENAME FROM \"FILE\" WHERE FILECODE=A.FILECODE) AS \"File Name\" ,(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE=A.USERCODE) AS \"User Name\",\"ACTION\" AS \"Action\",ACTIONPARAMETER AS \"Parameter\", " +
                         "MOVEDFROM AS \"Moved From\",MOVEDTO AS \"Moved To\",ACTION_DATE AS \"Action Date\" FROM ACTIONLOG A WHERE A.USERCODE=" + UserCode + (ForAdmin ? "" : " AND A.ACTION_DATE >= '" + strCurrentDate + "'") + " ORDER BY A.ACTION_DATE DESC";

            return GetActionLog(Connectionstring, str);
        }

        /// <summary>
        /// method to delete action log for the user
        /// </summary>
        /// <param name="UserCode">user code</param>
        public void DeleteActionLog(long UserCode)
        {
            string Query = "DELETE FROM ACTIONLOG WHERE USERCODE =" + UserCode;
            AddActionLog(Connectionstring, Query);
        }

        /// <summary>
        /// method fetches entries from action log
        /// </summary>
        /// <param name="StartDate">start date</param>
        /// <param name="EndDate">end date</param>
        /// <param name="UserCode">user code</param>
        public DataTable SearchActionLog(DateTime StartDate, DateTime EndDate, long UserCode)
        {
            string str = "";
            if (UserCode == 0)
            {
                str = "SELECT(SELECT FILENAME FROM \"FILE\" WHERE FILECODE=A.FILECODE) AS \"File Name\" ,(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE=A.USERCODE) AS \"User Name\",\"ACTION\" AS \"Action\",ACTIONPARAMETER AS \"Parameter\",MOVEDFROM AS \"Moved From\",MOVEDTO AS \"Moved To\",ACTION_DATE AS \"Action Date\" " +
                             "FROM ACTIONLOG A WHERE CAST(A.ACTION_DATE AS DATE) >= '" + StartDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "' AND  CAST(A.ACTION_DATE AS DATE) <= '" + EndDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'";
            }
            else
            {
                str = "SELECT (SELECT FILENAME FROM \"FILE\" WHERE FILECODE=A.FILECODE) AS \"File Name\" ,(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE=A.USERCODE) AS \"User Name\",\"ACTION\" AS \"Action\",ACTIONPARAMETER AS \"Parameter\",MOVEDFROM AS \"Moved From\",MOVEDTO AS \"Moved To\"," +
                             "ACTION_DATE AS \"Action Date\" FROM ACTIONLOG A WHERE A.USERCODE=" + UserCode + " AND CAST(A.ACTION_DATE AS DATE) >= '" + StartDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "' AND  CAST(A.ACTION_DATE AS DATE) <= '" + EndDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'";
            }
            IxmeRia.ActionLog ActionLog = new IxmeRia.ActionLog();
            return ActionLog.GetActionLog(Connectionstring, str);
        }

        /// <summary>
        /// method to prepare the file to printed for action log
        /// </summary>
        /// <param name="dtActionLog">data table containing action log entries</param>
        /// <param name="type">type of print</param>
        /// <param name="StoringLocation">location for storing the file</param>
        /// <param name="UserName">user name</param>
        /// <returns>file path</returns>
        public string PrepareFiletoPrintActionLog(DataTable dtActionLog, int type, string StoringLocation, string UserName)
        {
            string strRows = "";
            string FilePath = "";
            bool Html = false;
            if (type == 0)
                Html = true;
            else
                Html = false;
            // Create the StringBuilder object
            StringBuilder sb = new StringBuilder();

            // If printing out to excel or Html
            if (Html)
            {
                // Construct the HTML structure of our table for export
                sb.Append("<html><head></head><body>");
                sb.Append("<table border=\"1\"  cellspacing=\"0\" cellpadding=\"0\">");
                // Add our table headers
                sb.Append("<tr><td bgcolor='#DDDBDC' align=center>File Name</td><td bgcolor='#DDDBDC' align=center>User Name</td><td bgcolor='#DDDBDC' align=center>Action Performed</td><td bgcolor='#DDDBDC' align=center>Parameter</td><td bgcolor='#DDDBDC' align=center>Moved From</td><td bgcolor='#DDDBDC' align=center>Moved To</td><td bgcolor='#DDDBDC' align=center>Action Performed On</td></tr>");

                for (int i = 0; (i < dtActionLog.Rows.Count); i++)
                {
                    strRows = "<tr><td align=left nowrap=true valign=top>";
                    strRows = strRows + dtActionLog.Rows[i][0].ToString() + "</td>";
                    strRows = strRows + "<td align=left nowrap=true valign=top>" + dtActionLog.Rows[i][1].ToString() + "</td>";
                    strRows = strRows + "<td align=left nowrap=true valign=top>" + dtActionLog.Rows[i][2].ToString() + "</td>";
                    strRows = strRows + "<td align=left nowrap=true valign=top>" + dtActionLog.Rows[i][3].ToString() + "</td>";
                    strRows = strRows + "<td align=left nowrap=true valign=top>" + dtActionLog.Rows[i][4].ToString() + "</td>";
                    strRows = strRows + "<td align=left nowrap=true valign=top>" + dtActionLog.Rows[i][5].ToString() + "</td>";
                    strRows = strRows + "<td align=left nowrap=true valign=top>" + dtActionLog.Rows[i][6].ToString() + "</td></tr>";
                    sb.Append(strRows);
                }

                sb.Append("</table></body></html>");
            }
            else
            {
                // Seperator
                sb.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                sb.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                sb.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                sb.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                sb.Append("\r\n");
                // But we need to add headers
                sb.AppendFormat("File Name\t\t\t");
                sb.AppendFormat("User Name\t\t\tAction Performed\t\t\tParameter\t\t\tMoved From\t\t\t");
                sb.AppendFormat("Moved To\t\t\tAction Performed On");
                sb.Append("\r\n");

                // More spacers
                sb.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                sb.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                sb.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                sb.AppendFormat("-----------------------------------------------------------------------------------------------------------");
                sb.Append("\r\n");

                // For each item in our collection, construct a line giving the item details
                for (int i = 0; i <= (dtActionLog.Rows.Count - 1); i++)
                {
                    for (int j = 0; j <= (dtActionLog.Columns.Count - 1); j++)
                    {
                        sb.Append("\t" + dtActionLog.Rows[i][j].ToString() + "\t\t");
                    }
                    // Move on to next line
                    sb.Append("\r\n");
                }
            }

            //Create a file
            FilePath = StoringLocation;
            if (Html)
            {
                FilePath = FilePath + "\\EventLog" + DateTime.Now.Day + "_" + DateTime.Now.Month + "_" + DateTime.Now.Year + ".xls";
            }
            else
            {
                FilePath = FilePath + "\\EventLog" + DateTime.Now.Day + "_" + DateTime.Now.Month + "_" + DateTime.Now.Year + ".txt";
            }

            // Construct the StreamWriter object to write our data
            using (StreamWriter sw = File.CreateText(FilePath))
            {
                // Dump our StringBuilder buffer to a file
                sw.Write(sb.ToString());
            }

            return FilePath;
        }
    }
}
