using System.Data;

namespace SolriMex
{
    // Runs a query on SolriMex's connection with its values bound as parameters @p0, @p1, ... (JalleVel.Sql does the work)
    internal static class Sql
    {
        internal static DataTable Select(string Query, params object[] Values)
        {
            return JalleVel.Sql.Select(Database.Connectionstring, Query, Values);
        }

        internal static object Value(string Query, params object[] Values)
        {
            return JalleVel.Sql.Value(Database.Connectionstring, Query, Values);
        }

        internal static int Execute(string Query, params object[] Values)
        {
            return JalleVel.Sql.Execute(Database.Connectionstring, Query, Values);
        }
    }
}
