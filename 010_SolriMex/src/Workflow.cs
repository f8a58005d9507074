/*
 * Reads and writes workflow records, their per-user tasks, user assignments and e-mail
 * notification rows in a relational database, finding each workflow by its name. Most methods
 * first turn the workflow name into a numeric code through GetWorkflowcode and a login name into a
 * user code through the shared users field. They then build SQL text in which string values are
 * escaped by SqlText and DateTime values are written month first in the invariant culture, and
 * pass it to AddUpdateDeleteWorkflow, GetWorkflowValues or CheckDuplicateValue. A smaller group
 * passes values as @p0, @p1 placeholders to Sql.Value, Sql.Select or Sql.Execute instead. The
 * three Update…Status methods write workflow STATUS values 1, 2 and 3, which the inactive, active
 * and late lists and isworkflowLate read back, while task dates compared with the database's
 * current timestamp sort a workflow's users into previous, active and next.
 */
using System;
using System.Data;
using IxmeRia;
using System.Globalization;

namespace SolriMex
{
    public class Workflow:IxmeRia.Workflow
    {
        /// <summary>
        /// Shared by most methods to turn a login name into a user code; a query that embeds the
        /// same user code twice calls GetUserCode twice.
        /// </summary>
        private Users users = new Users();
        /// <summary>
        /// Shared helper used by UpdateActiveWorkflowStatus and StoreFileContent for server time
        /// and timestamp text.
        /// </summary>
        private GeneralUtility genutility = new GeneralUtility();

        public Workflow()
        {
        }

        //方法用于添加用户定义的工作流内容
        public bool AddNewWorkflow(string Workflowname, long FileCode, string author, string weekend,
                                   DateTime startdate, DateTime enddate, int status,
                                   int securitylevel, string password, bool underedit,
                                   Int32 parentcode, string parenttype)
        {
            Scanning scan = new Scanning();
            FileOperation file = new FileOperation();
            GeneralUtility generalutility = new GeneralUtility();
            // The column list fixes the order of VALUES: AUTHOR takes the author's user code,
            // UNDEREDIT takes UnderEditValue's 1 or 0 as a quoted literal, and both dates take the
            // datestring format; "PASSWORD" is double-quoted here, as "ORDER" and "FILE" are
            // elsewhere, so it is read as a column name.
            string query = "INSERT INTO WORKFLOW(WORKFLOWNAME,DOCUMENT,AUTHOR,WEEKEND,STARTDATE,ENDDATE,STATUS,SECURITYLEVEL,\"PASSWORD\",UNDEREDIT,ORIGINALPARENTCODE,ORIGINALPARENTTYPE) VALUES " +
                                     "('" + SqlText(Workflowname) +
                                     "'," + FileCode +
                                     "," + users.GetUserCode(author) +
                                     ",'" + SqlText(weekend) +
                                     "','" + datestring(startdate) + "','" + datestring(enddate) +
                                     "'," + status + "," + securitylevel +
                                     ",'" + SqlText(password) + "','" + UnderEditValue(underedit) + "'," + parentcode + ",'" + SqlText(parenttype) + "')";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }
        /// <summary>
        /// Maps true to 1 and false to 0, the value isWorkflowUnderEdit compares with 1.
        /// </summary>
        public int UnderEditValue(bool undereditvalue)
        {
            if (undereditvalue == true)
                return 1;
            else return 0;
        }

        //方法用于工作流中替换文档
        public bool changeWorkflowDocument(string WorkflowName, long newFileCode)
        {
            // Matches on the name only, so every WORKFLOW row carrying that name gets the new
            // document code.
            string query = "UPDATE WORKFLOW SET DOCUMENT=" + newFileCode + " WHERE WORKFLOWNAME = '" + SqlText(WorkflowName) + "'";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于检查工作流是否已针对特定文档建立工作流
        public bool IsWorkflowDocument(long FileCode)
        {
            bool flag = false;
            FileOperation file = new FileOperation();
            // Counts FILE rows with this file code whose parent type is 'WF' and parent code is 0.
            string query = "SELECT COUNT(*) FROM \"FILE\" WHERE FILECODE = " + FileCode + " AND PARENTTYPE='WF' AND PARENTCODE=0";
            try
            {
                DataTable ds = file.GetFileInformation(Database.Connectionstring, query);
                if (ds != null)
                {
                    // A count above zero gives true; a null table gives false, and an empty table
                    // makes Rows[0] throw, which the catch below also turns into false.
                    if (Convert.ToInt32(ds.Rows[0][0].ToString()) == 0)
                    {
                        flag = false;
                    }
                    else flag = true;
                }
                else flag = false;
            }
            catch { flag = false; }
            return flag;
        }

        //方法用于将时间以特定格式转换
        public string datestring(DateTime dt)
        {
            string st = "";
            // Month, day, four-digit year, then 24-hour time with seconds; the invariant culture
            // keeps the separators and digits the same whatever the thread's culture is.
            st = dt.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            return st;
        }

        //方法用于检查数据库中是否已存在工作流名称
        public bool CheckDuplicate(string WorkflowName)
        {
            // Selects rows with exactly this name and lets CheckDuplicateValue judge the result;
            // the name is escaped so an apostrophe in it cannot end the literal.
            string query = "SELECT WORKFLOWNAME FROM WORKFLOW WHERE WORKFLOWNAME='" + SqlText(WorkflowName) + "'";
            return CheckDuplicateValue(Database.Connectionstring, query);
        }

        //方法用于检索用户列表信息
        public DataTable GetNoneUserList()
        {
            // Every user not marked deleted, whatever the access level.
            string query = "SELECT USERLOGINNAME FROM USERMASTER WHERE MARKDELETE=0";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于检索具有受控访问级别的用户列表信息
        public DataTable GetClassifiedUserList()
        {
            // The lists narrow as the level rises: classified takes access levels 1 to 3, secret
            // takes 1 and 2, top secret takes only 1, and all of them leave out users with
            // MARKDELETE set.
            string query = "SELECT USERLOGINNAME FROM USERMASTER WHERE ACCESSLEVEL IN (1,2,3) AND MARKDELETE=0";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于检索具有保密访问级别的用户列表信息
        public DataTable GetSecretUserList()
        {
            string query = "SELECT USERLOGINNAME FROM USERMASTER WHERE ACCESSLEVEL IN (1,2) AND MARKDELETE=0";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于检索具有绝密访问级别的用户列表信息
        public DataTable GetTopsecretUserList()
        {
            string query = "SELECT USERLOGINNAME FROM USERMASTER WHERE ACCESSLEVEL = 1 AND MARKDELETE=0";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于指派用户至特定的工作流任务下
        public bool Addusersofworkflow(string workflowname, long UserCode)
        {
            Workflow work = new Workflow();
            // No column list, so the table's columns must be workflow code then user code; an
            // unknown workflow name inserts code 0, because GetWorkflowcode returns 0 when nothing
            // matches.
            string query = "INSERT INTO WORKFLOW_USER VALUES(" + GetWorkflowcode(workflowname) + "," + UserCode + ")";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于取消复杂的指派关系
        public bool DeleteUsersofworkflow(string workflowname)
        {
            Workflow work = new Workflow();
            // Removes every user assignment of the workflow in one statement.
            string query = "DELETE FROM WORKFLOW_USER WHERE WORKFLOWCODE = " + GetWorkflowcode(workflowname);
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }
        public bool DeleteUserFromworkflow(string workflowname, string username)
        {
            Workflow work = new Workflow();
            // Removes only the pairing of this workflow with this one user's code.
            string query = "DELETE FROM WORKFLOW_USER WHERE WORKFLOWCODE = " + GetWorkflowcode(workflowname) + " AND USERCODE = " + users.GetUserCode(username);
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于获取作为工作流建立人的名字
        public string GetAuthorofWorkflow(string WorkflowName)
        {
            // The inner select finds the author's user code by workflow name, and the outer select
            // turns it into a login name.
            string query = "SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE = (SELECT AUTHOR FROM WORKFLOW WHERE WORKFLOWNAME = '" +
                           SqlText(WorkflowName) + "')";
            DataTable ds = GetWorkflowValues(Database.Connectionstring, query);
            // Precondition: the workflow must exist with a resolvable author, because Rows[0] on
            // an empty table throws.
            return ds.Rows[0][0].ToString();
        }
        public long StatusofWorkflow(string workflowName)
        {
            long Status = 0;
            string query = "SELECT STATUS FROM WORKFLOW WHERE WORKFLOWNAME='" + SqlText(workflowName) + "'";
            DataTable ds = GetWorkflowValues(Database.Connectionstring, query);
            // When no row matches, the result is 0, so a caller cannot tell a missing workflow
            // from a stored status of 0.
            if (ds.Rows.Count > 0)
            {
                Status = Convert.ToInt64(ds.Rows[0][0].ToString());
            }
            else
            {
                Status = 0;
            }
            return Status;
        }

        //方法用于检索特定工作流中包含的用户
        public DataTable GetWorkflowUserList(string workflowname)
        {
            // Reads WORKFLOWTASK, the users who hold tasks, unlike UserofWorkflow, which reads
            // WORKFLOW_USER; a user with several tasks appears once per task.
            string query = "SELECT USERMASTER.USERLOGINNAME FROM USERMASTER,WORKFLOWTASK WHERE USERMASTER.USERCODE = WORKFLOWTASK.USERCODE AND WORKFLOWTASK.WORKFLOWCODE=" + GetWorkflowcode(workflowname);
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于获取特定工作流的安全级别
        public string GetWorkflowSecurityLevel(string WorkflowName)
        {
            // The name goes in as parameter @p0, so it is not escaped here; Convert.ToString turns
            // the single scalar into text.
            string query = Convert.ToString(Sql.Value("SELECT SECURITYLEVEL FROM WORKFLOW WHERE WORKFLOWNAME = @p0", WorkflowName));
            return query;
        }

        //方法用于检索作为工作流用户的用户名
        public DataTable UserofWorkflow(string WorkflowName)
        {
            // A correlated subquery gives one login name per assignment row, in a column without a
            // name, so callers read it by index.
            string query = "SELECT (SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE=WORKFLOW_USER.USERCODE) FROM WORKFLOW_USER WHERE WORKFLOWCODE = " +
                           GetWorkflowcode(WorkflowName);
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于检查用户是否是一个特定的工作流建立者
        public bool isAuthorofWorkflow(string WorkflowName, string UserName)
        {
            // String == is an ordinal, case-sensitive comparison, so "Admin" does not match
            // "admin".
            bool flag = GetAuthorofWorkflow(WorkflowName) == UserName;
            return flag;
        }

        //方法用于检查特定的工作流是否延时
        public bool isworkflowLate(string WorkflowName)
        {
            // Status 3 is the value UpdateLateWorkflowStatus writes; a missing workflow gives 0
            // and therefore false.
            bool flag = StatusofWorkflow(WorkflowName) == 3;
            return flag;
        }

        //方法用于检查特定的用户是否处理
        public DataTable IsUserBypassed(string WorkflowName, string UserName, string Order)
        {
            Workflow work = new Workflow();
            // Workflow, user and order are compared as quoted text; a non-empty table means a
            // matching row exists in VW_BYPASS, and an empty table means none does.
            string query = "SELECT * FROM VW_BYPASS WHERE WORKFLOWNAME = '" + SqlText(WorkflowName) + "' AND USERLOGINNAME = '" + SqlText(UserName) + "' AND \"ORDER\" = '" + SqlText(Order) + "'";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于检查工作流是否处于编辑状态
        public bool isWorkflowUnderEdit(string WorkflowName)
        {
            // Only a stored 1, the value UnderEditValue writes for true, counts as under edit.
            bool flag = Convert.ToInt32(Sql.Value("SELECT UNDEREDIT FROM WORKFLOW WHERE WORKFLOWNAME = @p0", WorkflowName)) == 1;
            return flag;
        }

        //方法用于获取工作流下一个用户
        public string[] GetNextUsersofWorkflow(string WorkflowName)
        {
            // Tasks that start strictly after the database's current time.
            string[] next = TaskUsers(WorkflowName, "WORKFLOWTASK.STARTDATE > CAST('NOW' AS TIMESTAMP)");
            return next;
        }

        //方法用于获取工作流中前一个用户
        public string[] GetPreviousUsersofWorkflow(string WorkflowName)
        {
            // Tasks whose end lies strictly before the current time.
            string[] previous = TaskUsers(WorkflowName, "WORKFLOWTASK.ENDDATE < CAST('NOW' AS TIMESTAMP)");
            return previous;
        }

        //方法用于获取工作流中当前处于活动循环的用户
        public string[] GetActiveUsersofWorkflow(string WorkflowName)
        {
            // Tasks whose window holds the current time, inclusive at both ends.
            string[] active = TaskUsers(WorkflowName, "WORKFLOWTASK.STARTDATE <= CAST('NOW' AS TIMESTAMP) AND WORKFLOWTASK.ENDDATE >= CAST('NOW' AS TIMESTAMP)");
            return active;
        }

        // The login names of the workflow's task users whose task dates meet the condition, in task order.
        private string[] TaskUsers(string WorkflowName, string Condition)
        {
            // The workflow code is a parameter, but Condition is spliced into the SQL text, so
            // only the fixed conditions from the three callers above belong here; for tasks at
            // orders 1, 2 and 3 that have ended, are running and are yet to start, previous gives
            // the first user, active the second and next the third.
            DataTable dt = Sql.Select("SELECT USERMASTER.USERLOGINNAME FROM WORKFLOWTASK, USERMASTER WHERE WORKFLOWTASK.USERCODE = USERMASTER.USERCODE AND WORKFLOWTASK.WORKFLOWCODE = @p0 AND " + Condition + " ORDER BY WORKFLOWTASK.\"ORDER\"", GetWorkflowcode(WorkflowName));
            // The array is sized from the row count, so no matching task gives an empty array
            // rather than null.
            string[] names = new string[dt.Rows.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = dt.Rows[i][0].ToString();
            return names;
        }

        // Whether the task just before (Direction "<") or after (">") the user's own in the workflow's order is bypassed.
        private bool NeighbourBypassed(string WorkflowName, string UserName, string Direction)
        {
            // The code is looked up once and passed both as @p0 and as @p1, because each
            // placeholder takes its own argument.
            long code = GetWorkflowcode(WorkflowName);
            // The subquery takes the user's lowest order in the workflow; for orders 1, 2 and 3
            // with the user at 2, "<" sorts descending and FIRST 1 picks order 1, while ">" sorts
            // ascending and picks order 3.
            string query = "SELECT FIRST 1 BYPASSED FROM WORKFLOWTASK WHERE WORKFLOWCODE = @p0 AND \"ORDER\" " + Direction +
                           " (SELECT MIN(\"ORDER\") FROM WORKFLOWTASK WHERE WORKFLOWCODE = @p1 AND USERCODE = @p2) ORDER BY \"ORDER\" " + (Direction == "<" ? "DESC" : "ASC");
            // Only a BYPASSED value of exactly 1, as UpdateOnBypass writes it, counts as bypassed.
            return Convert.ToInt32(Sql.Value(query, code, code, users.GetUserCode(UserName))) == 1;
        }

        //方法用于检索特定工作流的所有内容
        public DataTable GetAllWorkflowList(string username, int status)
        {
            string query;
            // This method filters by dates against the current time, not by the STATUS column: 1
            // means not yet started, 2 means running now, 3 means already ended, and any other
            // value takes the final branch, which has no date filter.
            if (status == 1)
            {
                // Only the exact, case-sensitive login "ADMINISTRATOR" sees every workflow; any
                // other user sees workflows they authored or hold a task in.
                if (username == "ADMINISTRATOR")
                    query = "SELECT WORKFLOWCODE,AUTHOR,STARTDATE,ENDDATE,STATUS,SECURITYLEVEL,\"PASSWORD\" FROM WORKFLOW WHERE WORKFLOW.STARTDATE > CAST('NOW' AS TIMESTAMP)";
                else
                {
                    query = "SELECT WORKFLOWCODE,AUTHOR,STARTDATE,ENDDATE, STATUS,SECURITYLEVEL,\"PASSWORD\" FROM WORKFLOW WHERE (AUTHOR = " +
                        users.GetUserCode(username) +
                        "  OR WORKFLOWCODE IN (SELECT WORKFLOWTASK.WORKFLOWCODE FROM WORKFLOWTASK WHERE USERCODE = " + users.GetUserCode(username) + ")) AND " +
                        " WORKFLOW.STARTDATE >  CAST('NOW' AS TIMESTAMP)";
                }
                return GetWorkflowValues(Database.Connectionstring, query);
            }
            if (status == 2)
            {
                if (username == "ADMINISTRATOR")
                    query = "SELECT WORKFLOWCODE,AUTHOR,STARTDATE,ENDDATE,STATUS,SECURITYLEVEL,\"PASSWORD\" FROM WORKFLOW WHERE (STARTDATE <= CAST('NOW' AS TIMESTAMP) AND ENDDATE >= CAST('NOW' AS TIMESTAMP))";
                else
                {
                    query = "SELECT WORKFLOWCODE,AUTHOR,STARTDATE,ENDDATE, STATUS,SECURITYLEVEL,\"PASSWORD\" FROM WORKFLOW WHERE (AUTHOR = " +
                            users.GetUserCode(username) +
                            "  OR WORKFLOWCODE IN (SELECT WORKFLOWTASK.WORKFLOWCODE FROM WORKFLOWTASK WHERE USERCODE = " + users.GetUserCode(username) + ")) AND " +
                            " (WORKFLOW.STARTDATE <=  CAST('NOW' AS TIMESTAMP) AND WORKFLOW.ENDDATE >= CAST('NOW' AS TIMESTAMP))";
                }
                return GetWorkflowValues(Database.Connectionstring, query);
            }
            if (status == 3)
            {
                if (username == "ADMINISTRATOR")
                    query = "SELECT WORKFLOWCODE,AUTHOR,STARTDATE,ENDDATE,STATUS,SECURITYLEVEL,\"PASSWORD\" FROM WORKFLOW WHERE WORKFLOW.ENDDATE < CAST('NOW' AS TIMESTAMP)";
                else
                {
                    query = "SELECT WORKFLOWCODE,AUTHOR,STARTDATE,ENDDATE,STATUS,SECURITYLEVEL,\"PASSWORD\" FROM WORKFLOW WHERE (AUTHOR = " +
                            users.GetUserCode(username) +
                            "  OR WORKFLOWCODE IN (SELECT WORKFLOWTASK.WORKFLOWCODE FROM WORKFLOWTASK WHERE USERCODE = " + users.GetUserCode(username) + ")) AND " +
                            " WORKFLOW.ENDDATE < CAST('NOW' AS TIMESTAMP)";
                }
                return GetWorkflowValues(Database.Connectionstring, query);
            }
            else
            {
                // No date filter here: the administrator gets every workflow, and others get those
                // they authored or hold a task in.
                if (username == "ADMINISTRATOR")
                    query = "SELECT WORKFLOWCODE,AUTHOR,STARTDATE,ENDDATE,STATUS,SECURITYLEVEL,\"PASSWORD\" FROM WORKFLOW";
                else
                    query = "SELECT W.WORKFLOWCODE, W.AUTHOR, W.STARTDATE, W.ENDDATE, W.STATUS, W.SECURITYLEVEL, W.\"PASSWORD\" FROM WORKFLOW W WHERE W.AUTHOR = " +
                        users.GetUserCode(username) + " OR W.WORKFLOWCODE IN (SELECT WORKFLOWCODE FROM WORKFLOWTASK WHERE USERCODE = " +
                        users.GetUserCode(username) + ")";
                return GetWorkflowValues(Database.Connectionstring, query);
            }
        }

        //方法用于检索所有不活动的工作流
        public DataTable GetInActiveWorkflowList(string username)
        {
            string query;
            // Filters on STATUS 1; a non-administrator is joined to their own tasks, so a workflow
            // appears once per task they hold, and workflows they only authored are not listed.
            if (username == "ADMINISTRATOR")
                query = "SELECT W.WORKFLOWCODE, W.AUTHOR, W.TOTALDAYS, W.TOTALHOURS, W.STARTDATE, W.ENDDATE, W.STATUS, W.SECURITYLEVEL, W.\"PASSWORD\" FROM WORKFLOW W WHERE W.STATUS = 1";
            else
                query = "SELECT W.WORKFLOWCODE, W.AUTHOR, W.TOTALDAYS, W.TOTALHOURS, W.STARTDATE, W.ENDDATE, W.STATUS, W.SECURITYLEVEL, W.\"PASSWORD\" FROM WORKFLOW W, WORKFLOWTASK WT WHERE W.WORKFLOWCODE = WT.WORKFLOWCODE AND WT.USERCODE = " + users.GetUserCode(username) + " AND W.STATUS = 1";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于检索所有活动的工作流
        public DataTable GetActiveWorkflowList(string username)
        {
            string query;
            if (username == "ADMINISTRATOR")
                query = "SELECT W.WORKFLOWCODE, W.AUTHOR, W.TOTALDAYS, W.TOTALHOURS, W.STARTDATE, W.ENDDATE, W.STATUS, W.SECURITYLEVEL, W.\"PASSWORD\" FROM WORKFLOW W WHERE W.STATUS = 2";
            else
                query = "SELECT DISTINCT W.WORKFLOWCODE, W.AUTHOR, W.TOTALDAYS, W.TOTALHOURS, W.STARTDATE, W.ENDDATE, W.STATUS, W.SECURITYLEVEL, W.\"PASSWORD\" FROM WORKFLOW W, WORKFLOWTASK WT WHERE (W.WORKFLOWCODE = WT.WORKFLOWCODE AND (W.AUTHOR = " + users.GetUserCode(username) + " OR WT.USERCODE = " + users.GetUserCode(username) + ") OR (W.AUTHOR = " + users.GetUserCode(username) + ")) AND W.STATUS = 2";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于检索已延时的工作流
        public DataTable GetLateWorkflowList(string username)
        {
            string query;
            if (username == "ADMINISTRATOR")
                query = "SELECT W.WORKFLOWCODE, W.AUTHOR, W.TOTALDAYS, W.TOTALHOURS, W.STARTDATE, W.ENDDATE, W.STATUS, W.SECURITYLEVEL, W.\"PASSWORD\" FROM WORKFLOW W WHERE W.STATUS = 3";
            else
                query = "SELECT W.WORKFLOWCODE, W.AUTHOR, W.TOTALDAYS, W.TOTALHOURS, W.STARTDATE, W.ENDDATE, W.STATUS, W.SECURITYLEVEL, W.\"PASSWORD\" FROM WORKFLOW W , WORKFLOWTASK WT WHERE W.WORKFLOWCODE = WT.WORKFLOWCODE AND WT.USERCODE = " + users.GetUserCode(username) + " AND W.STATUS = 3";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于获取工作流延时的次数
        public int GetWorkflowLateByTime(string WorkflowName)
        {
            // DATEDIFF gives the whole hours from ENDDATE to now, MAXVALUE with 0 clamps a future
            // end date to 0, and COALESCE turns a null into 0; an end five hours past gives 5, and
            // an end tomorrow gives 0.
            int i = Convert.ToInt32(Sql.Value("SELECT COALESCE(MAXVALUE(DATEDIFF(HOUR, ENDDATE, CAST('NOW' AS TIMESTAMP)), 0), 0) FROM WORKFLOW WHERE WORKFLOWNAME = @p0", WorkflowName));
            return i;
        }

        //方法用于检查工作流中前一个用户是否处理
        public bool IsPreviousUserbypassed(string WorkflowName, string UserName)
        {
            // "<" looks at the nearest task before the user's first order.
            bool flag = NeighbourBypassed(WorkflowName, UserName, "<");
            return flag;
        }

        //方法用于检查工作流中下一个用户是否处理
        public bool IsNextUserbypassed(string WorkflowName, string UserName)
        {
            // ">" looks at the nearest task after the user's first order.
            bool flag = NeighbourBypassed(WorkflowName, UserName, ">");
            return flag;
        }

        //方法用于获取工作流的开始时间
        public DateTime GetStartDateofWorkflow(string WorkflowName)
        {
            string query = "SELECT STARTDATE FROM WORKFLOW WHERE WORKFLOWNAME='" + SqlText(WorkflowName) + "'";
            DateTime dt;
            DataTable ds = GetWorkflowValues(Database.Connectionstring, query);
            if (ds.Rows.Count > 0)
            {
                // The stored value goes through text and back with Convert.ToDateTime, which
                // parses in the current culture.
                dt = Convert.ToDateTime(ds.Rows[0][0].ToString());
            }
            else
                dt = Convert.ToDateTime("");
            return dt;
        }

        //方法用于获取工作流的终止时间
        public DateTime GetEndDateofWorkflow(string WorkflowName)
        {
            DateTime dt = new DateTime();
            string query = "SELECT ENDDATE FROM WORKFLOW WHERE WORKFLOWNAME='" + SqlText(WorkflowName) + "'";
            DataTable ds = GetWorkflowValues(Database.Connectionstring, query);
            if (ds.Rows.Count > 0)
            {
                // Parsed the same way as the start date, through text in the current culture.
                dt = Convert.ToDateTime(ds.Rows[0][0].ToString());
            }
            else
                dt = Convert.ToDateTime("");
            return dt;
        }

        //方法用于检索工作流的密码
        public DataTable GetWorkflowPassword(string WorkflowName)
        {
            string query = "SELECT \"PASSWORD\" FROM WORKFLOW WHERE WORKFLOWNAME='" + SqlText(WorkflowName) + "'";
            return GetWorkflowValues(Database.Connectionstring, query);
        }
        public DataTable GetWorkflowName(string WorkflowName)
        {
            // Goes from name to code and back to name, so a row comes back only when
            // GetWorkflowcode finds the name.
            string query = "SELECT WORKFLOWNAME FROM WORKFLOW WHERE WORKFLOWCODE=" + GetWorkflowcode(WorkflowName);
            return GetWorkflowValues(Database.Connectionstring, query);
        }
        public DataTable GetWorkflowNamefromCode(Int64 workflowcode)
        {
            string query = "SELECT WORKFLOWNAME FROM WORKFLOW WHERE WORKFLOWCODE=" + workflowcode;
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于将工作流从数据库中删除
        public bool DeleteWorkflow(string WorkflowName)
        {
            // Touches only the WORKFLOW table; tasks and user assignments have their own deletes
            // in Deletealltasks and DeleteUsersofworkflow.
            string query = "DELETE FROM WORKFLOW WHERE WORKFLOWCODE=" + GetWorkflowcode(WorkflowName);
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于将相当于工作流存储及跟踪状态的工作流标记为Complete
        public void MarkWorkflowasComplete(string WorkflowName)
        {
            // Sets STATUS 1 on every task of the workflow; the workflow's own STATUS column is
            // left alone.
            Sql.Execute("UPDATE WORKFLOWTASK SET STATUS = 1 WHERE WORKFLOWCODE = @p0", GetWorkflowcode(WorkflowName));
        }

        //方法用于检索用户电子邮件通知
        public bool IsUserEmailNotified(string UserName)
        {
            // Counts flagged tasks across all workflows, so one notified task in any workflow
            // gives true.
            bool flag = Convert.ToInt32(Sql.Value("SELECT COUNT(*) FROM WORKFLOWTASK WHERE USERCODE = @p0 AND EMAILNOTIFIED = 1", users.GetUserCode(UserName))) > 0;
            return flag;
        }

        //方法用于检查电子邮件是否已经发送至用户，通知其工作流
        public bool IsEmailNotificatonSent(string WorkflowName, string UserName)
        {
            // The same count limited to one workflow; true once UpdateEmailnotifiedUsers has
            // flagged any of this user's tasks there.
            bool flag = Convert.ToInt32(Sql.Value("SELECT COUNT(*) FROM WORKFLOWTASK WHERE WORKFLOWCODE = @p0 AND USERCODE = @p1 AND EMAILNOTIFIED = 1", GetWorkflowcode(WorkflowName), users.GetUserCode(UserName))) > 0;
            return flag;
        }

        //方法用于获取特定工作流的标识
        public long GetWorkflowcode(string workflowname)
        {
            string query = "SELECT WORKFLOWCODE FROM WORKFLOW WHERE WORKFLOWNAME='" + SqlText(workflowname) + "'";
            Int64 code = 0;
            DataTable ds = GetWorkflowValues(Database.Connectionstring, query);
            // A missing name gives 0, and most callers embed that 0 in their queries without
            // checking it.
            if (ds.Rows.Count > 0)
            {
                code = Convert.ToInt64(ds.Rows[0][0].ToString());
            }
            else
                code = 0;
            return code;
        }

        //方法用于检索工作流核心细节
        public DataTable GetWorkflowdetails()
        {
            // Reads the summary columns from the VW_WORKFLOW view, with USERNAME in place of the
            // author code.
            string query = "SELECT WORKFLOWNAME,USERNAME,TOTALDAYS,TOTALHOURS,STARTDATE,ENDDATE,STATUS,SECURITYLEVEL,\"PASSWORD\" FROM VW_WORKFLOW";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于从工作流名称中获取工作流细节
        public DataTable GetDetailsFromWorkflowName(string workflowname)
        {
            string query = "SELECT WORKFLOWNAME,AUTHOR,STARTDATE,ENDDATE,SECURITYLEVEL,WEEKEND,\"PASSWORD\",DOCUMENT,STATUS FROM WORKFLOW WHERE WORKFLOWNAME='" + SqlText(workflowname) + "'";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于更新工作流状态为1
        public bool UpdateInactiveWorkflowStatus(string Workflowname)
        {
            string query = "UPDATE WORKFLOW SET STATUS = 1 WHERE WORKFLOWNAME = '" + SqlText(Workflowname) + "'";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于更新工作流状态为2
        public bool UpdateActiveWorkflowStatus(string Workflowname)
        {
            DateTime dtcurrent = genutility.GetServerDateTime(genutility.ServerName());
            // Status 2 is the value GetActiveWorkflowList filters on.
            string query = "UPDATE WORKFLOW SET STATUS = 2 WHERE WORKFLOWNAME = '" + SqlText(Workflowname) + "'";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于更新工作流状态为3
        public bool UpdateLateWorkflowStatus(string Workflowname)
        {
            string query = "UPDATE WORKFLOW SET STATUS = 3 WHERE WORKFLOWNAME = '" + SqlText(Workflowname) + "'";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于更新工作流的特定细节
        public bool UpdateWorkflowdetails(string Workflowname, string weekend,
                                          DateTime startdate, DateTime enddate, string password, int status)
        {
            // Uses the same invariant month-first format as datestring and finds the row by code,
            // so an unknown name targets code 0.
            string query = "UPDATE WORKFLOW SET STARTDATE = '" + startdate.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) +
                           "',ENDDATE = '" + enddate.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) +
                           "',WEEKEND = '" + SqlText(weekend) + "',\"PASSWORD\" = '" + SqlText(password) + "',STATUS = " + status +
                           " WHERE WORKFLOWCODE=" + GetWorkflowcode(Workflowname);
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于将文件内容存储至数据库中
        public bool StoreFileContent(string Workflowname, string FileType, string Author, string Filepath,
                                     string Last_ModificationDate)
        {
            Scanning scan = new Scanning();
            FileOperation file = new FileOperation();
            // The order is: the workflow's file code, the bytes read from the path, the saved
            // content, then a FileMaster row with the author's code and a current timestamp
            // string; only the last call's result is returned.
            Int64 filecode = file.GetWorkflowFileCode(Workflowname);
            byte[] content = file.GetfileBinary(Filepath);
            file.SaveUpdateFileContent(Filepath, filecode, true);

            return scan.AddFilesInFileMaster(filecode, FileType, users.GetUserCode(Author), content,
                                        genutility.GetDateTimeAsString());
        }

        //方法用于将任务从工作流中添加至特定的工作流列表中
        public bool AddWorkflowtask(string workflowname, string username, string order, DateTime startdate, DateTime enddate,
                                    int emailnotified, int status, int bypassed, string instruction)
        {

            Workflow workflow = new Workflow();
            // Every value, numeric codes included, is written as a quoted literal and converted by
            // the database; the order is stored as text.
            string query = "INSERT INTO WORKFLOWTASK(WORKFLOWCODE,USERCODE,\"ORDER\",STARTDATE,ENDDATE,EMAILNOTIFIED,STATUS,BYPASSED,INSTRUCTIONS) VALUES" +
                           "('" + workflow.GetWorkflowcode(workflowname) + "','" + users.GetUserCode(username) +
                           "','" + SqlText(order) + "','" + datestring(startdate) + "','" + datestring(enddate) +
                           "'," + emailnotified + "," + status + "," + bypassed + ",'" + SqlText(instruction) + "' )";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于更新工作流列表中的任务
        public bool UpdateWorkflowtask(string workflowname, string username, string order, DateTime startdate, DateTime enddate,
                           int emailnotified, int status, int bypassed, string instruction)
        {

            Workflow workflow = new Workflow();
            // The WHERE clause repeats the new order value, so the task is found by workflow and
            // order, and its user, dates, flags and instructions are replaced; this statement
            // cannot change a task's order.
            string query = "UPDATE WORKFLOWTASK SET USERCODE = '" + users.GetUserCode(username) +
                           "',\"ORDER\" = '" + SqlText(order) + "',STARTDATE = '" + datestring(startdate) +
                           "',ENDDATE ='" + datestring(enddate) + "',EMAILNOTIFIED = " + emailnotified +
                           ",STATUS = " + status + ",BYPASSED=" + bypassed + ", INSTRUCTIONS = '" + SqlText(instruction) + "' WHERE WORKFLOWCODE = '" +
                           workflow.GetWorkflowcode(workflowname) + "' AND \"ORDER\" = '" + SqlText(order) + "'";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于检查工作流中重复的任务
        public bool checkDuplicateuserorder(string workflowname, string User, string Order)
        {
            // A duplicate here means the same user already holds this exact order in the workflow;
            // the same user at another order does not count.
            string query = "SELECT WORKFLOWCODE, USERCODE, \"ORDER\" FROM WORKFLOWTASK WHERE WORKFLOWCODE = " + GetWorkflowcode(workflowname) +
                           " AND USERCODE=" + users.GetUserCode(User) + " AND \"ORDER\"='" + SqlText(Order) + "'";
            return CheckDuplicateValue(Database.Connectionstring, query);
        }

        //方法从数据库查询中检索用户的数据
        public DataTable IsUserofTask(string workflowname, string username)
        {
            // An empty result means the user holds no task in the workflow.
            string query = "SELECT WORKFLOWCODE, USERCODE FROM WORKFLOWTASK WHERE WORKFLOWCODE = " + GetWorkflowcode(workflowname) +
                           " AND USERCODE=" + users.GetUserCode(username);
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于从工作流列表中删除任务
        public bool DeleteUserfromTask(string workflowname, string username)
        {
            // Removes every task the user holds in the workflow, whatever its order; Deletetask
            // removes a single order.
            string query = "DELETE FROM WORKFLOWTASK WHERE WORKFLOWCODE = " + GetWorkflowcode(workflowname) +
                           " AND USERCODE=" + users.GetUserCode(username);
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于获取电子邮件已通知的用户
        public DataTable GetEmailnotificationUsers(string workflowname)
        {
            // DISTINCT gives one row per login even when the view holds several notification rows
            // for a user.
            string query = "SELECT DISTINCT(USERLOGINNAME) FROM VW_EMAILNOTIFICATIONUSERS WHERE WORKFLOWNAME ='" + SqlText(workflowname) +
                           "'";

            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于通过电子邮件使用户意识到特定的工作流
        public bool WorkflowEmailnotification(string workflowname, string username, string message, string whentosend,
                                              string howoften, int afterhours, int sent)
        {
            Workflow workflow = new Workflow();
            // No column list, so the table's columns must run: workflow code, recipient code,
            // message, when to send, how often, hours after, sent flag.
            string query = "INSERT INTO WORKFLOW_EMAILNOTIFICATION VALUES('" + workflow.GetWorkflowcode(workflowname) +
                           "','" + users.GetUserCode(username) + "','" + SqlText(message) + "','" + SqlText(whentosend) + "','" + SqlText(howoften) +
                           "'," + afterhours + "," + sent + ")";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于检索已通过电子邮件通知的用户
        public DataTable GetEmailnotifiedUsers(string workflowname)
        {
            Workflow workflow = new Workflow();
            // The middle select on WORKFLOWTASK has no workflow filter, so a user qualifies by
            // holding a task in any workflow and by appearing in the "TO" column of this
            // workflow's notification rows.
            string query = "SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE IN (SELECT USERCODE FROM WORKFLOWTASK WHERE USERCODE IN (SELECT \"TO\" FROM WORKFLOW_EMAILNOTIFICATION WHERE WORKFLOWCODE='" +
                           workflow.GetWorkflowcode(workflowname) + "'))";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于通过电子邮件标识用户，通知或给予某一工作流
        public bool UpdateEmailnotifiedUsers(string workflowname, string username)
        {
            Workflow workflow = new Workflow();
            // Sets the flag that IsUserEmailNotified and IsEmailNotificatonSent count, for every
            // task of this user in the workflow.
            string query = "UPDATE WORKFLOWTASK SET EMAILNOTIFIED = 1 WHERE WORKFLOWCODE = '" + workflow.GetWorkflowcode(workflowname) +
                           "' AND USERCODE = '" + users.GetUserCode(username) + "'";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }
        public bool UpdateOnBypass(string workflowname, string username, string order)
        {
            Workflow workflow = new Workflow();
            // BYPASSED 1 is the value NeighbourBypassed and VW_BYPASS checks look for;
            // UpdateOnReassign writes 0 back for the same task.
            string query = "UPDATE WORKFLOWTASK SET BYPASSED = 1 WHERE WORKFLOWCODE = '" + workflow.GetWorkflowcode(workflowname) +
                           "' AND USERCODE = '" + users.GetUserCode(username) + "' AND \"ORDER\" = '" + SqlText(order) + "'";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }
        public bool UpdateOnReassign(string workflowname, string username, string order)
        {
            Workflow workflow = new Workflow();
            string query = "UPDATE WORKFLOWTASK SET BYPASSED = 0 WHERE WORKFLOWCODE = '" + workflow.GetWorkflowcode(workflowname) +
                           "' AND USERCODE = '" + users.GetUserCode(username) + "' AND \"ORDER\" = '" + SqlText(order) + "'";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于删除任务列表
        public bool Deletetask(string workflowname, string username, string order)
        {
            Workflow workflow = new Workflow();
            // Workflow, user and order together pick out a single task.
            string query = "DELETE FROM WORKFLOWTASK WHERE WORKFLOWCODE = '" + workflow.GetWorkflowcode(workflowname) +
                           "' AND USERCODE = '" + users.GetUserCode(username) + "' AND \"ORDER\" = '" + SqlText(order) + "'";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于将任务与工作流分隔
        public bool Deletealltasks(string workflowname)
        {
            Workflow workflow = new Workflow();
            // Clears every task of the workflow at once, whoever holds it.
            string query = "DELETE FROM WORKFLOWTASK WHERE WORKFLOWCODE = " + workflow.GetWorkflowcode(workflowname);
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于检索已添加到工作流中的任务值
        public DataTable GetWorkflowtaskValues(string workflowname)
        {
            Workflow workflow = new Workflow();
            // In a verbatim string, "" stands for one double quote, so the column is
            // WORKFLOWTASK."ORDER"; the first column is the task user's login name, from a
            // subquery.
            string query = @"SELECT (SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE=WORKFLOWTASK.USERCODE),WORKFLOWTASK.""ORDER"",WORKFLOWTASK.STARTDATE,WORKFLOWTASK.ENDDATE,WORKFLOWTASK.EMAILNOTIFIED,WORKFLOWTASK.BYPASSED,WORKFLOWTASK.INSTRUCTIONS FROM WORKFLOWTASK,WORKFLOW WHERE WORKFLOW.WORKFLOWCODE=WORKFLOWTASK.WORKFLOWCODE AND WORKFLOW.WORKFLOWNAME='" +
                           SqlText(workflowname) +
                           "'";

            return GetWorkflowValues(Database.Connectionstring, query);
        }
        public DataTable GetWorkflowtaskInfo(string workflowname)
        {
            Workflow workflow = new Workflow();
            // Returns every WORKFLOWTASK column for the workflow, unsorted.
            string query = "SELECT * FROM WORKFLOWTASK WHERE WORKFLOWCODE = '" + workflow.GetWorkflowcode(workflowname) + "'";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于为工作流任务进行排序
        public DataTable GetSummarytaskValues(string workflowname, string username)
        {
            Workflow workflow = new Workflow();
            // Rows are limited to tasks whose NAME in the view equals the given user and are
            // sorted by order.
            string query = "SELECT USERID,NAME,\"ORDER\",INSTRUCTIONS,DAYS,HOURS,EMAILNOTIFIED,STATUS,BYPASSED FROM VW_WORKFLOWTASKVALUES WHERE WORKFLOWNAME = '" +
                           SqlText(workflowname) + "' AND NAME = '" + SqlText(username) + "' ORDER BY \"ORDER\"";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于预览工作流细节
        public DataTable PreviewWorkflow(string workflowname)
        {
            // Reads the stored previous, active and next user columns of the WORKFLOW row, not the
            // date-based lists that TaskUsers computes.
            string query = "SELECT W.WORKFLOWNAME, W.AUTHOR, W.STATUS, W.PREVIOUSUSER, W.ACTIVEUSER, W.NEXTUSER , W.TOTALDAYS, W.TOTALHOURS, W.SECURITYLEVEL, W.DOCUMENT FROM WORKFLOW W WHERE W.WORKFLOWNAME = '" +
                           SqlText(workflowname) + "'";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于检索我的工作列表
        public DataTable GetMyWorkflowListasUser(string LoginUserName)
        {
            // One row per task the user holds, with the author's login name found through a
            // subquery.
            string query = "SELECT WORKFLOW.WORKFLOWNAME,(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE =WORKFLOW.AUTHOR),workflow.SECURITYLEVEL,WORKFLOW.STATUS,WORKFLOWTASK.INSTRUCTIONS,WORKFLOWTASK.DAYS,WORKFLOWTASK.HOURS,WORKFLOWTASK.STARTDATE,WORKFLOWTASK.ENDDATE From WORKFLOW,WORKFLOWTASK where WORKFLOW.WORKFLOWCODE= WORKFLOWTASK.WORKFLOWCODE AND WORKFLOWTASK.USERCODE =" +
                           users.GetUserCode(LoginUserName);

            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于检索用户在工作流程中的顺序
        public DataTable GetUserSequenceinWorkflow(string workflowname)
        {
            // Returns the SEQUENCE values that SetActiveNextPreviousUser writes, one row per task,
            // unsorted.
            string query = "SELECT WT.USERCODE, WT.\"SEQUENCE\" AS \"SEQUENCE\" FROM WORKFLOW W, WORKFLOWTASK WT WHERE W.WORKFLOWCODE = WT.WORKFLOWCODE AND W.WORKFLOWNAME ='" +
                           SqlText(workflowname) + "'";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于检出工作流程的详情
        public DataTable Getvalueforcheckingactiveuser(string workflowname)
        {
            // Gives each task's user, order and dates, unsorted, so callers can compare the dates
            // with the current time themselves.
            string query = "SELECT WT.USERCODE, WT.\"ORDER\" AS \"ORDER\",WT.STARTDATE,WT.ENDDATE FROM WORKFLOW W, WORKFLOWTASK WT WHERE W.WORKFLOWCODE = WT.WORKFLOWCODE AND W.WORKFLOWNAME ='" +
                           SqlText(workflowname) + "'";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于设置其他循环活动内工作流
        public bool SetActiveNextPreviousUser(int workflowcode, int usercode, int sequence)
        {
            // Numbers are written as quoted literals; every task of this user in the workflow gets
            // the same sequence.
            string query = "UPDATE WORKFLOWTASK SET SEQUENCE = '" + sequence + "' WHERE WORKFLOWCODE = '" + workflowcode + "' AND USERCODE = '" + usercode + "'";
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于检索历史工作流程的开始和结束时间
        public DataTable GetStartdateenddateforPreviewWorkflow(string workflowname, int Usercode)
        {
            // The user code is compared as a quoted literal, so one row comes back per task this
            // user holds in the named workflow.
            string query = "SELECT WT.USERCODE,WT.STARTDATE,WT.ENDDATE FROM WORKFLOW W, WORKFLOWTASK WT WHERE W.WORKFLOWCODE = WT.WORKFLOWCODE AND W.WORKFLOWNAME ='" +
                           SqlText(workflowname) + "' AND WT.USERCODE = '" + Usercode + "'";
            return GetWorkflowValues(Database.Connectionstring, query);
        }

        //方法用于为工作流程建立新的开始和结束时间
        public bool SetNewDateTimeForActivateWorkflow(string startdate, string enddate, string workflowname, int status)
        {
            // The date strings go in as given, with only their quotes escaped, so the caller must
            // supply text the database can read as a timestamp, such as datestring's format.
            string query = "UPDATE WORKFLOW SET STARTDATE = '" + SqlText(startdate) + "', ENDDATE = '" + SqlText(enddate) + "', STATUS =" + status +
                           " WHERE WORKFLOWNAME = '" + SqlText(workflowname) + "'";

            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }
        public bool SetNewDateTimeForActivateWorkflowtask(DateTime startdate, DateTime enddate, int workflowcode,
                                                          string username)
        {
            // Applies the new window to every task this user holds in the workflow, not to a
            // single order.
            string query = "UPDATE WORKFLOWTASK SET STARTDATE = '" + datestring(startdate) + "', ENDDATE = '" + datestring(enddate) +
                           "' WHERE WORKFLOWCODE = " + workflowcode + " AND USERCODE = " + users.GetUserCode(username);
            return AddUpdateDeleteWorkflow(Database.Connectionstring, query);
        }

        //方法用于转义SQL字符串中的单引号
        private static string SqlText(string value)
        {
            // Doubles each apostrophe so a value stays inside its quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; null stays null, and concatenation then writes it as an empty
            // literal ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
