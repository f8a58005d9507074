/*
 * Tracks which user has a file open, and in what mode, as rows in the FILESTATUS table keyed by
 * file code. Each method builds one SQL statement by concatenating its numeric arguments and hands
 * it to a new Explorer. CommonOperation runs the writes and LoadNodes runs the reads. Most methods
 * catch every exception and return a fixed fallback value, so callers see a plain result rather
 * than an error. The two-argument RemoveFileStatus clears one user's lock on one file, and the
 * one-argument overload clears every lock held by a user.
 */
using System;
using IxmeRia;
using SolriMex;
using System.Data;

namespace SolriMex
{
    public class FileStatus
    {
        /// <summary>
        /// Records a lock as one row of file code, locking user and mode. The result of
        /// CommonOperation is returned as is, and any exception becomes false.
        /// </summary>
        public bool InsertFileStatus(long FileCode, long PlacingUser, int ReadOnly)
        {
            bool retValue = false;
            try
            {
                string sql = "INSERT INTO FILESTATUS (FILECODE, LOCKBYUSER, FILEMODE) VALUES (" + FileCode + ", " + PlacingUser + ", " + ReadOnly + ")";
                Explorer obj = new Explorer();
                retValue = obj.CommonOperation(Database.Connectionstring, sql);
            }
            catch
            {
                retValue = false;
            }
            return retValue;

        }


        /// <summary>
        /// Deletes only when both the file code and the locking user match, so another user's lock
        /// on the same file is left in place.
        /// </summary>
        public bool RemoveFileStatus(long FileCode, long UserCode)
        {
            bool retValue = false;
            try
            {
                string sql = "DELETE FROM FILESTATUS WHERE FILECODE = " + FileCode + " AND LOCKBYUSER = " + UserCode;
                Explorer obj = new Explorer();
                retValue = obj.CommonOperation(Database.Connectionstring, sql);
            }
            catch
            {
                retValue = false;
            }
            return retValue;

        }
        /// <summary>
        /// Any row for the file counts as open, whoever holds it. If the query throws, or LoadNodes
        /// returns null and the row count throws, the catch reports true, so a failed check reads
        /// as "open".
        /// </summary>
        public bool IsExistAsOpen(long FileCode)
        {
            bool retValue = false;

            try
            {
                string sql = "SELECT * FROM FILESTATUS WHERE FILECODE =" + FileCode;
                Explorer objExplorer = new Explorer();
                DataTable dtFile = objExplorer.LoadNodes(Database.Connectionstring, sql);
                if (dtFile.Rows.Count > 0)
                {
                    retValue = true;

                }
                else
                {
                    retValue = false;
                }
            }
            catch
            {
                retValue = true;

            }

            return retValue;

        }

        /// <summary>
        /// Compares the second column of each row (index 1 of SELECT *) with the user code. This
        /// depends on the table's column order putting LOCKBYUSER second. A null table or no rows
        /// gives false.
        /// </summary>
        public bool IsExistBySameUser(long FileCode, long UserCode)
        {
            bool retValue = false;
            try
            {
                string sql = "SELECT * FROM FILESTATUS WHERE FILECODE =" + FileCode;
                Explorer objExplorer = new Explorer();
                DataTable dtFile = objExplorer.LoadNodes(Database.Connectionstring, sql);

                if ((dtFile != null) && (dtFile.Rows.Count > 0))
                {
                    for (int i = 0; i < dtFile.Rows.Count; i++)
                    {
                        // Returns on the first matching row. Setting false on a non-match only
                        // matters until a later row matches.
                        if (Convert.ToInt64(dtFile.Rows[i][1]) == UserCode)
                        {
                            retValue = true;

                            break;
                        }
                        else
                        {
                            retValue = false;
                        }

                    }
                }
            }
            catch
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Reads the first LOCKBYUSER row and resolves it to a login name through Users. If no row
        /// exists, Rows[0] throws and the catch returns an empty string.
        /// </summary>
        public string GetLokingUserName(long FileCode)
        {
            string retValue = "";
            try
            {
                string sql = "SELECT LOCKBYUSER FROM FILESTATUS WHERE FILECODE = " + FileCode;
                Explorer objExplorer = new Explorer();
                DataTable dtFile = objExplorer.LoadNodes(Database.Connectionstring, sql);
                Users objUser = new Users();
                retValue = objUser.GetUserLoginName(Convert.ToInt64(dtFile.Rows[0][0]));

            }
            catch
            {
                retValue = "";
            }


            return retValue;
        }
        /// <summary>
        /// Returns the stored FILEMODE of the first row. A missing row or a failed query also gives
        /// 0, so callers cannot tell those cases from a stored 0.
        /// </summary>
        public int GetFileMode(long FileCode)
        {
            int retValue = 0;
            try
            {
                string sql = "SELECT FILEMODE FROM FILESTATUS WHERE FILECODE = " + FileCode;
                Explorer objExplorer = new Explorer();
                DataTable dtFile = objExplorer.LoadNodes(Database.Connectionstring, sql);
                if ((dtFile != null) && (dtFile.Rows.Count > 0))
                {
                    retValue = Convert.ToInt32(dtFile.Rows[0][0]);
                }
                else
                {
                    retValue = 0;
                }

            }
            catch
            {
                retValue = 0;
            }
            return retValue;
        }

        /// <summary>
        /// This overload has no try/catch, so database exceptions reach the caller. It removes
        /// every row locked by the user, across all files.
        /// </summary>
        public void RemoveFileStatus(long UserCode)
        {

            string sql = "DELETE FROM FILESTATUS WHERE LOCKBYUSER =" + UserCode;
            Explorer objExplorer = new Explorer();
            objExplorer.CommonOperation(Database.Connectionstring, sql);

        }
    }
}
