/*
 * Stores, deletes and reads template records in Firebird using caller-supplied SQL, opening one
 * connection per call and closing it in finally. Saving binds the template bytes as a binary
 * parameter, deletion runs a plain statement, and reading returns the first result table or null
 * on failure.
 */
namespace IxmeRia
{
    using FirebirdSql.Data.FirebirdClient;
    using System.Data;

    public class Template
    {
        public bool SaveUpdateTempate(string Connectionstring, string Query, byte[] BLOBData)
        {
            bool flag = false;
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = Connectionstring;
                connection.Open();
                FbCommand command = new FbCommand(Query, connection);
                // Query must contain the @BLOBData placeholder; the bytes travel as a binary
                // parameter rather than as SQL text, so any byte values can be stored.
                command.Parameters.Add("@BLOBData", FbDbType.Binary).Value = BLOBData;
                // Success means only that the statement ran without an exception; it does not
                // confirm that a row was inserted or changed.
                command.ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                flag = false;
                connection.Close();
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        public bool DeleteTemplate(string ConnectionString, string Query)
        {
            bool flag = false;
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();
                new FbCommand(Query, connection).ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                flag = false;
                connection.Close();
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        public DataTable GetTemplateData(string Connectionstring, string Query)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable();
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = Connectionstring;
                connection.Open();
                new FbDataAdapter(Query, connection).Fill(dataSet);
                // An empty table means the query matched nothing; null means something threw.
                table = dataSet.Tables[0];
            }
            catch
            {
                table = null;
            }
            finally
            {
                connection.Close();
            }
            return table;
        }
    }
}
