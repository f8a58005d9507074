/*
 * Keeps named word lists in two tables: WORDLISTMASTER holds each list's name, code and
 * modification time, and WORDLIST holds one row per word, keyed by the list code. Most methods
 * build SQL text with escaped values and run it through IxmeRia.WordList helpers, often on a new
 * instance. The rule-usage check and the timestamp lookup go through Sql.Value with an @p0
 * parameter instead. Rules in RULEFIELD refer to a list by its name, so the rule queries join on
 * WORDLISTVALUE against the name.
 */
using System;
using System.Collections;
using System.Data;
using IxmeRia;
using System.Data.OleDb;
namespace SolriMex
{
	public class WordList : IxmeRia.WordList
	{
		/// <summary>
		/// Doubles single quotes so the text fits inside a quoted SQL literal; for example, it's
		/// becomes it''s. Null passes through as null.
		/// </summary>
		private static string EscapeSqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		/// <summary>
		/// Inserts the master row first, then looks up its generated code by name and inserts each
		/// word under that code. If the master insert fails, no words are written. A failed word
		/// insert makes the result false, but the remaining words are still attempted.
		/// </summary>
		public bool AddWordlist(string WordlistName, ArrayList Wlist,string LastModifiedDate)
		{
			bool IsWordListCreated = false;
			bool d = false;
            bool t = false;
			string query;
            long l = 0;
			query = "Insert into WORDLISTMASTER(WORDLISTNAME,LASTMODIFIEDDATETIME) values ('"+ EscapeSqlText(WordlistName)+"', '"+EscapeSqlText(LastModifiedDate)+"')";
			IxmeRia.WordList W = new IxmeRia.WordList();
			d = W.AddRemoveUpdateWordlist(Database.Connectionstring,query);
			if(d)
			{
				l = GetWordlistCode(WordlistName);
				IsWordListCreated = true;
				for(int i=0;i<Wlist.Count;i++)
				{
					// This insert has no column list, so it depends on WORDLIST's column order
					// being code, then word.
					query = "Insert into WORDLIST values("+l+",'"+EscapeSqlText(Wlist[i].ToString())+"')";
                    t = W.AddRemoveUpdateWordlist(Database.Connectionstring, query);
					if(!t)
					{
						IsWordListCreated = false;
					}
				}
			}
			else
			{
				IsWordListCreated = false;
			}
			return IsWordListCreated;
		}
		public bool DeleteWordList(string WordListName)
		{
			// This statement touches only WORDLISTMASTER; the word rows are removed by
			// DeleteWList.
			string query="DELETE FROM WORDLISTMASTER WHERE WORDLISTNAME ='"+EscapeSqlText(WordListName)+"'";
			IxmeRia.WordList W = new IxmeRia.WordList();
			return W.AddRemoveUpdateWordlist(Database.Connectionstring,query);
		}
        public bool DeleteWList(long WordListCode)
        {
            string query = "DELETE FROM WORDLIST WHERE WORDLISTCODE =" + WordListCode + "";
            IxmeRia.WordList W = new IxmeRia.WordList();
            return W.AddRemoveUpdateWordlist(Database.Connectionstring, query);
        }
        public DataTable GetWordList()
		{
			string query= "SELECT WORDLISTNAME,LASTMODIFIEDDATETIME FROM WORDLISTMASTER";
			IxmeRia.WordList W = new IxmeRia.WordList();
			return W.GetWordListdata(Database.Connectionstring,query);
		}
		public bool IsWordListAssignedtoRule(string wordLisCode)
		{
			// The code arrives as a string and is converted to long, which throws on non-numeric
			// text. The subquery turns the code into the list name that RULEFIELD stores, and the
			// result is true when any rule field uses that name.
			bool IsAssignedtoRule = Convert.ToInt32(Sql.Value("SELECT COUNT(*) FROM RULEFIELD WHERE WORDLISTVALUE = (SELECT WORDLISTNAME FROM WORDLISTMASTER WHERE WORDLISTCODE = @p0)", Convert.ToInt64(wordLisCode))) > 0;
			return IsAssignedtoRule;
		}
		public DateTime GetWordListLastModifiedDatetime(string WordListCode)
		{
			DateTime D = Convert.ToDateTime(Sql.Value("SELECT LASTMODIFIEDDATETIME FROM WORDLISTMASTER WHERE WORDLISTCODE = @p0", Convert.ToInt64(WordListCode)));
			return D;
		}
		/// <summary>
		/// Replaces a list's words by deleting the existing rows and inserting the new ones. The
		/// delete is skipped for code 0, which GetWordlistCode returns when no name matches. The
		/// insert results are ignored, so a failure here goes unreported.
		/// </summary>
		public void EditWordList(long WordListCode, ArrayList List)
		{
			string query="";
			if(WordListCode!=0)
			{
				DeleteWList(WordListCode);
			}
            for (int i = 0; i < List.Count; i++)
            {
                query = "insert into WORDLIST(WORDLISTCODE,LIST) values(" + WordListCode + ",'" + EscapeSqlText(List[i].ToString()) + "')";
                IxmeRia.WordList W = new IxmeRia.WordList();
                W.AddRemoveUpdateWordlist(Database.Connectionstring, query);
            }
						

		}
		public bool RenameWordList(long WordlistCode, string NewWordListName)
		{
			string query="";
			query="UPDATE WORDLISTMASTER SET WORDLISTNAME = '"+EscapeSqlText(NewWordListName)+"' WHERE WORDLISTCODE = "+WordlistCode+"";
			IxmeRia.WordList W = new IxmeRia.WordList();
			return W.AddRemoveUpdateWordlist(Database.Connectionstring,query);
		}
		/// <summary>
		/// Returns the first matching row's code, or 0 when no list has that name.
		/// </summary>
		public long GetWordlistCode(string WordlistName)
		{
			long WordlistCode = 0;
			string strSql="SELECT WORDLISTCODE FROM WORDLISTMASTER WHERE WORDLISTNAME= '"+EscapeSqlText(WordlistName)+"'";
			DataTable tbl = new DataTable();
			IxmeRia.WordList W = new IxmeRia.WordList();
			tbl=W.GetWordListdata(Database.Connectionstring,strSql);
			if(tbl.Rows.Count>0)
			{
                WordlistCode = Convert.ToInt64(tbl.Rows[0][0]);
			}
			else
				WordlistCode=0;
			return WordlistCode;
		}
		public DataTable GetList(long WordListCode)
		{
			string strSql="SELECT LIST FROM WORDLIST WHERE WORDLISTCODE="+WordListCode+"";
			
			DataTable tbl  = new DataTable();
			IxmeRia.WordList W = new IxmeRia.WordList();
			tbl = W.GetWList(Database.Connectionstring,strSql);
			return tbl;
		}
		public void UpdateWordlistModificationDate(long WordlistCode)
		{
			GeneralUtility G = new GeneralUtility();
			// The timestamp text comes from GeneralUtility.GetDateTimeAsString, and the statement
			// runs through this instance's inherited helper.
			string query = "update WORDLISTMASTER SET LASTMODIFIEDDATETIME = '"+G.GetDateTimeAsString()+"' WHERE WORDLISTCODE = "+WordlistCode+" ";
			base.AddRemoveUpdateWordlist(Database.Connectionstring,query);
		}
		public bool DulicateWname(string NewWordlistName)
		{
			bool IsDuplicate = false;
            // Counts exact name matches; the first cell of the one-row result decides whether the
            // name is already taken.
            string query = " select count(*) from WORDLISTMASTER where WORDLISTNAME = '" + EscapeSqlText(NewWordlistName) + "' ";
			IxmeRia.WordList W = new IxmeRia.WordList();
			DataTable tbl = W.GetWordListdata(Database.Connectionstring,query);
			if(System.Convert.ToInt32(tbl.Rows[0][0].ToString())>0)
			{
				IsDuplicate = true;
			}
			else
			{
				IsDuplicate = false;
			}
			return IsDuplicate;
		}
		public DataTable WordlistInfo(string Grdvalue)
		{
            // DISTINCT gives each rule once, even when several of its fields use the list name
            // passed in Grdvalue.
            string strSql = "SELECT DISTINCT RULEMASTER.RULENAME,RULEMASTER.RULECODE FROM RULEMASTER,RULEFIELD WHERE RULEMASTER.RULECODE = RULEFIELD.RULECODE AND RULEFIELD.WORDLISTVALUE = '" + EscapeSqlText(Grdvalue) + "' ";
			DataTable tbl = new DataTable();
			IxmeRia.WordList W = new IxmeRia.WordList();
			tbl = W.GetWordListdata(Database.Connectionstring,strSql);
			return tbl;
		}
	}
}
