/*
 * Maintains the USERTASKBOX table, which links users to files: it adds, removes and lists entries
 * and moves entries between users. Most methods build SQL strings and pass them to a new
 * IxmeRia.TaskBox with Database.Connectionstring. MoveInboxValue instead runs a parameterized
 * statement through Sql.Execute.
 */
using System;
using System.Data;

namespace SolriMex
{
    public class TaskBox
    {
        public bool AddToUserInbox(long UserCode, long FileCode, DateTime EntryDate)
        {
            bool iSucc = false;
            // The entry date is formatted by GeneralUtility.GetDateAsString. USERCODE is written
            // inside quotes while FILECODE is not.
            string strsql = "INSERT INTO USERTASKBOX(USERCODE,FILECODE,ENTRYDATEINTASKBOX) VALUES('" + UserCode + "'," + FileCode + ",'" + new GeneralUtility().GetDateAsString(EntryDate) + "')";
            IxmeRia.TaskBox objTask = new IxmeRia.TaskBox();
            if (objTask.AddDelectTask(Database.Connectionstring, strsql))
                iSucc = true;
            else
                iSucc = false;
            return iSucc;
        }
        public bool RemoveFromUserInbxo(long UserCode, long FileCode)
        {
            // Deletes every row that matches both codes. Returns the result of AddDelectTask.
            string strsql = "DELETE FROM USERTASKBOX WHERE USERCODE = '" + UserCode + "' AND FILECODE = '" + FileCode + "'";
            IxmeRia.TaskBox taskObj = new IxmeRia.TaskBox();
            return taskObj.AddDelectTask(Database.Connectionstring, strsql);
        }
        public DataTable ShowAllUserInbox()
        {
            string strsql = "SELECT * FROM USERTASKBOX";
            IxmeRia.TaskBox obj = new IxmeRia.TaskBox();
            return obj.GetTaskValue(Database.Connectionstring, strsql);
        }
        public DataTable ShowUserInbox(long UserCode)
        {
            string strsql = "SELECT * FROM USERTASKBOX WHERE USERCODE = '" + UserCode + "'";
            IxmeRia.TaskBox obj = new IxmeRia.TaskBox();
            return obj.GetTaskValue(Database.Connectionstring, strsql);
        }
        public bool MoveInboxValue(string FileCode, string FromUserCode, string ToUserCode)
        {
            // Each string argument is parsed with Convert.ToInt64, so non-numeric text throws. The
            // method returns true only when at least one row was reassigned.
            bool IfOk = Sql.Execute("UPDATE USERTASKBOX SET USERCODE = @p0 WHERE FILECODE = @p1 AND USERCODE = @p2", Convert.ToInt64(ToUserCode), Convert.ToInt64(FileCode), Convert.ToInt64(FromUserCode)) > 0;
            return IfOk;
        }
    }
}
