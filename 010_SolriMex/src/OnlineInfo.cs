/*
 * Tracks which users are online through the ONLINEINFO table. StoreOnlineInfo inserts a row with a
 * login time, UpdateOnlineInfo refreshes its LASTHEARTBITTIME, and removeFromOnlineUser deletes
 * it. FreeLicenceFromDatabase compares each row's third column with the time from
 * getCurrentServerTime and clears users older than five minutes from ONLINEUSERS and ONLINEINFO,
 * stamping their LOGININFO logout time. All database access goes through the inherited LoadNodes
 * and CommonOperation helpers with the shared connection string, and each method catches its own
 * exceptions instead of throwing.
 */
using System;
using System.Windows.Forms;

namespace SolriMex
{
    public class OnlineInfo:IxmeRia.Explorer
    {
        public string getCurrentServerTime()
        {
            try
            {
                // rdb$database always holds a single row, so Rows[0] exists; column 1
                // (current_timestamp) is turned into text with the current culture's formatting,
                // and FreeLicenceFromDatabase parses it back with the same culture.
                string sqlCmd = "select current_date, current_timestamp from rdb$database";

                System.Data.DataTable dt = new System.Data.DataTable();
                dt = LoadNodes(Database.Connectionstring, sqlCmd);
                string currentTime = dt.Rows[0][1].ToString();
                return currentTime;
            }
            catch
            {
                // An empty string on any failure makes Convert.ToDateTime in
                // FreeLicenceFromDatabase throw FormatException, so that method then removes
                // nobody and returns false.
                return "";
            }
        }

        /// <summary>
        /// This method is used to update the user last heart bit time in online-info
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public bool UpdateOnlineInfo(long UserCode)
        {
            bool Update;
            try
            {
                // CAST('NOW' AS TIMESTAMP) takes the database server's clock, the same clock
                // getCurrentServerTime reads, so the five-minute comparison in
                // FreeLicenceFromDatabase does not depend on client clocks.
                string sqlCmd = "UPDATE ONLINEINFO SET LASTHEARTBITTIME = CAST('NOW' AS TIMESTAMP) WHERE USERCODE ="
                    + UserCode;
                if (CommonOperation(Database.Connectionstring, sqlCmd))
                {
                    Update = true;
                }
                else
                {
                    Update = false;
                }
            }
            catch
            {
                Update = false;
            }
            return Update;
        }

        /// <summary>
        /// Returns true when at least one ONLINEINFO row exists for the user; a null table or a
        /// failed query is reported as false, the same as no row.
        /// </summary>
        public bool checkForFirstBitEntry(long userCode)
        {
            try
            {
                string sqlCmd = "SELECT USERCODE FROM ONLINEINFO WHERE USERCODE ="+ userCode;
                System.Data.DataTable dt = LoadNodes(Database.Connectionstring, sqlCmd);
                if ((dt == null) || (dt.Rows.Count <= 0))
                {
                    //no records
                    return false;
                }
                else
                {
                    //record exist
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This method is used to store the user information in online-info
        /// </summary>
        /// <param name="UserCode"></param>
        /// <param name="IPAddress"></param>
        /// <param name="Logintime"></param>
        /// <returns></returns>
        public bool StoreOnlineInfo(long UserCode, string IPAddress, string Logintime)
        {
            bool Update = false;
            try
            {
                GeneralUtility generalUtility = new GeneralUtility();
                // The INSERT has no column list, so the values must follow the table's column
                // order: user code, IP address, then time. Logintime is parsed with the current
                // culture and reformatted by GeneralUtility.GetDateAsString.
                string sqlCmd = "INSERT INTO ONLINEINFO VALUES (" + UserCode + ", '" + EscapeSqlText(IPAddress) + "', '" + generalUtility.GetDateAsString(Convert.ToDateTime(Logintime)) + "')";
                if (CommonOperation(Database.Connectionstring, sqlCmd))
                {
                    Update = true;
                }
                else
                {
                    Update = false;
                }
            }
            catch (Exception e)
            {
                Update = false;
                // Besides returning false, the exception text is shown in a dialog, unlike the
                // other methods here, which fail silently.
                MessageBox.Show(e.Message);
            }
            return Update;
        }

        /// <summary>
        /// Remove the user from online_info table
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public bool removeFromOnlineUser(long userCode)
        {
            bool status = false;
            try
            {
                // status stays false both when CommonOperation reports failure and when it throws.
                string sqlString = "DELETE FROM ONLINEINFO WHERE USERCODE =" + userCode;
                if (CommonOperation(Database.Connectionstring, sqlString))
                {
                    status = true;
                }
            }
            catch
            {
                status = false;
            }
            return status;
        }
        public bool FreeLicenceFromDatabase()
        {
            bool Status = false;
            try
            {
                string sqlString = "SELECT * FROM ONLINEINFO";
                System.Data.DataTable onlineInfo = LoadNodes(Database.Connectionstring, sqlString);
                // Server time is used as "now" for every row; if getCurrentServerTime returned an
                // empty string, this line throws and the catch below ends the method.
                DateTime currTime = Convert.ToDateTime(getCurrentServerTime());
                TimeSpan ts = new TimeSpan();
                if (onlineInfo.Rows.Count > 0)
                {
                    DateTime lastLoginTime;

                    GeneralUtility genUtility = new GeneralUtility();
                        for (int i = 0; i < onlineInfo.Rows.Count; i++)
                        {
                            // Column index 2 of SELECT * is the third column in table order, which
                            // is the timestamp position used by StoreOnlineInfo's INSERT.
                            lastLoginTime = Convert.ToDateTime(onlineInfo.Rows[i][2]);
                            ts = currTime.Subtract(lastLoginTime);
                            // Rows refreshed within five minutes are kept. For example, with a
                            // server time of 10:00, a row at 09:56 gives 4 minutes and is skipped,
                            // while one at 09:54 gives 6 minutes and is cleared.
                            if (ts.TotalMinutes <= 5)
                            {
                                continue;
                            }
                            // Delete fromONLINEUSERS 
                            sqlString = "DELETE FROM ONLINEUSERS WHERE USERCODE =" + Convert.ToInt64(onlineInfo.Rows[i][0]);
                            // The ONLINEINFO row is deleted only after the ONLINEUSERS delete
                            // succeeds, and Status becomes true once any user is fully removed.
                            if (CommonOperation(Database.Connectionstring, sqlString))
                            {
                                // Delete fromOnlue_info
                                sqlString = "DELETE FROM ONLINEINFO WHERE USERCODE ='" + onlineInfo.Rows[i][0].ToString() + "'";
                                if (CommonOperation(Database.Connectionstring, sqlString))
                                {
                                    Status = true;
                                }
                            }
                            
                            // The logout time is written for every stale row, even when the
                            // deletes above failed, and its result is ignored.
                            sqlString = "UPDATE LOGININFO SET LASTLOGOUTTIME = CAST('NOW' AS TIMESTAMP) WHERE USERCODE =" + Convert.ToInt64(onlineInfo.Rows[i][0]);
                            CommonOperation(Database.Connectionstring, sqlString);
                            
                        }
                }
            }
            catch
            {
            }
            return Status;
        }

        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
