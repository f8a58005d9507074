/*
 * Wraps Firebird access in three static calls. Each opens its own connection, binds the given
 * values through Command, and closes the connection before returning.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace JalleVel
{
	/// <summary>
	/// Runs a query with its values bound as parameters @p0, @p1, ...
	/// </summary>
	public static class Sql
	{
		public static DataTable Select(string ConnectionString, string Query, params object[] Values)
		{
			DataTable Result = new DataTable();
			FbConnection Connection = new FbConnection();
			Connection.ConnectionString = ConnectionString;
			try
			{
				FbDataAdapter Adapter = new FbDataAdapter(Command(Connection, Query, Values));
				// Fill opens the closed connection itself and closes it again; the finally also
				// covers a failure before Fill runs.
				Adapter.Fill(Result);
			}
			finally
			{
				Connection.Close();
			}
			return Result;
		}

		public static object Value(string ConnectionString, string Query, params object[] Values)
		{
			DataTable Result = Select(ConnectionString, Query, Values);
			// Null when no row comes back; a database NULL in the first cell comes back as
			// DBNull.Value instead.
			return Result.Rows.Count > 0 ? Result.Rows[0][0] : null;
		}

		public static int Execute(string ConnectionString, string Query, params object[] Values)
		{
			int Rows = 0;
			FbConnection Connection = new FbConnection();
			Connection.ConnectionString = ConnectionString;
			try
			{
				Connection.Open();
				Rows = Command(Connection, Query, Values).ExecuteNonQuery();
			}
			finally
			{
				Connection.Close();
			}
			return Rows;
		}

		static FbCommand Command(FbConnection Connection, string Query, object[] Values)
		{
			FbCommand Command = new FbCommand(Query, Connection);
			for (int i = 0; i < Values.Length; i++)
			{
				// Values (5, null) bind as @p0 = 5 and @p1 = DBNull.Value, because the ?? turns a
				// C# null into DBNull.Value.
				Command.Parameters.AddWithValue("@p" + i, Values[i] ?? DBNull.Value);
			}
			return Command;
		}
	}
}
