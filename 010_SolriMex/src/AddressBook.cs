/*
 * Reads and writes an address book of contacts and contact groups kept in the PERSONAL_INFO,
 * BUSINESS_INFO, GROUP_DETAIL and GROUP_MEMBER tables. Every method builds one SQL statement as
 * text and passes it, with the caller's connection string, to an inherited helper.
 * AddDelectAddressBook runs inserts, updates and deletes, GetUserAddressBook runs queries that
 * return a DataTable, and CheckDuplicate runs existence tests. Text values go through SqlText
 * before being placed between quotes, while numeric codes are appended unquoted. A contact's
 * personal and business rows share a USERCODE, and group membership rows link a GROUPCODE to a
 * USERCODE.
 */
using System;
using System.Data;
using System.Globalization;

namespace SolriMex
{
	public class AddressBook:IxmeRia.AddressBook
	{
		/// <summary>
		/// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. it's
		/// becomes it''s. Null comes back as null, and concatenating null into the statement
		/// produces an empty literal ''.
		/// </summary>
		private static string SqlText(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		/// <summary>
		/// Inserts one PERSONAL_INFO row owned by AUTHORCODE. USERCODE is absent from the column
		/// list, so its value is left to the table definition. BIRTHDAY is stored as the text
		/// given; GetDateAsString can produce it in MM/dd/yyyy form.
		/// </summary>
		public bool AddPersonalInfo(String Connectionstring,long AUTHORCODE,String TITLE,String FIRSTNAME,
			String MIDDLENAME,String LASTNAME,String GENDER,String BIRTHDAY,String ADDRESS,String CITY,
			String ZIPCODE,String STATE,String COUNTRY,String CONTACT,String FAX,String EMAIL)
		{
			 string sql = "INSERT INTO PERSONAL_INFO(AUTHORCODE, TITLE, FIRSTNAME, MIDDLENAME, LASTNAME, GENDER, " +
			 "BIRTHDAY, ADDRESS, CITY, ZIPCODE, STATE, COUNTRY, CONTACT, FAX, EMAIL) VALUES" +
			 "("+AUTHORCODE+",'"+SqlText(TITLE)+"','"+SqlText(FIRSTNAME)+"','"+ SqlText(MIDDLENAME) +"','"+SqlText(LASTNAME)+
			 "','"+SqlText(GENDER) + "','"+SqlText(BIRTHDAY)+"','"+SqlText(ADDRESS)+"','"+SqlText(CITY)+ "','"+SqlText(ZIPCODE)+"','"+SqlText(STATE)+
			 "','"+SqlText(COUNTRY)+"','"+ SqlText(CONTACT) + "' , '"+SqlText(FAX)+"' ,'"+SqlText(EMAIL)+"')";
			return base.AddDelectAddressBook(Connectionstring,sql);
		}

		/// <summary>
		/// Inserts the BUSINESS_INFO row for a USERCODE, with NAME stored in COMPANY_NAME. The
		/// listing and search queries show a contact only when this row and a PERSONAL_INFO row
		/// share that USERCODE.
		/// </summary>
		public bool AddBusinessInfo(String Connectionstring,long USERCODE,String NAME,String JOBTITLE,
			String DEPARTMENT,String ADDRESS,String CITY,String STATE,String ZIPCODE,String COUNTRY,String PHONE1,
			String PHONE2, String FAX)
		{
			  string sql = "INSERT INTO BUSINESS_INFO(USERCODE, COMPANY_NAME, JOBTITLE, DEPARTMENT, ADDRESS, CITY, STATE, ZIPCODE, "+
			  				"COUNTRY, PHONE1, PHONE2, FAX) VALUES" +  
			  				"("+USERCODE+",'"+SqlText(NAME)+"','"+SqlText(JOBTITLE)+"','"+SqlText(DEPARTMENT)+ "','"+SqlText(ADDRESS)+"','"+SqlText(CITY)+"','"+SqlText(STATE)+"','"+SqlText(ZIPCODE)+
			  				"','"+SqlText(COUNTRY)+"','"+ SqlText(PHONE1) + "','"+SqlText(PHONE2)+ "','"+SqlText(FAX)+"')";
			return base.AddDelectAddressBook(Connectionstring,sql);
		}

		/// <summary>
		/// Overwrites every personal column of the rows with this USERCODE. A null argument writes
		/// '' rather than keeping the old value, so the full record must be passed.
		/// </summary>
		public bool UpdatePersonalInfo(String Connectionstring,long USERCODE,String TITLE,String FIRSTNAME,
			String MIDDLENAME,String LASTNAME,String GENDER,String BIRTHDAY,String ADDRESS,String CITY,
			String ZIPCODE,String STATE,String COUNTRY,String CONTACT,String FAX,String EMAIL)
		{
			 string sql = "UPDATE PERSONAL_INFO SET TITLE = '" + SqlText(TITLE) + 
								"', FIRSTNAME = '"+ SqlText(FIRSTNAME) + 
								"', MIDDLENAME = '"+ SqlText(MIDDLENAME) + 
								"', LASTNAME = '"+ SqlText(LASTNAME) + 
								"', GENDER = '"+ SqlText(GENDER) + 
								"', BIRTHDAY = '"+ SqlText(BIRTHDAY) + 
								"', ADDRESS = '"+ SqlText(ADDRESS) + 
								"', CITY = '"+ SqlText(CITY) + 
								"', ZIPCODE = '"+ SqlText(ZIPCODE) + 
								"', STATE = '"+ SqlText(STATE) + 
								"', COUNTRY = '"+ SqlText(COUNTRY) + 
								"', CONTACT = '"+ SqlText(CONTACT) + 
								"', FAX = '"+ SqlText(FAX) + 
								"', EMAIL = '"+ SqlText(EMAIL) + 
								"' WHERE USERCODE=" + USERCODE;
			return base.AddDelectAddressBook(Connectionstring,sql);
		}

		/// <summary>
		/// Like UpdatePersonalInfo, this rewrites every business column for the USERCODE, and null
		/// arguments become ''.
		/// </summary>
		public bool UpdateBusinessInfo(String Connectionstring,long USERCODE,String NAME,String JOBTITLE,
			String DEPARTMENT,String ADDRESS,String CITY,String STATE,String ZIPCODE,String COUNTRY,String PHONE1,
			String PHONE2, String FAX)
		{
			string sql = "UPDATE BUSINESS_INFO SET COMPANY_NAME = '" + SqlText(NAME) + 
						"', JOBTITLE = '" + SqlText(JOBTITLE) + 
						"', DEPARTMENT = '"+ SqlText(DEPARTMENT) + 
						"', ADDRESS = '"+ SqlText(ADDRESS) + 
						"', CITY = '"+ SqlText(CITY) + 
						"', STATE = '"+ SqlText(STATE) + 
						"', ZIPCODE = '"+ SqlText(ZIPCODE) + 
						"', COUNTRY = '"+ SqlText(COUNTRY) + 
						"', PHONE1 = '"+ SqlText(PHONE1) + 
						"', PHONE2 = '"+ SqlText(PHONE2) + 
						"', FAX = '"+ SqlText(FAX) + 
						"' WHERE USERCODE = " + USERCODE;
			return base.AddDelectAddressBook(Connectionstring,sql);
		}
		 
		 
		/// <summary>
		/// Deletes only the personal row. The business row and any GROUP_MEMBER rows for the same
		/// code remain until RemoveUserBusinessInfo or the group methods remove them.
		/// </summary>
		public bool RemoveUserPersonalInfo(String Connectionstring,Int64 UserCode)
		{
		    string strSql = "DELETE FROM PERSONAL_INFO WHERE USERCODE=" + UserCode;
			return base.AddDelectAddressBook(Connectionstring,strSql);
		}

		public bool RemoveUserBusinessInfo(String Connectionstring,Int64 UserCode)
		{
		    string strSql = "DELETE FROM BUSINESS_INFO WHERE USERCODE=" + UserCode;
			return base.AddDelectAddressBook(Connectionstring,strSql);
		}

		/// <summary>
		/// The comma join with PERSONAL_INFO.USERCODE=BUSINESS_INFO.USERCODE acts as an inner join,
		/// so a contact missing either row is left out. Rows are limited to contacts whose
		/// AUTHORCODE matches.
		/// </summary>
		public DataTable LoadAddressBookToDisplay(String Connectionstring,long Authorcode)
		{
			string strSql = "SELECT PERSONAL_INFO.FIRSTNAME,PERSONAL_INFO.LASTNAME,PERSONAL_INFO.BIRTHDAY,PERSONAL_INFO.CONTACT,PERSONAL_INFO.EMAIL,BUSINESS_INFO.COMPANY_NAME,"+
						    "BUSINESS_INFO.JOBTITLE,BUSINESS_INFO.DEPARTMENT,BUSINESS_INFO.FAX FROM PERSONAL_INFO,BUSINESS_INFO WHERE PERSONAL_INFO.USERCODE=BUSINESS_INFO.USERCODE AND PERSONAL_INFO.AUTHORCODE="
						    +Authorcode;
			return base.GetUserAddressBook(Connectionstring,strSql);
		}
		/// <summary>
		/// Uses the same join and author filter as LoadAddressBookToDisplay, so a name appears only
		/// when a business row exists for that contact.
		/// </summary>
		public DataTable LoadUserName(String Connectionstring,long Authorcode)
		{
			string strSql = "SELECT PERSONAL_INFO.FIRSTNAME,PERSONAL_INFO.LASTNAME FROM PERSONAL_INFO,BUSINESS_INFO WHERE PERSONAL_INFO.USERCODE=BUSINESS_INFO.USERCODE AND PERSONAL_INFO.AUTHORCODE="
						    +Authorcode;
			return base.GetUserAddressBook(Connectionstring,strSql);
		}

		/// <summary>
		/// Joins only PERSONAL_INFO and GROUP_MEMBER, so members appear here even without a
		/// business row.
		/// </summary>
		public DataTable LoadUserNameGroupMember(String Connectionstring,long GroupCode)
		{
			string strSql = "SELECT PERSONAL_INFO.FIRSTNAME, PERSONAL_INFO.LASTNAME FROM PERSONAL_INFO,GROUP_MEMBER"+
							  " WHERE PERSONAL_INFO.USERCODE=GROUP_MEMBER.USERCODE AND GROUP_MEMBER.GROUPCODE="+GroupCode;
			return base.GetUserAddressBook(Connectionstring,strSql);
		}
		/// <summary>
		/// Returns the highest USERCODE in PERSONAL_INFO, e.g. 12 when the stored codes are 3, 7
		/// and 12. MAX over an empty table still returns one row holding NULL, and the DBNull test
		/// turns that into 0.
		/// </summary>
		public Int64 GetUserCode(string ConnectionString, string UserName) 
		{
			Int64 lUserCode;
			string strSql = "SELECT MAX(USERCODE) FROM PERSONAL_INFO";
			DataTable dtTable = base.GetUserAddressBook(ConnectionString,strSql);
			if (dtTable.Rows.Count > 0 && dtTable.Rows[0][0] != DBNull.Value) 
			{
				lUserCode = Convert.ToInt64(dtTable.Rows[0][0].ToString());
			} 
			else 
				lUserCode = 0;
			return lUserCode;
		}

		/// <summary>
		/// Takes the USERCODE of the first row whose EMAIL matches exactly. With no match, Rows[0]
		/// throws, so CheckDuplicateEmailID can be used to confirm the address exists first.
		/// </summary>
		public Int64 GetSpecificUserCode(String Connectionstring,String Email)
		{
		    string strSql = "SELECT USERCODE FROM PERSONAL_INFO WHERE EMAIL='"+SqlText(Email)+"'";
			DataTable dtTable=base.GetUserAddressBook(Connectionstring,strSql);
			return Convert.ToInt64(dtTable.Rows[0][0].ToString());
		}

		/// <summary>
		/// The result comes directly from CheckDuplicate, run on a query that selects matching
		/// EMAIL values from all contacts, regardless of author.
		/// </summary>
		public bool CheckDuplicateEmailID(string Connectionstrng,string EmailID)
		{
			string strSql = "SELECT EMAIL FROM PERSONAL_INFO WHERE EMAIL='"+SqlText(EmailID)+"'";
			bool flag;
			return flag=base.CheckDuplicate(Connectionstrng,strSql);
		}
		/// <summary>
		/// Reads EMAILID from USERMASTER, not from the address-book tables.
		/// </summary>
		public DataTable GetLoginUserEmail(string Connectionstring,long UserCode)
		{
			string strSql="SELECT EMAILID FROM USERMASTER WHERE USERCODE="+UserCode;
			return base.GetUserAddressBook(Connectionstring,strSql);
		}

		public DataTable GetPersonalInformation(String Connectionstring,long UserCode)
		{
			string strSql = "SELECT  TITLE, FIRSTNAME, MIDDLENAME, LASTNAME, GENDER, BIRTHDAY, ADDRESS, " +
							"CITY, ZIPCODE, STATE, COUNTRY, CONTACT, FAX, EMAIL FROM PERSONAL_INFO WHERE USERCODE="
						    +UserCode;
			return base.GetUserAddressBook(Connectionstring,strSql);
		}

		public DataTable GetBusinessInformation(String Connectionstring,Int64 UserCode)
		{
			string strSql = "SELECT COMPANY_NAME, JOBTITLE, DEPARTMENT, ADDRESS, CITY, STATE, ZIPCODE, " +
							"COUNTRY, PHONE1, PHONE2, FAX FROM BUSINESS_INFO WHERE USERCODE="+UserCode;
			return base.GetUserAddressBook(Connectionstring,strSql);
		}

		/// <summary>
		/// LIKE '%text%' matches the text anywhere in the first name, so 'an' matches Dana. An
		/// empty FirstName gives '%%', which matches every non-null first name. Only contacts that
		/// have both rows and belong to AuthorCode are returned.
		/// </summary>
		public DataTable GetUserSearch(String Connectionstring,String FirstName,Int64 AuthorCode)
		{
			string strSql = "SELECT PERSONAL_INFO.FIRSTNAME,PERSONAL_INFO.LASTNAME,PERSONAL_INFO.BIRTHDAY,PERSONAL_INFO.CONTACT,PERSONAL_INFO.EMAIL,BUSINESS_INFO.COMPANY_NAME,"+
				"BUSINESS_INFO.JOBTITLE,BUSINESS_INFO.DEPARTMENT,BUSINESS_INFO.FAX FROM PERSONAL_INFO,BUSINESS_INFO WHERE PERSONAL_INFO.USERCODE=BUSINESS_INFO.USERCODE AND PERSONAL_INFO.FIRSTNAME like '%"+SqlText(FirstName)+"%' AND AUTHORCODE="+AuthorCode;
			return base.GetUserAddressBook(Connectionstring,strSql);
		}

		/// <summary>
		/// Inserts a group owned by AUTHORCODE. GROUPCODE is not in the column list, and
		/// GetGroupCode reads the largest stored value.
		/// </summary>
		public bool AddGroupDetail(String Connectionstring,long AUTHORCODE,String GROUPNAME,String ADDRESS,String CITY,
			String STATE,String ZIPCODE,String COUNTRY,String PHONE,String FAX,String NOTES)
		{
			string sql = "INSERT INTO GROUP_DETAIL(AUTHORCODE, GROUPNAME, ADDRESS, CITY, STATE, ZIPCODE, COUNTRY, " +
			"PHONE, FAX, NOTES) VALUES" +
			"("+AUTHORCODE+",'"+SqlText(GROUPNAME)+"','"+SqlText(ADDRESS)+"','"+SqlText(CITY)+ "','"+SqlText(STATE)+"','"+SqlText(ZIPCODE)+
			"','"+SqlText(COUNTRY)+ "','"+SqlText(PHONE)+"' , '"+SqlText(FAX)+"' ,'"+SqlText(NOTES)+"')";
			return base.AddDelectAddressBook(Connectionstring,sql);
		}

		/// <summary>
		/// Adds one membership row, linking a group to a contact by their codes.
		/// </summary>
		public bool AddGroupMember(String Connectionstring,long GROUPCODE,long USERCODE)
		{
			string sql = "INSERT INTO GROUP_MEMBER(GROUPCODE, USERCODE) VALUES ("+GROUPCODE+","+USERCODE+")";
			return base.AddDelectAddressBook(Connectionstring,sql);
		}

		public bool UpdateGroupDetail(String Connectionstring,long GROUPCODE,String GROUPNAME,String ADDRESS,String CITY,
			String STATE,String ZIPCODE,String COUNTRY,String PHONE,String FAX,String NOTES)
		{
			 string sql = "UPDATE GROUP_DETAIL SET GROUPNAME = '" + SqlText(GROUPNAME) + 
								"', ADDRESS = '"+ SqlText(ADDRESS) + 
								"', CITY = '"+ SqlText(CITY) + 
								"', STATE = '"+ SqlText(STATE) + 
								"', ZIPCODE = '"+ SqlText(ZIPCODE) + 
								"', COUNTRY = '"+ SqlText(COUNTRY) + 
								"', PHONE = '"+ SqlText(PHONE) + 
								"', FAX = '"+ SqlText(FAX) + 
								"', NOTES = '"+ SqlText(NOTES) + 
								"' WHERE GROUPCODE=" + GROUPCODE;
			return base.AddDelectAddressBook(Connectionstring,sql);
		}

		/// <summary>
		/// Deletes every member row of the group, the same statement RemoveGroupMember runs.
		/// UpdateGroupMember1 can then add members back one at a time to rebuild the list.
		/// </summary>
		public bool UpdateGroupMember(String Connectionstring,long GROUPCODE)
		{
			string sql = "DELETE FROM GROUP_MEMBER WHERE GROUPCODE="+GROUPCODE;
			return base.AddDelectAddressBook(Connectionstring,sql);
		}
		/// <summary>
		/// Builds the same insert as AddGroupMember, adding one contact to the group.
		/// </summary>
		public bool UpdateGroupMember1(String Connectionstring,long GROUPCODE,long USERCODE)
		{
			string sql = "INSERT INTO GROUP_MEMBER(GROUPCODE, USERCODE) VALUES ("+GROUPCODE+","+USERCODE+")";
			return base.AddDelectAddressBook(Connectionstring,sql);
		}
		/// <summary>
		/// Removes only the GROUP_DETAIL row. Member rows for the same code need RemoveGroupMember.
		/// </summary>
		public bool RemoveGroupDetail(String Connectionstring,Int64 GroupCode)
		{
		    string strSql = "DELETE FROM GROUP_DETAIL WHERE GROUPCODE=" + GroupCode;
			return base.AddDelectAddressBook(Connectionstring,strSql);
		}

		public bool RemoveGroupMember(String Connectionstring,Int64 GroupCode)
		{
		    string strSql = "DELETE FROM GROUP_MEMBER WHERE GROUPCODE=" + GroupCode;
			return base.AddDelectAddressBook(Connectionstring,strSql);
		}

		/// <summary>
		/// Uses the same MAX pattern as GetUserCode: it returns the highest GROUPCODE, or 0 when
		/// the table is empty and MAX yields NULL.
		/// </summary>
		public Int64 GetGroupCode(string ConnectionString, string GroupName) 
		{
			Int64 lGroupCode;
			string strSql = "SELECT MAX(GROUPCODE) FROM GROUP_DETAIL";
			DataTable dtTable = base.GetUserAddressBook(ConnectionString,strSql);
			if (dtTable.Rows.Count > 0 && dtTable.Rows[0][0] != DBNull.Value) 
			{
				lGroupCode = Convert.ToInt64(dtTable.Rows[0][0].ToString());
			} 
			else 
				lGroupCode = 0;
			return lGroupCode;
		}
		/// <summary>
		/// Looks up the group by exact name and returns the first GROUPCODE found. The Rows.Count
		/// test turns the no-match case into 0.
		/// </summary>
		public Int64 GetGroupCodeUpdate(string ConnectionString, string GroupName) 
		{
			Int64 lGroupCode;
			string strSql = "SELECT GROUPCODE FROM GROUP_DETAIL WHERE GROUPNAME='"+SqlText(GroupName)+"'";
			DataTable dtTable = base.GetUserAddressBook(ConnectionString,strSql);
			if (dtTable.Rows.Count > 0) 
			{
				lGroupCode = Convert.ToInt64(dtTable.Rows[0][0].ToString());
			} 
			else 
				lGroupCode = 0;
			return lGroupCode;
		}
		/// <summary>
		/// Returns the first USERCODE whose FIRSTNAME equals the name exactly. If two contacts
		/// share a first name, the first row returned decides the result. With no match, Rows[0]
		/// throws.
		/// </summary>
		public Int64 GetSpecificUserCodeForGroup(String Connectionstring,String FirstName)
		{
			string strSql = "SELECT USERCODE FROM PERSONAL_INFO WHERE FIRSTNAME='"+SqlText(FirstName)+"'";
			DataTable dtTable=base.GetUserAddressBook(Connectionstring,strSql);
			return Convert.ToInt64(dtTable.Rows[0][0].ToString());
		}

		/// <summary>
		/// Runs the same query and fallback as GetGroupCodeUpdate: the first matching GROUPCODE, or
		/// 0.
		/// </summary>
		public Int64 GetSpecificGroupCode(String Connectionstring,String GroupName)
		{
			Int64 lGroupCode;
			string strSql = "SELECT GROUPCODE FROM GROUP_DETAIL WHERE GROUPNAME='"+SqlText(GroupName)+"'";
			DataTable dtTable=base.GetUserAddressBook(Connectionstring,strSql);
			if (dtTable.Rows.Count > 0) 
				lGroupCode = Convert.ToInt64(dtTable.Rows[0][0].ToString());
			else 
				lGroupCode = 0;
			return lGroupCode;
		}

		/// <summary>
		/// Returns UserCode unchanged when it appears in any group and 0 otherwise, so a nonzero
		/// result means the contact belongs to at least one group.
		/// </summary>
		public long GetUserCodeFromGroupMember(String Connectionstring,long UserCode)
		{
		    string strSql = "SELECT USERCODE FROM GROUP_MEMBER WHERE USERCODE="+UserCode;
			DataTable dt=base.GetUserAddressBook(Connectionstring,strSql);
			if(dt.Rows.Count>0)
			{
				UserCode=Convert.ToInt64(dt.Rows[0][0].ToString());
			}
			else
				UserCode=0;
			return UserCode;
		}

		/// <summary>
		/// Lists the groups owned by one author, with no join.
		/// </summary>
		public DataTable LoadGroupDetailToDisplay(String Connectionstring,long Authorcode)
		{
			string strSql = "SELECT GROUPNAME,ADDRESS,CITY,STATE,ZIPCODE,COUNTRY,PHONE,FAX,NOTES FROM GROUP_DETAIL WHERE AUTHORCODE="
				+Authorcode;
			return base.GetUserAddressBook(Connectionstring,strSql);
		}

		/// <summary>
		/// A three-way join, so group members lacking a BUSINESS_INFO row are left out of this
		/// listing.
		/// </summary>
		public DataTable LoadGroupMemberToDisplay(String Connectionstring,long GroupCode)
		{
			string strSql = "SELECT PERSONAL_INFO.FIRSTNAME,PERSONAL_INFO.LASTNAME,PERSONAL_INFO.BIRTHDAY,PERSONAL_INFO.CONTACT,PERSONAL_INFO.EMAIL,BUSINESS_INFO.COMPANY_NAME,"+
						" BUSINESS_INFO.JOBTITLE,BUSINESS_INFO.DEPARTMENT,BUSINESS_INFO.FAX FROM PERSONAL_INFO,BUSINESS_INFO,GROUP_MEMBER WHERE PERSONAL_INFO.USERCODE=BUSINESS_INFO.USERCODE AND PERSONAL_INFO.USERCODE=GROUP_MEMBER.USERCODE AND GROUP_MEMBER.GROUPCODE="
						+GroupCode;
			return base.GetUserAddressBook(Connectionstring,strSql);
		}

		public DataTable GetGroupDetailInformation(String Connectionstring,long GroupCode)
		{
			string strSql = "SELECT  GROUPNAME, ADDRESS, CITY, STATE, ZIPCODE, COUNTRY, PHONE, FAX, NOTES FROM GROUP_DETAIL WHERE GROUPCODE="
					+GroupCode;
			return base.GetUserAddressBook(Connectionstring,strSql);
		}

		/// <summary>
		/// A substring match on GROUPNAME limited to AuthorCode. An empty GroupName matches every
		/// group of that author that has a name.
		/// </summary>
		public DataTable GetGroupsSearch(String Connectionstring,String GroupName,Int64 AuthorCode)
		{
			string strSql = "SELECT GROUPNAME, ADDRESS, CITY, STATE, ZIPCODE, COUNTRY, PHONE, FAX, NOTES"+
				" FROM GROUP_DETAIL WHERE GROUPNAME like '%"+SqlText(GroupName)+"%' AND AUTHORCODE="+AuthorCode;
			return base.GetUserAddressBook(Connectionstring,strSql);
		}

		/// <summary>
		/// Tests for an exact group name across all authors, because the query has no AUTHORCODE
		/// filter.
		/// </summary>
		public bool CheckDuplicateGroup(string Connectionstrng,string GroupName)
		{
			string strSql = "SELECT GROUPNAME FROM GROUP_DETAIL WHERE GROUPNAME='"+SqlText(GroupName)+"'";
			bool flag;
			return flag=base.CheckDuplicate(Connectionstrng,strSql);
		}
		/// <summary>
		/// Formats the date as a two-digit month, a two-digit day and a four-digit year.
		/// InvariantCulture keeps '/' as the separator, which a culture-specific format would
		/// replace with that culture's own date separator.
		/// </summary>
		public string GetDateAsString(DateTime dt)
		{
			string rdt="";
			rdt =dt.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
			return rdt;
		}
	}
}
