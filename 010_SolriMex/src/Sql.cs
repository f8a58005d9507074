using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace SolriMex
{
    // Runs a query with its values bound as parameters @p0, @p1, ...
    internal static class Sql
    {
        internal static DataTable Select(string Query, params object[] Values)
        {
            DataTable Result = new DataTable();
            using (FbConnection Connection = new FbConnection(Database.Connectionstring))
            using (FbDataAdapter Adapter = new FbDataAdapter(Command(Connection, Query, Values)))
                Adapter.Fill(Result);
            return Result;
        }

        internal static object Value(string Query, params object[] Values)
        {
            DataTable Result = Select(Query, Values);
            return Result.Rows.Count > 0 ? Result.Rows[0][0] : null;
        }

        internal static int Execute(string Query, params object[] Values)
        {
            using (FbConnection Connection = new FbConnection(Database.Connectionstring))
            {
                Connection.Open();
                return Command(Connection, Query, Values).ExecuteNonQuery();
            }
        }

        static FbCommand Command(FbConnection Connection, string Query, object[] Values)
        {
            FbCommand Command = new FbCommand(Query, Connection);
            for (int i = 0; i < Values.Length; i++)
                Command.Parameters.AddWithValue("@p" + i, Values[i]);
            return Command;
        }
    }
}
