using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SolriMex;

// Runs SolriMex's jobs against a database named in Melmeza.config, as a caller would:
//   SolriMexExample <host:path.fdb> <db user> <db password> <login> <login password> <document> <image> <out dir>
//   SolriMexExample forms <host:path.fdb> <db user> <db password> <login> <seconds>   (opens Add, TreeExplorer, ScannPassword)
class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length >= 6 && args[0] == "forms")
            return Forms(args);
        if (args.Length < 8)
        {
            Console.WriteLine("usage: SolriMexExample <host:path.fdb> <db user> <db password> <login> <login password> <document> <image> <out dir>");
            Console.WriteLine("       SolriMexExample forms <host:path.fdb> <db user> <db password> <login> <seconds>");
            return 2;
        }
        Database db = new Database();
        db.ConnecttoDatabase(args[0], args[1], args[2]);
        Console.WriteLine("database reachable: " + db.CheckDatabase());
        Users users = new Users();
        GeneralUtility util = new GeneralUtility();
        string now = util.GetDateTimeAsString();
        if (users.GetUserCode(args[3]) == 0)
            Console.WriteLine("user added: " + users.AddUser(args[3], args[4], args[3], "", "", "", "0", now, 0, now, new Rights().GetGroupRights("ADMINISTRATORS"),
                new Groups().GetGroupCode("ADMINISTRATORS"), 1, "", "", "", 0, "", "", "", 0, "", "", "", ""));
        if (!users.VerifyUser(args[3], args[4])) { Console.WriteLine("login refused for " + args[3]); return 1; }
        long user = users.GetUserCode(args[3]);

        // The tree: a drawer in the first cabinet, a binder in it.
        Explorer explorer = new Explorer();
        long cabinet = Convert.ToInt64(explorer.LoadCabinet().Rows[0][0]);
        string drawerName = "Drawer " + DateTime.Now.Ticks;
        Console.WriteLine("drawer added: " + explorer.AddDrawer(drawerName, cabinet, 0, args[3], true));
        long drawer = Convert.ToInt64(explorer.GetCode("DRAWER", drawerName, cabinet));
        Console.WriteLine("binder added: " + explorer.AddBinder("Binder", drawer, 0, args[3], true));

        // Import a document (its text goes to the full-text tables) and an image (OCR).
        Export export = new Export();
        foreach (string path in new[] { args[5], args[6] })
        {
            export.SaveFile(Path.GetFileName(path), now, "DR", drawer, user, false, path, true);
            long code = Convert.ToInt64(explorer.GetCode("FILE", Path.GetFileName(path), drawer));
            Console.WriteLine("imported " + Path.GetFileName(path) + " as file " + code + " at " + explorer.GetPresentLocation(code));
        }
        long doc = Convert.ToInt64(explorer.GetCode("FILE", Path.GetFileName(args[5]), drawer));
        long img = Convert.ToInt64(explorer.GetCode("FILE", Path.GetFileName(args[6]), drawer));
        Console.WriteLine("OCR text of the image, page 1: " + new OCR().GetOCRData(img, 1).Trim());

        // Export it back out, zip and unzip it.
        Directory.CreateDirectory(args[7]);
        new Export(doc, args[7], false);
        string exported = Path.Combine(args[7], Path.GetFileName(args[5]));
        Console.WriteLine("exported: " + File.Exists(exported) + ", export count " + new FileOperation().getFileExportCount(doc));
        ZipUnzip zip = new ZipUnzip();
        zip.ZipFile(exported, exported + ".zip");
        Directory.CreateDirectory(Path.Combine(args[7], "unzipped"));
        zip.UnZipFile(exported + ".zip", Path.Combine(args[7], "unzipped") + Path.DirectorySeparatorChar);
        Console.WriteLine("unzipped equals exported: " + (File.ReadAllText(Path.Combine(args[7], "unzipped", Path.GetFileName(args[5]))) == File.ReadAllText(exported)));

        // Versions, search, workflow.
        DocumentVersion versions = new DocumentVersion();
        versions.SaveVersionInformation(doc, 1, File.ReadAllBytes(exported), 0);
        versions.SaveVersionInformation(doc, 2, File.ReadAllBytes(exported), 1);
        Console.WriteLine("versions: " + versions.GetAvailableVersions(doc).Rows.Count + ", active " + versions.GetActiveVersion(doc));
        Console.WriteLine("files found by extension: " + new Search().GetFilesfromExtension(Path.GetExtension(args[5]).TrimStart('.'), util.GetDateAsString(DateTime.Today.AddDays(-1)), util.GetDateAsString(DateTime.Today.AddDays(1))).Rows.Count);
        Workflow workflow = new Workflow();
        string wf = "Review " + DateTime.Now.Ticks;
        workflow.AddNewWorkflow(wf, doc, args[3], "", DateTime.Now.AddHours(-1), DateTime.Now.AddDays(1), 2, 0, "", false, 0, "DR");
        workflow.AddWorkflowtask(wf, args[3], "1", DateTime.Now.AddHours(-1), DateTime.Now.AddDays(1), 0, 0, 0, "Read it");
        Console.WriteLine("workflow active users: " + string.Join(",", workflow.GetActiveUsersofWorkflow(wf)) + ", late: " + workflow.isworkflowLate(wf));

        // Cold storage with an expiry already past: the automatic pass restores the file.
        ColdStorage cold = new ColdStorage();
        cold.MoveToColdStorage(img, util.GetDateAsString(DateTime.Today), user, util.GetDateAsString(DateTime.Today.AddDays(-1)), 0);
        cold.FilesToColdStorage(img);
        Console.WriteLine("in cold storage: " + cold.LoadUserFilesFromColdStorage(Database.Connectionstring, user).Rows.Count);
        cold.AutoUpdateFilesFromColdStorage(user);
        Console.WriteLine("after expiry pass, in cold storage: " + cold.LoadUserFilesFromColdStorage(Database.Connectionstring, user).Rows.Count + ", name " + explorer.GetFileName(img));

        // Recycle bin: delete and restore.
        RecycleBin bin = new RecycleBin();
        bin.FilesToRecycleBin(doc, user, explorer.GetPresentLocation(doc));
        Console.WriteLine("in recycle bin: " + bin.LoadFilesForRecycle(user).Rows.Count);
        new Restore().RestoreDeletedFiles(doc);
        Console.WriteLine("after restore: " + bin.LoadFilesForRecycle(user).Rows.Count + ", location " + explorer.GetPresentLocation(doc));

        // A password on the drawer: TreeExplorer asks for it before the drawer opens.
        Password password = new Password();
        password.SetUpdatePassword(drawer, args[3], "open", true);
        Console.WriteLine("drawer password protected: " + password.IsPasswordProtected(drawer));

        // Messenger.
        Messenger messenger = new Messenger();
        messenger.SaveChatHistory(user, user, "hello");
        Console.WriteLine("chat lines: " + messenger.GetChatHistory(user, user).Rows.Count);
        return 0;
    }

    static int Forms(string[] args)
    {
        new Database().ConnecttoDatabase(args[1], args[2], args[3]);
        TreeExplorer.LogInUser = args[4];
        int ms = Convert.ToInt32(args[5]) * 1000;
        Add add = new Add();
        add.AssignLevel = 0;
        TreeExplorer tree = new TreeExplorer();
        tree.CheckEnumrator = 1;
        foreach (Form form in new Form[] { add, tree, new ScannPassword() })
        {
            Timer timer = new Timer();
            timer.Interval = ms;
            timer.Tick += delegate { timer.Stop(); form.Close(); };
            timer.Start();
            Console.WriteLine("showing " + form.GetType().Name);
            form.ShowDialog();
        }
        return 0;
    }
}
