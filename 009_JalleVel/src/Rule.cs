using System;
using IxmeRia;
using System.Windows.Forms;
using System.Data;

namespace JalleVel
{
    /// <summary>
    /// This class defines methods related to rule including creating rule/editing rule/deleting rule
    /// </summary>
    public class Rule : IxmeRia.Rule
    {
        private string Connectionstring = "";

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="Connectionstring">database connection string</param>
        public Rule(string Connectionstring)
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
        /// method to create the rule in the library
        /// </summary>
        /// <param name="RuleName">rule name</param>
        /// <param name="RowCount">number of fields for rule</param>
        /// <param name="UserName">current user</param>
        /// <param name="FieldName">array containing field name for respective field</param>
        /// <param name="Mandatory">array containing mandatory property for respective field</param>
        /// <param name="WordlistValue">array containing wordlist value for respective field</param>
        /// <returns>true if rule created else false</returns>
        public bool CreateRule(String RuleName, int RowCount, String UserName, System.Collections.ArrayList FieldName,
                                System.Collections.ArrayList Mandatory, System.Collections.ArrayList WordlistValue)
        {
            bool Status1 = false;
            bool Status2 = true;
            bool Status = false;
            Users U = new Users(Connectionstring);

            GeneralUtility G = new GeneralUtility();

            string Query;

            Query = "insert into RULEMASTER(RULENAME,CREATEDBY,LASTMODIFICATIONDATE)values('" + SqlText(RuleName) + "', " + U.GetUserCode(UserName) + ",'" +
                    G.GetDateTimeAsString() + "')";
            IxmeRia.Rule R = new IxmeRia.Rule();
            Status1 = R.AddRemoveUpdateRule(Database.Connectionstring, Query);
            if (Status1)
            {
                long RuleCode = GetRuleCode(RuleName);

                for (int i = 0; i < RowCount; i++)
                {
                    Query = "insert into RULEFIELD(RULECODE,FIELDNAME,WORDLISTVALUE,MANDATORY)values(" + RuleCode + ",'" +
                        SqlText(FieldName[i].ToString()) + "','" + SqlText(WordlistValue[i].ToString()) + "'," + Convert.ToInt32(Mandatory[i].ToString()) + ")";
                    Status2 = R.AddRemoveUpdateRule(Database.Connectionstring, Query) && Status2;
                }
                Status = Status2;
            }
            else
                Status = false;

            return Status;
        }

        /// <summary>
        /// method to fetch all the available rules in the library
        /// </summary>
        /// <returns>data table containing rule names along with last modification date</returns>
        public DataTable GetAvailableRules()
        {
            string Query = "SELECT RULENAME,LASTMODIFICATIONDATE FROM RULEMASTER";
            IxmeRia.Rule R = new IxmeRia.Rule();
            return R.GetRuledata(Database.Connectionstring, Query);
        }

        /// <summary>
        /// method loads rule data based on rule code
        /// </summary>
        /// <param name="RuleCode">rule code</param>
        /// <returns>data table containing details of the rule</returns>
        public DataTable LoadRuleData(long RuleCode)
        {
            string Query = "SELECT RULEFIELD.RULECODE,RULEFIELD.FIELDNAME,RULEFIELD.WORDLISTVALUE,RULEFIELD.MANDATORY FROM RULEFIELD WHERE RULEFIELD.RULECODE=" + RuleCode;
            DataTable dtRuleData = new DataTable();
            IxmeRia.Rule R = new IxmeRia.Rule();
            dtRuleData = R.GetRuledata(Database.Connectionstring, Query);
            return dtRuleData;
        }

        /// <summary>
        /// method deletes rule from the library
        /// </summary>
        /// <param name="RuleName">rule name</param>
        /// <returns>true if rule deleted else false</returns>
        public bool DeleteRule(string RuleName)
        {
            string Query = " DELETE FROM RULEMASTER WHERE RULENAME = '" + SqlText(RuleName) + "' ";
            IxmeRia.Rule R = new IxmeRia.Rule();
            return R.AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        /// <summary>
        /// method deletes rule fields from the library for a specified rule
        /// </summary>
        /// <param name="RuleCode">rule code</param>
        /// <returns>true if rule deleted else false</returns>
        public bool DeleteRuleField(long RuleCode)
        {
            string Query = "DELETE FROM RULEFIELD WHERE RULECODE = " + RuleCode;

            IxmeRia.Rule R = new IxmeRia.Rule();
            return R.AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        /// <summary>
        /// method deletes rule fields from the library for a specified rule
        /// </summary>
        /// <param name="RuleCode">rule code</param>
        /// <param name="FieldName">field name</param>
        /// <returns>true if rule deleted else false</returns>
        public bool DeleteRuleField(long RuleCode, string FieldName)
        {
            string Query = "DELETE FROM RULEFIELD WHERE RULECODE = " + RuleCode + " AND FIELDNAME = '" + SqlText(FieldName) + "'";
            IxmeRia.Rule R = new IxmeRia.Rule();
            return R.AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        /// <summary>
        /// method to get rule code based on rule name
        /// </summary>
        /// <param name="RuleName">rule name</param>
        /// <returns>rule code</returns>
        public long GetRuleCode(string RuleName)
        {
            long RuleCode = 0;

            string Query = "SELECT RULECODE FROM RULEMASTER WHERE RULENAME='" + SqlText(RuleName) + "'";
            DataTable dtRuleCode = new DataTable();
            IxmeRia.Rule R = new IxmeRia.Rule();
            dtRuleCode = R.GetRuledata(Database.Connectionstring, Query);
            if (dtRuleCode.Rows.Count > 0)
                RuleCode = Convert.ToInt64(dtRuleCode.Rows[0][0].ToString());
            else
                RuleCode = 0;

            return RuleCode;
        }

        /// <summary>
        /// method to get name of all the wordlist available
        /// </summary>
        public DataTable GetWordlistName()
        {
            string Query = "SELECT DISTINCT WORDLISTNAME FROM WORDLISTMASTER";
            DataTable dtWorlistName = new DataTable();
            IxmeRia.Rule R = new IxmeRia.Rule();
            dtWorlistName = R.GetWordlistName(Database.Connectionstring, Query);
            return dtWorlistName;
        }

        public bool DulicateRname(string NewRuleName)
        {
            bool IsExist = false;
            string Query = " select count(*) from RULEMASTER where RULENAME = '" + SqlText(NewRuleName) + "' ";
            IxmeRia.Rule R = new IxmeRia.Rule();
            DataTable dtext = R.GetRuledata(Database.Connectionstring, Query);
            if (Convert.ToInt32(dtext.Rows[0][0].ToString()) > 0)
            {
                IsExist = true;
            }
            else
            {
                IsExist = false;
            }
            return IsExist;
        }

        /// <summary>
        /// method to rename the rule
        /// </summary>
        /// <param name="RuleCode">rule code</param>
        /// <param name="NewRuleName">new rule name</param>
        /// <returns>true if rule name changed else false</returns>
        public bool RenameRule(long RuleCode, string NewRuleName)
        {
            string Query = "";
            Query = "UPDATE RULEMASTER SET RULENAME = '" + SqlText(NewRuleName) + "' WHERE RULECODE = " + RuleCode;
            IxmeRia.Rule R = new IxmeRia.Rule();
            return R.AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        /// <summary>
        /// retrieves the rule field and wordlist value for a specified rule
        /// </summary>
        /// <param name="RuleCode">rule code</param>
        public DataTable GetRData(long RuleCode)
        {
            string Query = "SELECT FIELDNAME,MANDATORY,WORDLISTVALUE FROM RULEFIELD WHERE RULECODE =" + RuleCode;
            DataTable dtRuleData = new DataTable();
            IxmeRia.Rule R = new IxmeRia.Rule();
            dtRuleData = R.GetRList(Database.Connectionstring, Query);
            return dtRuleData;
        }

        /// <summary>
        /// method to edit the rule
        /// </summary>
        /// <param name="RuleCode">rule code</param>
        /// <param name="RowCount">number of fields</param>
        /// <param name="FieldName">array containing field name for respective fields</param>
        /// <param name="Mandatory">array containing mandatory properties for respective fields</param>
        /// <param name="WordlistValue">array containing wordlist values for respective fields</param>
        public void EditRule(long RuleCode, int RowCount, System.Collections.ArrayList FieldName,
                                System.Collections.ArrayList Mandatory, System.Collections.ArrayList WordlistValue)
        {
            string Query = "";
            DeleteRuleField(RuleCode);
            for (int i = 0; i < RowCount; i++)
            {
                Query = "insert into RULEFIELD(RULECODE,FIELDNAME,WORDLISTVALUE,MANDATORY) values(" + RuleCode + ",'" +
                        SqlText(FieldName[i].ToString()) + "','" + SqlText(WordlistValue[i].ToString()) + "'," + Convert.ToInt32(Mandatory[i].ToString()) + ")";
                IxmeRia.Rule R = new IxmeRia.Rule();
                R.AddRemoveUpdateRule(Database.Connectionstring, Query);
            }
        }

        /// <summary>
        /// method to update rule modification date
        /// </summary>
        /// <param name="RuleCode">rule code</param>
        public void UpdateRuleModificationDate(long RuleCode)
        {
            GeneralUtility G = new GeneralUtility();
            string Query = "update RULEMASTER SET LASTMODIFICATIONDATE = '" + G.GetDateTimeAsString() + "' WHERE RULECODE = " + RuleCode + " ";
            IxmeRia.Rule R = new IxmeRia.Rule();
            R.AddRemoveUpdateRule(Database.Connectionstring, Query);

        }

        /// <summary>
        /// method to get rule code based on file/folder code
        /// </summary>
        /// <param name="ParentCode">file/folder code</param>
        /// <returns>rule code</returns>
        public long GetRuleCodeOfSelectedFile(long ParentCode)
        {
            string Query = "SELECT RULECODE FROM RULE WHERE ASSIGNEDTO=" + ParentCode;
            DataTable dtRuleCode = new DataTable();
            IxmeRia.Rule R = new IxmeRia.Rule();
            dtRuleCode = R.GetRuledata(Database.Connectionstring, Query);
            if (dtRuleCode.Rows.Count > 0)
            {
                return Convert.ToInt64(dtRuleCode.Rows[0][0].ToString());
            }
            else
                return 0;

        }

        /// <summary>
        /// method to get rule name and path based on rule name
        /// </summary>
        /// <param name="grdValue">rule name</param>
        public DataTable GetRuleinfo(string grdValue)
        {
            string Query = "SELECT RULEMASTER.RULENAME,RULE.RULEPATH FROM RULE,RULEMASTER WHERE RULE.RULECODE = RULEMASTER.RULECODE AND RULEMASTER.RULENAME = '" + SqlText(grdValue) + "' ";
            IxmeRia.Rule R = new IxmeRia.Rule();
            DataTable dtValue = new DataTable();
            dtValue = R.GetRuledata(Database.Connectionstring, Query);
            return dtValue;
        }

        /// <summary>
        /// method to get list of all rules in the library
        /// </summary>
        /// <returns>Datatable containing rule names along with last modification date</returns>
        public DataTable GetRules()
        {
            string Query = "SELECT RULECODE,RULENAME,LASTMODIFICATIONDATE FROM RULEMASTER";
            return GetRuledata(Connectionstring, Query);
        }

        /// <summary>
        /// method to assign rule to a file/folder or structure
        /// </summary>
        /// <param name="RuleCode">rule code</param>
        /// <param name="AssignedTo">assigned to</param>
        /// <param name="RulePath">file/folder/structure path</param>
        /// <returns>true if rule assigned else false</returns>
        public Boolean InsertRuleValue(long RuleCode, long AssignedTo, string RulePath)
        {
            string Query = "";
            Query = "INSERT INTO RULE (RULECODE, ASSIGNEDTO, RULEPATH) VALUES(" + RuleCode + ", " + AssignedTo + ",'" + SqlText(RulePath) + "')";
            return AddRemoveUpdateRule(Connectionstring, Query);
        }

        /// <summary>
        /// method to update rule
        /// </summary>
        /// <param name="RuleCode">rule code</param>
        /// <param name="RulePath">file/folder/structure path</param>
        /// <returns>true if rule assigned else false</returns>
        public Boolean UpdateRuleValue(long RuleCode, string RulePath)
        {
            string Query = "";
            Query = "UPDATE RULE SET RULECODE =" + RuleCode + " WHERE RULEPATH = '" + SqlText(RulePath) + "'";
            return AddRemoveUpdateRule(Connectionstring, Query);
        }

        /// <summary>
        /// method to update rule
        /// </summary>
        /// <param name="RuleCode">rule code</param>
        /// <param name="AssignedTo">assigned to</param>
        /// <param name="RulePath">file/folder/structure path</param>
        /// <param name="PreviousPath">previous path</param>
        /// <returns>true if rule assigned else false</returns>
        public Boolean UpdateRuleValue(long RuleCode, long AssignedTo, string RulePath, string PreviousPath)
        {
            string Query = "";
            Query = "UPDATE RULE SET RULECODE =" + RuleCode + ", ASSIGNEDTO = " + AssignedTo + ", RULEPATH = '" + SqlText(RulePath) + "' WHERE RULEPATH = '" + SqlText(PreviousPath) + "'";
            return AddRemoveUpdateRule(Connectionstring, Query);
        }

        /// <summary>
        /// retrieves rule value from path
        /// </summary>
        /// <param name="path">file/folder/structure path</param>
        /// <returns>rule name</returns>
        public string GetRuleValueFromPath(string path)
        {
            string strRuleName = "";
            string Query = "SELECT RULEPATH FROM RULE";
            DataTable dtRulePath = GetRuledata(Connectionstring, Query);
            for (int i = 0; i < dtRulePath.Rows.Count; i++)
            {
                if (path == dtRulePath.Rows[i][0].ToString())
                {
                    strRuleName = GetRuleName(path);
                }
            }
            return strRuleName;
        }

        public static string ruleto = "";
        public enum RuleTo
        {
            RuleToParent = 0,
            RuleToStructure = 1,
            RuleToChildStructure = 2
        }

        /// <summary>
        /// determines whether a rule can be assigned to file/folder/structure
        /// </summary>
        /// <param name="path">file/folder/structure path</param>
        public string RuleAssignedTo(string path)
        {
            string Status = "";
            string Query = "SELECT RULEPATH FROM RULE";
            DataTable dtRulePath = GetRuledata(Database.Connectionstring, Query);
            try
            {
                for (int i = 0; i < dtRulePath.Rows.Count; i++)
                {
                    if (path == dtRulePath.Rows[i][0].ToString())
                    {
                        Status = "Rule is already assigned.\nDo you want to remove present Rule and assign new rule? ";
                        ruleto = RuleTo.RuleToParent.ToString();
                    }
                    else if (path.StartsWith(dtRulePath.Rows[i][0].ToString() + "\\"))
                    {
                        Status = "Rule is already assigned.\nDo you want to remove present Rule and assign new rule? ";
                        ruleto = RuleTo.RuleToParent.ToString();
                    }
                    else if (dtRulePath.Rows[i][0].ToString().Contains(path + "\\"))
                    {
                        Status = "A Rule is already assigned to one of the child structure.\nDo you want to remove present Rule and assign new rule?";
                        ruleto = RuleTo.RuleToStructure.ToString();
                    }
                }
            }
            catch
            {
                Status = "";
            }
            return Status;
        }

        /// <summary>
        /// retrieves child structure path of selected structure
        /// </summary>
        /// <param name="Selectedpath">selected structure path</param>
        public string GetChildPath(string Selectedpath)
        {
            string FolderPath = "";
            string Query = "SELECT RULEPATH FROM RULE";
            DataTable dtRulePath = GetRuledata(Database.Connectionstring, Query);
            for (int i = 0; i < dtRulePath.Rows.Count; i++)
            {
                if (dtRulePath.Rows[i][0].ToString().Contains(Selectedpath + "\\"))
                {
                    FolderPath = dtRulePath.Rows[i][0].ToString();
                    break;
                }
            }
            return FolderPath;
        }

        /// <summary>
        /// retrieves rule name from path
        /// </summary>
        /// <param name="path">path</param>
        /// <returns>rule name</returns>
        public string GetRuleName(string path)
        {
            string strRuleName = "";
            string Query = "SELECT RM.RULENAME FROM RULE R, RULEMASTER RM WHERE R.RULEPATH ='" + SqlText(path) + "' AND RM.RULECODE = R.RULECODE";
            DataTable dtRuleName = GetRuledata(Database.Connectionstring, Query);
            if (dtRuleName.Rows.Count != 0)
                strRuleName = dtRuleName.Rows[0][0].ToString();
            return strRuleName;
        }

        /// <summary>
        /// method to remove rule
        /// </summary>
        /// <param name="SelectedPath">path</param>
        /// <returns>true if rule removed else false</returns>
        public Boolean RemoveRule(string SelectedPath)
        {
            string Query = "DELETE FROM RULE WHERE RULEPATH ='" + SqlText(SelectedPath) + "'";
            return AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        /// <summary>
        /// method to determine whether rule exists for specifed file/folder/structure
        /// </summary>
        /// <param name="path">path</param>
        /// <returns>true if rule exists else false</returns>
        public bool IsRuleExist(string path)
        {
            bool IsExist = false;
            string Query = "SELECT * FROM RULE WHERE RULEPATH = '" + SqlText(path) + "'";
            DataTable dtRulePath = GetRuledata(Database.Connectionstring, Query);
            if (dtRulePath.Rows.Count > 0)
            {
                IsExist = true;
            }
            else
            {
                IsExist = false;
            }
            return IsExist;
        }

        /// <summary>
        /// removes index value for the specified structure
        /// </summary>
        /// <param name="trTreenode">treeNode</param>
        /// <returns>true if index value removed for the specified structure else false</returns>
        public Boolean RemoveIndexValue(TreeNode trTreenode)
        {
            Boolean val = false;
            Explorer Exp = new Explorer(Connectionstring);
            string Query = "SELECT FILECODE FROM \"FILE\" WHERE PARENTCODE = " + Convert.ToInt64(trTreenode.Name);
            DataTable dtValue = GetRuledata(Connectionstring, Query);
            for (int i = 0; i < dtValue.Rows.Count; i++)
            {
                if (DeleteIndexValue(Convert.ToInt64(dtValue.Rows[i][0])))
                    val = true;
            }
            foreach (TreeNode trTreenode1 in trTreenode.Nodes)
            {
                Query = "SELECT FILECODE FROM \"FILE\" WHERE PARENTCODE = " + Convert.ToInt64(trTreenode1.Name);
                DataTable dtValue1 = GetRuledata(Connectionstring, Query);
                for (int j = 0; j < dtValue1.Rows.Count; j++)
                {
                    if (DeleteIndexValue(Convert.ToInt64(dtValue1.Rows[j][0])))
                        val = true;
                }
                if (Exp.HasChild(Convert.ToInt64(trTreenode1.Name), trTreenode1.Level) > 0)
                    RemoveIndexValue(trTreenode1);

            }
            return val;
        }

        /// <summary>
        /// method to delete index value for specified file/folder code
        /// </summary>
        /// <param name="FileCode">file/folder code</param>
        /// <returns>true if index value deleted for specified file/folder code else false</returns>
        public Boolean DeleteIndexValue(long FileCode)
        {
            string Query = "DELETE FROM INDEXVALUE WHERE FILECODE = " + FileCode;
            return AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        /// <summary>
        /// method to update the path of the file
        /// </summary>
        /// <param name="Oldpath">old path</param>
        /// <param name="NewPath">new path</param>
        public Boolean UpdatePath(string Oldpath, string NewPath)
        {
            bool stat = false;
            try
            {
                string Query = "UPDATE RULE SET RULEPATH = '" + SqlText(NewPath) + "' WHERE RULEPATH = '" + SqlText(Oldpath) + "'";
                stat = AddRemoveUpdateRule(Connectionstring, Query);
            }
            catch
            {
                stat = false;
            }
            return stat;
        }

        /// <summary>
        /// method to remove index value while move operation
        /// </summary>
        /// <returns>true if procedure executed else false</returns>
        public Boolean REMOVE_INDEXVALUE(long ObjectCode, string ObjectType)
        {
            Boolean stat = false;
            try
            {
                string Query = "EXECUTE PROCEDURE REMOVE_INDEXVALUE(" + ObjectCode + ", '" + SqlText(ObjectType) + "')";

                stat = AddRemoveUpdateRule(Database.Connectionstring, Query);
            }
            catch
            {
                stat = false;
            }
            return stat;
        }
    }
}
