/*
 * Keeps each user's sensing locations in the SENSINGINFO table: a watched path, its location type,
 * a storing location and an ISSENSING flag. Every method builds its SQL, creates a fresh
 * IxmeRia.Sense, and calls SetSensingPath for changes or GetSensinInformation for reads, with text
 * values passed through QuoteSqlText. Writes return that call's bool. StartSensing and StopSensing
 * switch the flag on all of a user's rows, and IsSensing reads it back from one row.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using IxmeRia;
namespace SolriMex
{
	/// <summary>
	/// Summary description for Sense.
	/// </summary>
	public class Sense
	{
		string sOriginalLocation = "";
		ArrayList sTempLocation = new ArrayList();

		public Sense()
		{
			
		}

		/// <summary>
		/// A single quote becomes two so the text fits inside a '...' literal: it's becomes it''s;
		/// null stays null.
		/// </summary>
		private static string QuoteSqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		#region "Sense Document"

		/// <summary>
		/// The five values rely on the table's column order. No duplicate check happens here;
		/// calling CheckforDuplicateSensingLocation first keeps a second row for the same user and
		/// path out.
		/// </summary>
		public bool SetLocation (long UserCode,string pathtoSense,string LocationType,long StoringLocation,int StartSensing)
		{
			bool Status = false;
			IxmeRia.Sense DatabaseActions = new IxmeRia.Sense() ;

			string sqlqurey = "INSERT INTO SENSINGINFO VALUES(" + UserCode + ",'" + QuoteSqlText(pathtoSense) + "','" + QuoteSqlText(LocationType) + "'," +StoringLocation +","+StartSensing+")";

			if(DatabaseActions.SetSensingPath(Database.Connectionstring,sqlqurey))
				Status = true;
			else 
				Status = false; 
			
			return (Status);
		}

		/// <summary>
		/// Deletes every row for that user whose path matches the text exactly.
		/// </summary>
		public bool RemoveSensngLocation ( long UserCode, string SensingLocation)
		{
			IxmeRia.Sense DatabaseActions = new IxmeRia.Sense() ;
			bool Status = false;
			string SqlQuery = "DELETE FROM SENSINGINFO WHERE USERCODE=" + UserCode +" AND PATHTOSENSE = '" + QuoteSqlText(SensingLocation) + "'" ; 

			if(DatabaseActions.SetSensingPath(Database.Connectionstring,SqlQuery))
				Status = true;
			else 
				Status = false;
			
			return (Status);
		}

		/// <summary>
		/// Returns only PATHTOSENSE, whereas GetSensingLocation returns the path together with its
		/// type and storing location.
		/// </summary>
		public DataTable GetMySensingLocations (long UserCode)
		{
			IxmeRia.Sense DatabaseActions = new IxmeRia.Sense() ;
			string SqlQuery = "SELECT PATHTOSENSE FROM SENSINGINFO WHERE USERCODE =" + UserCode;

			return ( DatabaseActions.GetSensinInformation ( Database.Connectionstring,SqlQuery));
		}

		/// <summary>
		/// Looks a location up by path and user; several rows come back if the same path was added
		/// more than once.
		/// </summary>
		public DataTable GetStoringLocation ( string SensingLocation , long UserCode)
		{
			IxmeRia.Sense DatabaseActions = new IxmeRia.Sense() ;
			string SqlQuery = "SELECT LOCATIONTYPE,STORINGLOCATION FROM SENSINGINFO WHERE PATHTOSENSE='" + QuoteSqlText(SensingLocation) + "' AND USERCODE =" + UserCode;

			return ( DatabaseActions.GetSensinInformation ( Database.Connectionstring,SqlQuery));
		}

		
		public DataTable GetSensingLocation ( long UserCode )
		{
			DataTable  SensingInformation = new DataTable();

			IxmeRia.Sense DatabaseActions = new IxmeRia.Sense() ;
			string SqlQuery = "Select PATHTOSENSE,LOCATIONTYPE,STORINGLOCATION FROM SENSINGINFO WHERE USERCODE = " + UserCode ;
			
			SensingInformation = DatabaseActions.GetSensinInformation (Database.Connectionstring,SqlQuery);   

			return ( SensingInformation );
		}

		/// <summary>
		/// Only the first returned row is read, so the user counts as sensing when that row's
		/// ISSENSING is non-zero, and no rows means false. StartSensing and StopSensing keep all of
		/// a user's rows in step, but a later SetLocation row may carry a different flag.
		/// </summary>
		public bool IsSensing(long UserCode)
		{
						
			DataTable  SensingInformation = new DataTable();
			bool IsSensing = false;
			int Isensing = 0;

			IxmeRia.Sense DatabaseActions = new IxmeRia.Sense() ;
			string SqlQuery = "SELECT ISSENSING FROM SENSINGINFO WHERE USERCODE = " + UserCode ;
			
			SensingInformation = DatabaseActions.GetSensinInformation (Database.Connectionstring,SqlQuery); 	
		
			if ( SensingInformation.Rows.Count > 0 )
			{
				Isensing = Convert.ToInt32(SensingInformation.Rows[0][0].ToString());
				if  (Isensing == 0 )
					IsSensing = false;
				else
					IsSensing = true;
			}
			else
				IsSensing = false ;

			return ( IsSensing);
		}

		/// <summary>
		/// Sets the flag on every location of the user at once; StopSensing clears it in the same
		/// way.
		/// </summary>
		public bool StartSensing(long UserCode)
		{
			string SqlQuery = "UPDATE SENSINGINFO SET ISSENSING = 1 WHERE USERCODE =" + UserCode;
			IxmeRia.Sense DatabaseActions = new IxmeRia.Sense() ;

			return(DatabaseActions.SetSensingPath(Database.Connectionstring,SqlQuery));  
		}

		public bool StopSensing(long UserCode)
		{
			string SqlQuery = "UPDATE SENSINGINFO SET ISSENSING = 0 WHERE USERCODE = " + UserCode;
			IxmeRia.Sense DatabaseActions = new IxmeRia.Sense() ;

			return(DatabaseActions.SetSensingPath(Database.Connectionstring,SqlQuery));  
		}

		/// <summary>
		/// Despite the parameter name, the text is compared with PATHTOSENSE, not STORINGLOCATION.
		/// A count above zero means a duplicate, and a null or empty result counts as none.
		/// </summary>
		public bool CheckforDuplicateSensingLocation ( string newStoringLocation ,long UserCode)
		{
			DataTable  SensingInformation = new DataTable();
			int Duplicatecount = 0 ;
			bool IsDuplicate = false;

			IxmeRia.Sense DatabaseActions = new IxmeRia.Sense() ;
			string SqlQuery = "SELECT COUNT(*) FROM SENSINGINFO WHERE USERCODE = " + UserCode + " AND PATHTOSENSE='" + QuoteSqlText(newStoringLocation) + "'";
			
			SensingInformation = DatabaseActions.GetSensinInformation (Database.Connectionstring,SqlQuery); 	
		
			if (SensingInformation != null && SensingInformation.Rows.Count > 0 )
			{
				Duplicatecount = Convert.ToInt32(SensingInformation.Rows[0][0].ToString());
			}
			else
			{
				Duplicatecount = 0;
			}
				if  (Duplicatecount == 0 )
					IsDuplicate = false;
				else IsDuplicate = true;
			
           return (IsDuplicate);
		}
		
		#endregion 

	}
}
