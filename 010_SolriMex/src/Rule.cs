/*
 * Manages rules stored in a database: rule definitions in RULEMASTER with their fields in
 * RULEFIELD, rule assignments to paths and objects in RULE, and removal of INDEXVALUE rows. Each
 * method builds an SQL string and passes it, with Database.Connectionstring, to either a new
 * IxmeRia.Rule instance or the inherited members. Text values placed inside quotes go through
 * EscapeSql. Rule codes link the tables: CreateRule inserts the master row, then looks up its code
 * by name before writing fields. The path methods compare a path against every stored RULEPATH,
 * using a backslash as the separator, and RuleAssignedTo(string) also reports its finding through
 * the static ruleto field.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace SolriMex
{
    /// <summary>
    /// Derives from IxmeRia.Rule. The later methods call the inherited GetRuledata and
    /// AddRemoveUpdateRule on this instance, while the earlier ones create a separate IxmeRia.Rule
    /// for each query.
    /// </summary>
    public class Rule:IxmeRia.Rule
    {
        /// <summary>
        /// Shared by all instances and all callers. RuleAssignedTo(string) sets it to the name of a
        /// RuleTo value when it finds an overlapping path. It is never reset, so it keeps the last
        /// value set until the next match.
        /// </summary>
        public static string ruleto = "";
        /// <summary>
        /// Only the names of these values are used, stored as strings in ruleto.
        /// </summary>
        public enum RuleTo { RuleToParent, RuleToStructure, RuleToChildStructure };

        /// <summary>
        /// Create A New Rule
        /// </summary>
        /// <param name="RuleName"></param>
        /// <param name="RowCount"></param>
        /// <param name="UserName"></param>
        /// <param name="FieldName"></param>
        /// <param name="Mandatory"></param>
        /// <param name="WordlistValue"></param>
        /// <returns></returns>
        public bool CreateRule(string RuleName, int RowCount, string UserName, ArrayList FieldName, ArrayList Mandatory, ArrayList WordlistValue)
        {
            // All three flags are overwritten before they are read. IsRuleFieldCreated starts as
            // true so that the AND in the loop stays true only while every field insert succeeds.
            bool IsRuleCreated = false;
            bool IsRuleFieldCreated = true;
            bool isCreated = false;
            Users Username = new Users();
            GeneralUtility TimeStamp = new GeneralUtility();
            // The creator is stored as the user code returned by GetUserCode, not as the name. The
            // timestamp is stored as the string that GetDateTimeAsString produces.
            string Query = "insert into RULEMASTER(RULENAME,CREATEDBY,LASTMODIFICATIONDATE)values('" + EscapeSql(RuleName) + "', " + Username.GetUserCode(UserName) + ",'" + TimeStamp.GetDateTimeAsString() + "')";
            IxmeRia.Rule createRule = new IxmeRia.Rule();
            IsRuleCreated = createRule.AddRemoveUpdateRule(Database.Connectionstring, Query);
            if (IsRuleCreated)
            {
                // The new code is not returned by the insert, so it is read back by name. If
                // several RULEMASTER rows share the name, GetRuleCode returns the code from the
                // first row.
                long RuleCode = GetRuleCode(RuleName);
                // FieldName, WordlistValue and Mandatory must each hold at least RowCount items,
                // or indexing throws. With RowCount 0 no fields are written, and the method
                // returns true when the master insert succeeded.
                for (int i = 0; i < RowCount; i++)
                {
                    // Mandatory items are converted from their string form, so "1" gives 1, while
                    // a value such as "True" makes Convert.ToInt32 throw FormatException.
                    Query = "insert into RULEFIELD(RULECODE,FIELDNAME,WORDLISTVALUE,MANDATORY)values(" + RuleCode + ",'" + EscapeSql(FieldName[i].ToString()) + "','" + EscapeSql(WordlistValue[i].ToString()) + "'," + Convert.ToInt32(Mandatory[i].ToString()) + ")";
                    // The insert call sits on the left of &&, so it runs on every pass even after
                    // an earlier failure. For example, results true, false, true leave the flag
                    // false.
                    IsRuleFieldCreated = createRule.AddRemoveUpdateRule(Database.Connectionstring, Query) && IsRuleFieldCreated;
                }
                isCreated = IsRuleFieldCreated;
            }
            else
            {
                isCreated = false;
            }
            return isCreated;
        }

        /// <summary>
        /// Get Available Rule Details
        /// </summary>
        /// <returns></returns>
        public DataTable GetAvailableRules()
        {
            // Returns every rule without a filter or ordering clause.
            string Query = "SELECT RULENAME,LASTMODIFICATIONDATE FROM RULEMASTER";
            IxmeRia.Rule Available = new IxmeRia.Rule();
            return Available.GetRuledata(Database.Connectionstring, Query);
        }

        /// <summary>
        /// Load Rule Data
        /// </summary>
        /// <param name="RuleCode"></param>
        /// <returns>RuleInformation</returns>
        public DataTable LoadRuleData(long RuleCode)
        {
            // RuleCode is a long and is concatenated directly into the query, so it needs no
            // quoting.
            string Query = "SELECT RULEFIELD.RULECODE,RULEFIELD.FIELDNAME,RULEFIELD.WORDLISTVALUE,RULEFIELD.MANDATORY FROM RULEFIELD WHERE RULEFIELD.RULECODE=" + RuleCode;
            DataTable Available = new DataTable();
            IxmeRia.Rule A = new IxmeRia.Rule();
            Available = A.GetRuledata(Database.Connectionstring, Query);
            return Available;
        }

        /// <summary>
        /// Deletes RULEMASTER RECORD
        /// </summary>
        /// <param name="RuleName"></param>
        public bool DeleteRule(string RuleName)
        {
            // Removes only the RULEMASTER row(s) with this exact name. RULEFIELD rows are removed
            // separately through DeleteRuleField.
            string Query = " DELETE FROM RULEMASTER WHERE RULENAME = '" + EscapeSql(RuleName) + "' ";
            IxmeRia.Rule deleteRule = new IxmeRia.Rule();
            return deleteRule.AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        /// <summary>
        /// Deletes RULEFIELD RECORDS
        /// </summary>
        /// <param name="RuleCode"></param>
        public bool DeleteRuleField(long RuleCode)
        {
            // Deletes every field of the rule. EditRule depends on this before it reinserts the
            // field list.
            string Query = "DELETE FROM RULEFIELD WHERE RULECODE = " + RuleCode;
            IxmeRia.Rule deleteRuleField = new IxmeRia.Rule();
            return deleteRuleField.AddRemoveUpdateRule(Database.Connectionstring, Query);
        }
        /// <summary>
        /// Delete Specific RuleField
        /// </summary>
        /// <param name="RuleCode"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool DeleteRuleField(long RuleCode, string FieldName)
        {
            // Narrows the delete to a single field name within the rule.
            string Query = "DELETE FROM RULEFIELD WHERE RULECODE = " + RuleCode + " AND FIELDNAME = '" + EscapeSql(FieldName) + "'";
            IxmeRia.Rule deleteRuleField = new IxmeRia.Rule();
            return deleteRuleField.AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        /// <summary>
        /// Gets RuleCode
        /// </summary>
        /// <param name="RuleName"></param>
        /// <returns></returns>
        public long GetRuleCode(string RuleName)
        {
            // Zero stands for "no rule with this name". Callers cannot tell it apart from a real
            // code of 0.
            long RuleCode = 0;
            string Query = "SELECT RULECODE FROM RULEMASTER WHERE RULENAME='" + EscapeSql(RuleName) + "'";
            DataTable GetRuleCode = new DataTable();
            IxmeRia.Rule RuleCodeNumber = new IxmeRia.Rule();
            GetRuleCode = RuleCodeNumber.GetRuledata(Database.Connectionstring, Query);
            // Only the first row's first column is read, so duplicate names resolve to whichever
            // row the database returns first.
            if (GetRuleCode.Rows.Count > 0)
                RuleCode = Convert.ToInt64(GetRuleCode.Rows[0][0].ToString());
            else
                RuleCode = 0;
            return RuleCode;
        }
        /// <summary>
        /// Get Wordlist Name
        /// </summary>
        /// <returns>Wordlist Name</returns>
        public DataTable GetWordlistName()
        {
            // DISTINCT collapses repeated wordlist names into one row each.
            string Query = "SELECT DISTINCT WORDLISTNAME FROM WORDLISTMASTER";
            DataTable DT = new DataTable();
            IxmeRia.Rule Available = new IxmeRia.Rule();
            DT = Available.GetWordlistName(Database.Connectionstring, Query);
            return DT;
        }

        /// <summary>
        /// Dulicate Rule Name
        /// </summary>
        /// <param name="NewRuleName"></param>
        /// <returns></returns>
        public bool DulicateRname(string NewRuleName)
        {
            bool duplicate = false;
            // count(*) always returns exactly one row, so reading Rows[0] below does not depend on
            // a match existing.
            string Query = " select count(*) from RULEMASTER where RULENAME = '" + EscapeSql(NewRuleName) + "' ";
            IxmeRia.Rule DB = new IxmeRia.Rule();
            DataTable DT = DB.GetRuledata(Database.Connectionstring, Query);
            // A count of 1 or more means the name is already taken. A count of 0 means it is free.
            if (Convert.ToInt32(DT.Rows[0][0].ToString()) > 0)
            {
                duplicate = true;
            }
            else
            {
                duplicate = false;
            }
            return duplicate;
        }
        /// <summary>
        /// Rename Rule
        /// </summary>
        /// <param name="RuleCode"></param>
        /// <param name="NewRuleName"></param>
        public bool RenameRule(long RuleCode, string NewRuleName)
        {
            string Query = "";
            // Renames by code, so any RULE rows that reference the code follow the new name
            // through the join in GetRuleName and GetRuleinfo.
            Query = "UPDATE RULEMASTER SET RULENAME = '" + EscapeSql(NewRuleName) + "' WHERE RULECODE = " + RuleCode;
            IxmeRia.Rule RenameRule = new IxmeRia.Rule();
            return RenameRule.AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        /// <summary>
        /// Gets Rule Field,Mandatory and Wordlist name
        /// </summary>
        /// <param name="RuleCode"></param>
        /// <returns></returns>
        public DataTable GetRData(long RuleCode)
        {
            // Same filter as LoadRuleData, but with a different column order, and it reads through
            // GetRList instead of GetRuledata.
            string Query = "SELECT FIELDNAME,MANDATORY,WORDLISTVALUE FROM RULEFIELD WHERE RULECODE =" + RuleCode;
            DataTable DR = new DataTable();
            IxmeRia.Rule Available = new IxmeRia.Rule();
            DR = Available.GetRList(Database.Connectionstring, Query);
            return DR;
        }
        /// <summary>
        /// Edit Rule
        /// </summary>
        /// <param name="RuleCode"></param>
        /// <param name="FieldName"></param>
        /// <param name="Mandatory"></param>
        /// <param name="WordlistValue"></param>
        public void EditRule(long RuleCode, int RowCount, ArrayList FieldName, ArrayList Mandatory, ArrayList WordlistValue)
        {
            string Query = "";
            // Replaces the field list as a whole: all old fields are removed, then the given rows
            // are inserted. Insert results are ignored, so a failed insert simply leaves that
            // field absent. RULEMASTER's modification date is not touched here;
            // UpdateRuleModificationDate does that.
            DeleteRuleField(RuleCode);
            for (int i = 0; i < RowCount; i++)
            {
                // The same item-count and Mandatory-format rules as in CreateRule apply here.
                Query = "insert into RULEFIELD(RULECODE,FIELDNAME,WORDLISTVALUE,MANDATORY) values(" + RuleCode + ",'" + EscapeSql(FieldName[i].ToString()) + "','" + EscapeSql(WordlistValue[i].ToString()) + "'," + Convert.ToInt32(Mandatory[i].ToString()) + ")";
                IxmeRia.Rule edit = new IxmeRia.Rule();
                edit.AddRemoveUpdateRule(Database.Connectionstring, Query);
            }
        }

        /// <summary>
        /// Update RuleMaster Last Modification Date
        /// </summary>
        /// <param name="RuleCode"></param>
        public void UpdateRuleModificationDate(long RuleCode)
        {
            GeneralUtility TimeStamp = new GeneralUtility();
            // Stamps the rule with the current time in the same string format CreateRule uses.
            string Query = "update RULEMASTER SET LASTMODIFICATIONDATE = '" + TimeStamp.GetDateTimeAsString() + "' WHERE RULECODE = " + RuleCode + " ";
            IxmeRia.Rule Update = new IxmeRia.Rule();
            Update.AddRemoveUpdateRule(Database.Connectionstring, Query);
        }
        /// <summary>
        /// Get Rule Code Of The Selected File
        /// </summary>
        /// <param name="ParentCode"></param>
        /// <returns></returns>
        public long GetRuleCodeOfSelectedFile(long ParentCode)
        {
            // Looks up the rule assigned to this parent code. Only the first matching RULE row
            // counts, and 0 is returned when none exists.
            string Query = "SELECT RULECODE FROM RULE WHERE ASSIGNEDTO=" + ParentCode;
            DataTable DT = new DataTable();
            IxmeRia.Rule GetRule = new IxmeRia.Rule();
            DT = GetRule.GetRuledata(Database.Connectionstring, Query);
            if (DT.Rows.Count > 0)
            {
                return Convert.ToInt64(DT.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Gets Rule information
        /// </summary>
        /// <param name="grdValue"></param>
        /// <returns></returns>
        public DataTable GetRuleinfo(string grdValue)
        {
            // Joins RULE to RULEMASTER on RULECODE. This gives one row per path to which the named
            // rule is assigned.
            string Query = "SELECT RULEMASTER.RULENAME,RULE.RULEPATH FROM RULE,RULEMASTER WHERE RULE.RULECODE = RULEMASTER.RULECODE AND RULEMASTER.RULENAME = '" + EscapeSql(grdValue) + "' ";
            IxmeRia.Rule GetRInfo = new IxmeRia.Rule();
            DataTable DT = new DataTable();
            DT = GetRInfo.GetRuledata(Database.Connectionstring, Query);
            return DT;
        }

        /// <summary>
        /// Gets all the available Rules
        /// </summary>
        /// <returns></returns>
        public DataTable GetRules()
        {
            string Query = "SELECT RULECODE,RULENAME,LASTMODIFICATIONDATE FROM RULEMASTER";
            // Unlike GetAvailableRules, this also returns RULECODE and uses the inherited
            // GetRuledata.
            return GetRuledata(Database.Connectionstring, Query);
        }

        /// <summary>
        /// Inserts Rule details
        /// </summary>
        /// <param name="RuleCode"></param>
        /// <param name="AssignedTo"></param>
        /// <param name="RulePath"></param>
        public bool InsertRuleValue(long RuleCode, long AssignedTo, string RulePath)
        {
            // Assigns a rule by storing the rule code, the code of the object it is assigned to,
            // and the path, in one RULE row.
            string Query = "INSERT INTO RULE (RULECODE, ASSIGNEDTO, RULEPATH) VALUES(" + RuleCode + ", " + AssignedTo + ",'" + EscapeSql(RulePath) + "')";
            return AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        /// <summary>
        /// Update Rule
        /// </summary>
        /// <param name="RuleCode"></param>
        public bool UpdateRuleValue(long RuleCode, string RulePath)
        {
            // Changes the rule code on every RULE row with this exact path, leaving ASSIGNEDTO
            // unchanged.
            string Query = "UPDATE RULE SET RULECODE =" + RuleCode + " WHERE RULEPATH = '" + EscapeSql(RulePath) + "'";
            return AddRemoveUpdateRule(Database.Connectionstring, Query);
        }
        /// <summary>
        /// Rewrites all three columns of the rows found by PreviousPath. This lets an assignment
        /// move to a new path and object in one statement.
        /// </summary>
        public bool UpdateRuleValue(long RuleCode, long AssignedTo, string RulePath,string PreviousPath)
        {
            string Query = "UPDATE RULE SET RULECODE =" + RuleCode + ", ASSIGNEDTO = " + AssignedTo + ", RULEPATH = '" + EscapeSql(RulePath) + "' WHERE RULEPATH = '" + EscapeSql(PreviousPath) + "'";
            return AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        /// <summary>
        /// Get Rule value From File Path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string GetRuleValueFromPath(string path)
        {
            // An empty string means the path has no rule of its own.
            string Value = "";
            string Query = "SELECT RULEPATH FROM RULE";
            DataTable DT = GetRuledata(Database.Connectionstring, Query);
            // The comparison is exact and case-sensitive. A path only inherits a name here when it
            // matches a stored path character for character.
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                if (path == DT.Rows[i][0].ToString())
                {
                    Value = GetRuleName(path);
                }
            }
            return Value;
        }
        /// <summary>
        /// Checks whether the path overlaps an existing assignment and returns the confirmation
        /// message to show, or an empty string. Every stored path is tested and later rows
        /// overwrite earlier results, so the last overlapping row determines both the message and
        /// ruleto.
        /// </summary>
        public string RuleAssignedTo(string path)
        {
            string Value = "";
            string Query = "SELECT RULEPATH FROM RULE";
            DataTable DT = GetRuledata(Database.Connectionstring, Query);
            try
            {
                // With stored "C:\A": path "C:\A" matches exactly, and "C:\A\B" matches the
                // ancestor test, because it starts with "C:\A\". Path "C:\AB" matches neither,
                // because the appended backslash keeps sibling names apart.
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    if (path == DT.Rows[i][0].ToString())
                    {
                        Value = "Rule is already assigned.\nDo you want to remove present Rule and assign new rule? ";
                        ruleto = RuleTo.RuleToParent.ToString();
                    }
                    else if (path.StartsWith(DT.Rows[i][0].ToString() + "\\"))
                    {
                        Value = "Rule is already assigned.\nDo you want to remove present Rule and assign new rule? ";
                        ruleto = RuleTo.RuleToParent.ToString();
                    }
                    else if (DT.Rows[i][0].ToString().Contains(path + "\\"))
                    {
                        Value = "A Rule is already assigned to one of the child structure.\nDo you want to remove present Rule and assign new rule?";
                        ruleto = RuleTo.RuleToStructure.ToString();
                    }
                }
            }
            catch
            {
                // Any exception while scanning discards a message already built and reports no
                // overlap. ruleto may already have been changed by then.
                Value = "";
            }
            return Value;
        }

        /// <summary>
        /// Get Child Path
        /// </summary>
        /// <returns></returns>
        public string GetChildPath(string Selectedpath)
        {
            // Returns the first stored path lying below Selectedpath, using the same Contains test
            // as RuleAssignedTo, or an empty string when none does.
            string ChildPath = "";
            string Query = "SELECT RULEPATH FROM RULE";
            DataTable DT = GetRuledata(Database.Connectionstring, Query);
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                if (DT.Rows[i][0].ToString().Contains(Selectedpath + "\\"))
                {
                    ChildPath = DT.Rows[i][0].ToString();
                    break;
                }
            }
            return ChildPath;
        }

        /// <summary>
        /// Get Rule Name
        /// </summary>
        /// <returns></returns>
        public string GetRuleName(string path)
        {
            string RuleName = "";
            // If one path appears in several RULE rows, the first joined row supplies the name.
            string Query = "SELECT RM.RULENAME FROM RULE R, RULEMASTER RM WHERE R.RULEPATH ='" + EscapeSql(path) + "' AND RM.RULECODE = R.RULECODE";
            DataTable DT = GetRuledata(Database.Connectionstring, Query);
            if (DT.Rows.Count != 0)
                RuleName = DT.Rows[0][0].ToString();
            return RuleName;
        }

        /// <summary>
        /// Removes the Rule
        /// </summary>
        /// <param name="SelectedPath"></param>
        public bool RemoveRule(string SelectedPath)
        {
            // Removes the assignment(s) for this exact path only. Assignments on child or parent
            // paths stay.
            string Query = "DELETE FROM RULE WHERE RULEPATH ='" + EscapeSql(SelectedPath) + "'";
            return AddRemoveUpdateRule(Database.Connectionstring, Query);
        }

        public bool IsRuleExist(string path)
        {
            bool Value = false;
            // True when at least one RULE row has this exact path.
            string Query = "SELECT * FROM RULE WHERE RULEPATH = '" + EscapeSql(path) + "'";
            DataTable DT = GetRuledata(Database.Connectionstring, Query);
            if (DT.Rows.Count > 0)
            {
                Value = true;
            }
            else
            {
                Value = false;
            }
            return Value;
        }
        /// <summary>
        /// Remove Index Value
        /// </summary>
        /// <param name="trTreenode"></param>
        public bool RemoveIndexValue(TreeNode trTreenode)
        {
            // Node names must parse as Int64 codes, or Convert.ToInt64 throws FormatException. The
            // flag becomes true when any delete made at this level, or for the direct children,
            // returns true. The result of the recursive call is not folded into it.
            bool flag = false;
            Explorer Ex = new Explorer();
            // Clears index values of the files whose PARENTCODE is the node's own code.
            string Query = "SELECT FILECODE FROM \"FILE\" WHERE PARENTCODE = " + Convert.ToInt64(trTreenode.Name);
            DataTable DT = GetRuledata(Database.Connectionstring, Query);
            for (int i = 0; i < DT.Rows.Count; i++)
                if (DeleteIndexValue(Convert.ToInt64(DT.Rows[i][0]))) flag = true;
            // For each direct child the same delete runs. The method then recurses into children
            // that Explorer.HasChild reports as having children, so the recursive call repeats
            // that child's file deletes before it descends further.
            foreach (TreeNode tn in trTreenode.Nodes)
            {
                Query = "SELECT FILECODE FROM \"FILE\" WHERE PARENTCODE = " + Convert.ToInt64(tn.Name);
                DataTable DT1 = GetRuledata(Database.Connectionstring, Query);
                for (int i = 0; i < DT1.Rows.Count; i++)
                    if (DeleteIndexValue(Convert.ToInt64(DT1.Rows[i][0]))) flag = true;
                if (Ex.HasChild(Convert.ToInt64(tn.Name), tn.Level) > 0)
                    RemoveIndexValue(tn);
            }
            return flag;
        }

        /// <summary>
        /// Delete Index Value
        /// </summary>
        /// <param name="FileCode"></param>
        public bool DeleteIndexValue(long FileCode)
        {
            // Removes every index value row belonging to one file.
            string Query = "DELETE FROM INDEXVALUE WHERE FILECODE = " + FileCode;
            return AddRemoveUpdateRule(Database.Connectionstring, Query);
        }
        /// <summary>
        /// Update Path
        /// </summary>
        /// <param name="Oldpath"></param>
        /// <param name="NewPath"></param>
        public bool UpdatePath(string Oldpath, string NewPath)
        {
            bool flag = false;
            try
            {
                // Renames the stored path of exact matches only. Assignments stored under the old
                // path as a prefix keep their old text. Any exception becomes false.
                string Query = "UPDATE RULE SET RULEPATH = '" + EscapeSql(NewPath) + "' WHERE RULEPATH = '" + EscapeSql(Oldpath) + "'";
                flag = AddRemoveUpdateRule(Database.Connectionstring, Query);
            }
            catch
            {
                flag = false;
            }
            return flag;
        }


        /// <summary>
        /// Get Rule Assigned To
        /// </summary>
        /// <param name="ObjectCode"></param>
        /// <param name="ObjectType"></param>
        /// <returns></returns>
        public long RuleAssignedTo(long ObjectCode, string ObjectType)
        {
            // Returns the code of the object that carries a rule (its ASSIGNEDTO value), not a
            // RULECODE. It returns 0 when none is found or when any query throws. How far up the
            // structure it looks depends on ObjectType.
            Scanning sc = new Scanning();
            long RuleCode = 0;
            bool flag = false;
            try
            {
                // For "DR" only the object itself is checked.
                if (ObjectType == "DR")
                {
                    flag = CheckRuleForObject(ObjectCode);
                    if (flag == true)
                    {
                        RuleCode = ObjectCode;
                        return RuleCode;
                    }
                    RuleCode = 0;
                    return RuleCode;
                }
                // For "BNDR" the object is checked, then its BINDER PARENTCODE. If the binder row
                // is missing, Rows[0] throws and the catch returns 0.
                if (ObjectType == "BNDR")
                {
                    if (CheckRuleForObject(ObjectCode))
                        return ObjectCode;
                    string Query = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE=" + ObjectCode;
                    DataTable DT = sc.LoadFiles(Database.Connectionstring, Query);
                    flag = CheckRuleForObject(Convert.ToInt64(DT.Rows[0][0]));
                    if (flag == true)
                    {
                        RuleCode = Convert.ToInt64(DT.Rows[0][0]);
                        return RuleCode;
                    }
                    RuleCode = 0;
                    return RuleCode;
                }
                if (ObjectType == "FLDR")
                {
                    flag = CheckRuleForObject(ObjectCode);
                    if (flag == true)
                    {
                        RuleCode = ObjectCode;
                        return RuleCode;
                    }

                    // For "FLDR" the walk climbs FOLDER rows one level at a time while PARENTTYPE
                    // is "FLDR", checking each parent. A missing folder row ends the search with
                    // 0. Example: folder 30 in folder 20, in binder 10 with parent 5, and a rule
                    // on 5. Checks run on 30, 20 and 10, then the BINDER lookup of 10 yields 5,
                    // which is returned.
                    long parentcode = ObjectCode;
                    string Query = "";
                    DataTable DT = null;
                    while (true)
                    {
                        Query = "SELECT PARENTCODE,PARENTTYPE FROM FOLDER WHERE FOLDERCODE = " + parentcode;
                        DT = sc.LoadFiles(Database.Connectionstring, Query);
                        if (DT.Rows.Count <= 0)
                        {
                            RuleCode = 0;
                            return RuleCode;
                        }
                        flag = CheckRuleForObject(Convert.ToInt64(DT.Rows[0][0]));
                        if (flag == true)
                        {
                            RuleCode = Convert.ToInt64(DT.Rows[0][0]);
                            return RuleCode;
                        }
                        // Any parent type other than "FLDR" ends the climb. The last parent found
                        // is then treated as a BINDER code below.
                        if (DT.Rows[0][1].ToString() != "FLDR")
                            break;
                        else
                            parentcode = Convert.ToInt64(DT.Rows[0][0]);
                    }
                    // Repeats the check already made on this same parent inside the loop, so a
                    // rule there is still returned here.
                    flag = CheckRuleForObject(Convert.ToInt64(DT.Rows[0][0]));
                    if (flag == true)
                    {
                        RuleCode = Convert.ToInt64(DT.Rows[0][0]);
                        return RuleCode;
                    }

                    Query = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE=" + Convert.ToInt64(DT.Rows[0][0]);
                    DataTable BINDER = sc.LoadFiles(Database.Connectionstring, Query);
                    // When no BINDER row exists for that parent, the search stops with 0 instead
                    // of throwing.
                    if (BINDER.Rows.Count > 0)
                    {
                        flag = CheckRuleForObject(Convert.ToInt64(BINDER.Rows[0][0]));
                        if (flag == true)
                        {
                            RuleCode = Convert.ToInt64(BINDER.Rows[0][0]);
                            return RuleCode;
                        }
                        RuleCode = 0;
                        return RuleCode;
                    }
                    RuleCode = 0;
                    return RuleCode;
                }
                // Any other ObjectType checks only the object itself. Without a match, control
                // reaches the final return with 0.
                flag = CheckRuleForObject(ObjectCode);
                if (flag == true)
                {
                    RuleCode = ObjectCode;
                    return RuleCode;
                }
            }
            catch
            {
                RuleCode = 0;
            }
            return RuleCode;
        }
        /// <summary>
        /// Get Rule Assigned For ObjectCode
        /// </summary>
        /// <param name="ObjectCode"></param>
        /// <returns></returns>
        public bool CheckRuleForObject(long ObjectCode)
        {
            // Any exception, including a failed query, is reported as "no rule".
            bool flag = false;
            try
            {
                Scanning sc = new Scanning();
                // Matches on ASSIGNEDTO, so the argument is an object code. One or more rows mean
                // a rule is assigned.
                string Query = "SELECT ASSIGNEDTO FROM RULE WHERE ASSIGNEDTO = " + ObjectCode;
                DataTable DT = GetRuledata(Database.Connectionstring, Query);
                if (DT.Rows.Count > 0)
                    flag = true;
                else
                    flag = false;
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal: O'Brien
        /// becomes O''Brien. Null is returned unchanged, and string concatenation then inserts it
        /// as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
