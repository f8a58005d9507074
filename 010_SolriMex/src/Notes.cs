/*
 * Reads and writes per-page notes in FILE_NOTES and one combined text per file in NOTES_SEARCH.
 * Each method builds its SQL as a string and passes it, with the shared connection string, to the
 * inherited AddUpdateNotes or GetNotes(string, string) helpers. Text values go through
 * EscapeSqlText and are wrapped in single quotes, while numeric codes are concatenated as they
 * are. AddNotesforSearch first calls getNotesSearchData to choose between UPDATE and INSERT, so
 * repeated calls for one file rewrite its existing row instead of adding another.
 */
using System;

namespace SolriMex
{
    public class Notes: IxmeRia.Notes
    {
        /// <summary>
        /// This method is used to store the notes in FILE_NOTES
        /// </summary>
        /// <param name="FileCode"></param>
        /// <param name="UserCode"></param>
        /// <param name="PageNo"></param>
        /// <param name="EntryDate"></param>
        /// <param name="NotesData"></param>
        /// <returns></returns>
        public bool addNotes(long FileCode, long UserCode, int PageNo, string EntryDate, string NotesData)
        {
            // The note text is upper-cased before storing, so a null NotesData throws at ToUpper
            // before any SQL runs; EntryDate is stored as quoted text in whatever format the
            // caller supplies.
            string sqlCmd = "INSERT INTO FILE_NOTES(FILECODE,USERCODE,PAGENO,ENTRYDATE,NOTES) VALUES (" + FileCode + "," + UserCode + "," + PageNo + ",'" + EscapeSqlText(EntryDate) + "','" + EscapeSqlText(NotesData.ToUpper()) + "')";
            return AddUpdateNotes(Database.Connectionstring, sqlCmd);
        }

        public bool AddNotesforSearch(long FileCode, string NotesData)
        {
            GeneralUtility generalUtility = new GeneralUtility();
            // Only the row count of this result matters; any existing row for the file selects
            // UPDATE.
            System.Data.DataTable dt = getNotesSearchData(FileCode);
            string sqlCmd = "";
            // Both branches store the text upper-cased and passed through
            // GeneralUtility.removeDuplicate, and the UPDATE replaces the whole NOTES_DATA value
            // rather than appending to it.
            if (dt.Rows.Count > 0)
                sqlCmd = "UPDATE NOTES_SEARCH SET NOTES_DATA='" + EscapeSqlText(generalUtility.removeDuplicate(NotesData.ToUpper())) + "' WHERE FILECODE = " + FileCode;
            else
                sqlCmd = "INSERT INTO NOTES_SEARCH(FILECODE,NOTES_DATA)VALUES(" + FileCode + ",'" + EscapeSqlText(generalUtility.removeDuplicate(NotesData.ToUpper())) + "')";
            return AddUpdateNotes(Database.Connectionstring, sqlCmd);
        }
        /// <summary>
        /// Selects only FILECODE, which is enough for AddNotesforSearch to test whether a row
        /// exists.
        /// </summary>
        public System.Data.DataTable getNotesSearchData(long FileCode)
        {
            string sqlCmd = "SELECT FILECODE FROM NOTES_SEARCH WHERE FILECODE =" + FileCode;
            return GetNotes(Database.Connectionstring, sqlCmd);
        }

         /// <summary>
        /// This method is used to update the notes in FILE_NOTES
        /// </summary>
        /// <param name="FileCode"></param>
        /// <param name="UserCode"></param>
        /// <param name="PageNo"></param>
        /// <param name="NotesData"></param>
        /// <returns></returns>

        public bool UpdateNotes(long FileCode, long UserCode, int PageNo, string NotesData)
        {
            // Unlike addNotes, the text is stored without upper-casing, and the row is matched by
            // file, user and page together, so another user's note on the same page is left as it
            // is.
            string sqlCmd = "UPDATE FILE_NOTES SET NOTES='" + EscapeSqlText(NotesData) + "' WHERE FILECODE=" + FileCode + " AND USERCODE=" + UserCode + " AND PAGENO=" + PageNo;
            return AddUpdateNotes(Database.Connectionstring, sqlCmd);
        }

        /// <summary>
        /// This method gets the notes data from FILE_NOTES
        /// </summary>
        /// <param name="FileCode"></param>
        /// <param name="PageNo"></param>
        /// <returns></returns>
        public System.Data.DataTable GetNotes(long FileCode, int PageNo)
        {
            // The join through WHERE drops any note whose USERCODE has no USERMASTER row, so such
            // notes never reach the result.
            string sqlCmd = "SELECT FILE_NOTES.ENTRYDATE,USERMASTER.USERLOGINNAME,FILE_NOTES.NOTES FROM FILE_NOTES,USERMASTER WHERE FILE_NOTES.USERCODE= USERMASTER.USERCODE AND FILE_NOTES.FILECODE=" + FileCode + " AND FILE_NOTES.PAGENO=" + PageNo;
            return GetNotes(Database.Connectionstring, sqlCmd);
        }

        public System.Data.DataTable GetNotesFromFile(long FileCode)
        {
            string sqlCmd = "SELECT NOTES FROM FILE_NOTES WHERE FILECODE=" + FileCode;
            return GetNotes(Database.Connectionstring, sqlCmd);
        }

        public System.Data.DataTable GetFileNotes(long FileCode)
        {
            // Any exception yields null here, whereas the other readers let exceptions from
            // GetNotes propagate to their callers.
            try
            {
                string sqlCmd = "SELECT PAGENO, ENTRYDATE, NOTES FROM FILE_NOTES WHERE FILECODE=" + FileCode;
                return GetNotes(Database.Connectionstring, sqlCmd);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside its quoted SQL literal; for example
        /// "a'b" becomes "a''b". Null is returned unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
