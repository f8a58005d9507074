using System;
using System.IO;
using JalleVel;

// Opens a database through Melmeza.config and files a document into a new drawer of the first cabinet:
//   JalleVelExample <host:path.fdb> <db user> <db password> <login> <login password> <drawer> <file> <keyword>
class Program
{
	static int Main(string[] args)
	{
		if (args.Length < 8)
		{
			Console.WriteLine("usage: JalleVelExample <host:path.fdb> <db user> <db password> <login> <login password> <drawer> <file> <keyword>");
			return 2;
		}
		Database db = new Database();
		db.ConnecttoDatabase(args[0], args[1], args[2]);
		Console.WriteLine("database reachable: " + db.CheckDatabase() + ", version " + db.getDatabaseVersion());
		string cs = db.GetConnectionString();

		Users users = new Users(cs);
		if (!users.VerifyUser(args[3], args[4])) { Console.WriteLine("login refused for " + args[3]); return 1; }
		long user = users.GetUserCode(args[3]);
		string now = new GeneralUtility().GetDateTimeAsString();

		Explorer explorer = new Explorer(cs);
		long cabinet = Convert.ToInt64(explorer.LoadCabinet().Rows[0][0]);
		Console.WriteLine("drawer added: " + explorer.AddDrawer(args[5], cabinet, 0, now, args[3], true));
		long drawer = explorer.GetObjectCode("CB", cabinet, args[5]);

		string name = Path.GetFileName(args[6]);
		explorer.AddFiles(name, now, "DR", drawer, user, false);
		long file = explorer.GetFileCodefromLocation("DR", drawer, name);
		Console.WriteLine("file stored: " + explorer.StoreFileContent(file, Path.GetExtension(name).TrimStart('.'), user, args[6], now));
		FileOperation fileOperation = new FileOperation(cs);
		fileOperation.SaveUpdateFileContent(args[6], file, true);
		Console.WriteLine("text indexed: " + fileOperation.checkforFileContent(file));
		new Keywords().AddUpdateKeywords(args[7], file);
		Console.WriteLine("files with keyword " + args[7] + ": " + new Keywords().GETFILECOLLECTION(args[7]).Rows.Count);
		Console.WriteLine("location: " + explorer.GetPresentLocation(file));
		Console.WriteLine("copied out to: " + fileOperation.GetFileFromDatabase(file));
		return 0;
	}
}
