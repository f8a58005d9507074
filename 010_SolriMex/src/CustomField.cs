/*
 * Stores and reads custom field definitions in CUSTOMPROPERTIES, keyed by object and path, and
 * their per-object values in CUSTOMPROPERTIESVALUES. Each method builds SQL text and passes it
 * with Database.Connectionstring to the inherited AddCustomField for writes or GetCustomField for
 * reads. Caller strings go through SqlText before being placed in a literal. Definition lookups in
 * CustomFields and HasObjectCount treat a stored path as a prefix of the given path, so a
 * definition also covers paths below it.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace SolriMex
{
	public class CustomField:IxmeRia.CustomField
	{
		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
		/// O'Neil becomes O''Neil. A null input stays null, and concatenating it adds no text.
		/// </summary>
		private static string SqlText(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		public bool AddCustomField(string Object,ArrayList FieldName,ArrayList DataType,string path)
		{
			int i=FieldName.Count;
			string strSql="";
			bool Flag=true;
			// Walks the lists from last to first, so rows are inserted in reverse order of
			// FieldName. DataType needs at least as many entries as FieldName. A failed row sets
			// Flag to false, but the loop keeps going, and rows already inserted are not removed.
			for(int j=i;j>0;j--)
			{
				try
				{
					strSql="INSERT INTO CUSTOMPROPERTIES (OBJECT, FIELDNAME, DATATYPES,PATH) values('"+SqlText(Object)+"','"+SqlText(FieldName[j-1].ToString())+"','"+SqlText(DataType[j-1].ToString())+"','"+SqlText(path)+"')";
					bool IsExecute=base.AddCustomField(Database.Connectionstring,strSql);
					if(!IsExecute)
						Flag=false; 
				}
				catch
				{
					Flag=false;
				}
			}
			
			return Flag;
		}

		//deletes the custom object properties; AddCustomField method is used for deleting 
		public bool DeleteCustomField(string Object,string path)
		{
			string strSql;
			strSql="DELETE FROM CUSTOMPROPERTIES WHERE OBJECT = '"+SqlText(Object)+"' AND PATH = '"+SqlText(path)+"'";
			return base.AddCustomField(Database.Connectionstring,strSql);	
		}

		//checking the duplicates
		public bool CheckDuplicateCustomFieldEntry(string Object,string Parentpath)
		{
			bool flag=false;
			string strSql;
			DataTable dt;
			strSql="SELECT COUNT(*) FROM CUSTOMPROPERTIES WHERE OBJECT = '"+SqlText(Object)+"' AND PATH='"+SqlText(Parentpath)+"'";
			dt=base.GetCustomField(Database.Connectionstring,strSql);
			// Returns true only when the count in the first cell is positive. An empty result
			// table also gives false.
			if(dt.Rows.Count>0)
			{
				if(Convert.ToInt32(dt.Rows[0][0])>0)
					flag=true;
				else
					flag=false;
			}
			else
				flag=false;
			return flag;
		}

		public DataTable CustomFields(string ObjectName,string path)
		{
			RecycleBin rb=new RecycleBin();
			DataTable dt=new DataTable();
			// The object key is GetParentName of ObjectName, and it is compared
			// case-insensitively.
			string Sql="SELECT PATH FROM CUSTOMPROPERTIES WHERE UPPER(OBJECT) = UPPER('"+SqlText(rb.GetParentName(ObjectName))+"')";
			DataTable dt1=base.GetCustomField(Database.Connectionstring,Sql);
			for(int i=0;i<dt1.Rows.Count;i++)
			{
				// The first stored path that is a prefix of path wins; for example, stored
				// "Root\A" matches "Root\A\B". This StartsWith check is case-sensitive, unlike the
				// UPPER comparisons in the SQL. If no path matches, the caller gets the empty
				// DataTable created above, not null.
				if(path.StartsWith(dt1.Rows[i][0].ToString()))
				{
					Sql="SELECT CUSTOMPROPERTIESCODE, FIELDNAME, DATATYPES FROM CUSTOMPROPERTIES WHERE UPPER(PATH) = UPPER('"+SqlText(dt1.Rows[i][0].ToString())+"') AND UPPER(OBJECT) = UPPER('"+SqlText(rb.GetParentName(ObjectName))+"')";
					dt=base.GetCustomField(Database.Connectionstring,Sql);
					break;
				}
			}
			return dt;
		}

		public DataTable GetCustomValues(string path,long ObjectCode)
		{
			string sql;
            // Any exception returns null instead of a table, so callers have to check for null.
            try{
            sql = "SELECT CUSTOMFIELDNAME, CUSTOMFIELDVALUE FROM CUSTOMPROPERTIESVALUES WHERE " +
                    " UPPER(CUSTOMPATH) = UPPER ('"+ SqlText(path) +"') AND OBJECTCODE = "+ObjectCode;
            return base.GetCustomField(Database.Connectionstring,sql);
            }
            catch{
                return null;
            }
		}

		public DataTable GetCustomPropertiesValues(string Object,string Path)
		{
			string strSql;
			strSql = "SELECT CUSTOMPROPERTIES.FIELDNAME, CUSTOMPROPERTIES.DATATYPES " +
				"FROM CUSTOMPROPERTIES WHERE CUSTOMPROPERTIES.PATH = '" + SqlText(Path) + "' AND CUSTOMPROPERTIES.OBJECT ='" + SqlText(Object) + "' ORDER BY CUSTOMPROPERTIESCODE" ;
			return base.GetCustomField(Database.Connectionstring,strSql);
		}

		/// <summary>
		/// Uses the same prefix rule as CustomFields, but matches OBJECT exactly and does not call
		/// GetParentName.
		/// </summary>
		public bool HasObjectCount(string path,string ObjectName)
		{
			bool rFlag=false;
			DataTable dt1;
			string strSql;
			strSql="SELECT PATH FROM CUSTOMPROPERTIES WHERE OBJECT ='"+SqlText(ObjectName)+"'";
			dt1=base.GetCustomField(Database.Connectionstring,strSql);
			for(int i=0;i<dt1.Rows.Count;i++)
			{
				if(path.StartsWith(dt1.Rows[i][0].ToString()))
				{
					rFlag=true;
					break;
				}
			}
			return rFlag;
		}

		public bool IsExistCustomValues(string path)
		{
			bool rFlag=false;
			string sql = "SELECT COUNT(*) FROM CUSTOMPROPERTIES WHERE UPPER(PATH) = UPPER('" + SqlText(path) + "')";
			DataTable dt = base.GetCustomField(Database.Connectionstring,sql);
			// Reads the first row without checking the row count, relying on COUNT(*) to return
			// one row.
			if (Convert.ToInt64(dt.Rows[0][0]) != 0)
			{
				rFlag=true;
			}
			else
			{
				rFlag=false;
			}
			return rFlag;
		}

		public void AddCustomValues(long ObjectCode,string ObjectType, string CustomPath,GroupBox grpCustomField,TextBox txtTemp, DateTimePicker dtTemp,string ObjectName)
		{
			string sql = "";
            GeneralUtility GU = new GeneralUtility();
			foreach (Control ctrlFrequency in grpCustomField.Controls)
				{
					// Saves only controls of exactly txtTemp's type that have non-empty text,
					// using the control's Tag as the field name. Every value is stored under
					// CustomPath + "\" + ObjectName. The result of each insert is ignored.
					if (ctrlFrequency.GetType() == txtTemp.GetType() && ctrlFrequency.Text != "")
						{
                        sql = "INSERT INTO CUSTOMPROPERTIESVALUES (OBJECTCODE, OBJECTTYPE, CUSTOMFIELDNAME, " + 
                                  "CUSTOMFIELDVALUE, CUSTOMPATH) VALUES(" + 
                               ObjectCode + ", '" + SqlText(ObjectType) + "', '" +  SqlText(Convert.ToString(ctrlFrequency.Tag)) + "', '" +
                               SqlText(ctrlFrequency.Text) + "', '" + SqlText(CustomPath +"\\"+ObjectName) + "')"; 
                        base.AddCustomField(Database.Connectionstring,sql);
						}
					// When dtTemp is null, date controls are skipped. Otherwise the control text
					// is parsed by Convert.ToDateTime, which throws on unparsable text, and is
					// then reformatted by GetDateAsString.
					if (dtTemp != null)
					{
					if (ctrlFrequency.GetType() == dtTemp.GetType())
						{
						sql = "INSERT INTO CUSTOMPROPERTIESVALUES (OBJECTCODE, OBJECTTYPE, CUSTOMFIELDNAME, " + 
							"CUSTOMFIELDVALUE, CUSTOMPATH) VALUES(" + 
							ObjectCode + ", '" + SqlText(ObjectType) + "', '" +  SqlText(Convert.ToString(ctrlFrequency.Tag)) + "', '" +
							 GU.GetDateAsString(Convert.ToDateTime(ctrlFrequency.Text)) + "', '" + SqlText(CustomPath  + "\\"+ObjectName) +"')"; 
						base.AddCustomField(Database.Connectionstring,sql);
						}
					}
				}
		}

		public bool RemoveCustomValues(string path)
		{
            // Deletes field definitions whose PATH equals path exactly. Stored values are not
            // touched; RemoveCustomPropertiesValues clears those by CUSTOMPATH.
            string sql = "DELETE FROM CUSTOMPROPERTIES WHERE PATH = '" + SqlText(path) + "'";
            return base.AddCustomField(Database.Connectionstring,sql);

		}

		public bool RemoveCustomPropertiesValues(string path)
		{
            string sql = "DELETE FROM CUSTOMPROPERTIESVALUES WHERE CUSTOMPATH = '" + SqlText(path) + "'";
            return base.AddCustomField(Database.Connectionstring,sql);
		}		

		public DataTable GetDatatype(string ObjectName,string path)
		{
			DataTable dt=new DataTable();
			try
			{
				string Sql="SELECT DATATYPES FROM CUSTOMPROPERTIES WHERE OBJECT ='"+SqlText(ObjectName)+"' AND PATH ='"+SqlText(path)+"'";
				dt=base.GetCustomField(Database.Connectionstring,Sql);
			}
			catch
			{
				// On any exception the method returns null rather than an empty table.
				dt=null;
			}
			return dt;
		}

		public DataTable GetCustomPropertiespath()
		{
			string Sql="SELECT DISTINCT PATH FROM CUSTOMPROPERTIES";
			return base.GetCustomField(Database.Connectionstring,Sql);

		}

		public DataTable GetCustomFieldObject(string Path)
		{
			string Sql="SELECT DISTINCT OBJECT FROM CUSTOMPROPERTIES WHERE PATH='"+SqlText(Path)+"'";
			return base.GetCustomField(Database.Connectionstring,Sql);
		}
	}
}
