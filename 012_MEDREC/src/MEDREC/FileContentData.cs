/*
 * Fetches the stored content of one file by its code and returns a DataTable, or returns null
 * after showing the error in a message box.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace MEDREC
{
    class FileContentData : MEDREC.Database
    {
        string connectionString =  "";

        public FileContentData(string ConnectionString)
        {
            this.connectionString = ConnectionString;
        }
        public DataTable GetFileContent(long fileCode)
        {
            try
            {
                // fileCode is appended as text to the decoded query string, so 1234 adds the
                // characters "1234" to its end.
                string query = StringDecoder.DecodeUnicodeBase64("UwBFAEwARQBDAFQAIABGAEkATABFAE0AQQBTAFQARQBSAC4ARgBJAEwARQBDAE8ATgBUAEUATgBUACAARgBSAE8ATQAgAEYASQBMAEUATQBBAFMAVABFAFIAIABXAEgARQBSAEUAIABGAEkATABFAE0AQQBTAFQARQBSAC4ARgBJAEwARQBDAE8ARABFAD0A") + fileCode;
                MEDREC.Database database = new MEDREC.Database();
                return database.getData(query, this.connectionString);
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message);
                return null;
            }
        }
    }
}
