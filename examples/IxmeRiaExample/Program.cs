using System;
using System.Data;

// Checks that a database can be reached, runs a statement and prints what a query returns:
//   IxmeRiaExample "Database=localhost:/path/file.fdb;User=...;Password=...;" "<insert, update or delete>" "<select>"
class Program
{
	static int Main(string[] args)
	{
		if (args.Length < 3)
		{
			Console.WriteLine("usage: IxmeRiaExample <connection string> <statement> <query>");
			return 2;
		}
		bool reachable = new IxmeRia.Database().VerifyDatabase(args[0]);
		Console.WriteLine("database reachable: " + reachable);
		if (!reachable) return 1;
		IxmeRia.Users users = new IxmeRia.Users();
		Console.WriteLine("statement done: " + users.AddUpdateRemoveUser(args[0], args[1]));
		DataTable rows = users.GetUserInformation(args[0], args[2]);
		if (rows == null)
		{
			Console.WriteLine("query failed");
			return 1;
		}
		foreach (DataRow row in rows.Rows)
			Console.WriteLine(string.Join(" | ", row.ItemArray));
		return 0;
	}
}
