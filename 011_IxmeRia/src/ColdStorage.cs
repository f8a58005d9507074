/*
 * Fetches rows from Firebird for a caller-supplied query: a new connection is opened, a data
 * adapter fills a DataSet and its first table is returned. Any exception yields null, while a
 * query that matches nothing gives an empty table.
 */
namespace IxmeRia
{
    using FirebirdSql.Data.FirebirdClient;
    using System.Data;

    public class ColdStorage
    {
        public DataTable LoadFilesFromColdStorage(string ConnectionString, string Query)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable();
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();
                new FbDataAdapter(Query, connection).Fill(dataSet);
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
