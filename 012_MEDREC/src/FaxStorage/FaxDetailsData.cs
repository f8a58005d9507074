/*
 * Builds SQL text for fax detail rows by decoding Base64 UTF-16 fragments with StringDecoder and
 * joining them with caller values, then runs it through a new MEDREC Database object on the stored
 * connection string. String inputs pass through EscapeSqlText first, while location IDs are
 * appended as plain numbers. Reads return the DataTable from getData, and writes return the bool
 * from UpdateDatabase.
 */
using System;
using System.Data;
using System.Data.OleDb;

using MEDREC;

namespace FaxStorage
{
    class FaxDetailsData
    {
        //empty connection string
        private string connectionString = "";

        public FaxDetailsData(string ConnectionString)
        {
            this.connectionString = ConnectionString;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, for example
        /// it's becomes it''s. Null passes through as null.
        /// </summary>
        private static string EscapeSqlText(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        public bool SaveFaxDetails(string setValue, string ID)
        {
            // The escaped setValue and ID go between decoded fragments, and the finished text is
            // sent to UpdateDatabase rather than getData.
            string whereclause = StringDecoder.DecodeUnicodeBase64("SQBOAFMARQBSAFQAIABJAE4AVABPACAARgBBAFgAXwBEAEUAVABBAEkATABTACgARgBBAFgAXwBMAE8AQwBBAFQASQBPAE4ALABGAEEAWABfAE4AVQBNAEIARQBSACkAIABWAEEATABVAEUAUwAgACgAJwA=") + EscapeSqlText(setValue) + StringDecoder.DecodeUnicodeBase64("") + EscapeSqlText(ID) + StringDecoder.DecodeUnicodeBase64("JwApAA==");

            Database Obj = new Database();

            return Obj.UpdateDatabase(whereclause, this.connectionString);
        }

        public DataTable GetFaxDetails(long _LocationID)
        {
            // _LocationID is a long, so it is appended as its digits with no quoting or escaping.
            string tsql = StringDecoder.DecodeUnicodeBase64("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEYAQQBYAF8ARABFAFQAQQBJAEwAUwAgAFcASABFAFIARQAgAEYAQQBYAF8ARABFAFQAQQBJAEwAUwAuAEYAQQBYAEkARAA9AA==") + _LocationID;

            Database Obj = new Database();

            return Obj.getData(tsql, this.connectionString);
        }

        public DataTable GetAllFaxDetails()
        {
            //String Select statement
            string tsql = StringDecoder.DecodeUnicodeBase64("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEYAQQBYAF8ARABFAFQAQQBJAEwAUwA=");

            Database Obj = new Database();

            return Obj.getData(tsql, this.connectionString);

        }

        public bool UpdateFaxDetails(long _LocationID, string value, string number)
        {
            // Value is spliced in before number, and both are escaped; a null argument stays null
            // and adds nothing to the concatenated text.
            string whereclause = StringDecoder.DecodeUnicodeBase64("VQBQAEQAQQBUAEUAIABGAEEAWABfAEQARQBUAEEASQBMAFMAIABTAEUAVAAgAEYAQQBYAF8ATABPAEMAQQBUAEkATwBOAD0AJwA=") + EscapeSqlText(value) + StringDecoder.DecodeUnicodeBase64("JwAsAEYAQQBYAF8ATgBVAE0AQgBFAFIAPQAnAA==") + EscapeSqlText(number) + StringDecoder.DecodeUnicodeBase64("JwA=");

            Database Obj = new Database();

            return Obj.UpdateDatabase(whereclause, this.connectionString);
        }

        public string GetFaxNumber(long _LocationID)
        {
            string tsql = StringDecoder.DecodeUnicodeBase64("UwBFAEwARQBDAFQAIABGAEEAWABfAEQARQBUAEEASQBMAFMALgBGAEEAWABfAE4AVQBNAEIARQBSACAARgBSAE8ATQAgAEYAQQBYAF8ARABFAFQAQQBJAEwAUwAgAFcASABFAFIARQAgAEYAQQBYAF8ARABFAFQAQQBJAEwAUwAuAEYAQQBYAEkARAA9AA==") + _LocationID;

            Database Obj = new Database();

            DataTable FaxPatientDetails = Obj.getData(tsql, this.connectionString);

            string faxNo = "";
            // A null table or an empty result gives an empty string instead of an exception.
            if ((FaxPatientDetails != null) && (FaxPatientDetails.Rows.Count > 0))
            {
                // Only the first column of the first row is read, so any further rows are ignored.
                faxNo = FaxPatientDetails.Rows[0][0].ToString();
            }
            return faxNo;
        }


    }
}
