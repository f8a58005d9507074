/*
 * Runs the SolriMex classes for import and export, folder import, cold storage, recycle bin,
 * workflow, versions, zip, presence, rights, tree, drag and drop, passwords, rules, notes, search,
 * scan locks, action log, messages, address book and restrictions against one database shared by
 * every test of the class through SolriMexFixture. Most SolriMex objects are built without a
 * connection string and use the database the fixture connected; Scalar reads tables directly
 * through the Firebird client. Import stores a file in the fixture's Archive drawer through
 * Export.SaveFile and finds its code by name, and TempFile writes each file into a new GUID-named
 * directory so equal file names never clash. Since all tests share one drawer, every imported name
 * is different.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using SolriMex;
using Xunit;

namespace Tests
{
    // One database for the class, named in Melmeza.config as the program would (SolriMex reads it beside the runner).
    public class SolriMexFixture
    {
        /// <summary>
        /// CreateFromSchema makes the solrimex database and returns its connection string; a field
        /// initializer runs before the constructor body, so the database exists before it is
        /// connected.
        /// </summary>
        public readonly string ConnectionString = TestDatabase.CreateFromSchema("solrimex");
        /// <summary>
        /// Code of the seeded user clerk.
        /// </summary>
        public readonly long User;
        /// <summary>
        /// Code of the drawer Archive, where Import puts every file.
        /// </summary>
        public readonly long Drawer;

        /// <summary>
        /// xUnit builds this once and hands the same instance to every SolriMexTests object, so its
        /// user and drawer are shared.
        /// </summary>
        public SolriMexFixture()
        {
            // Connects before any SolriMex object below is made, since they carry no connection
            // string.
            new Database().ConnecttoDatabase(TestDatabase.Location("solrimex"), TestDatabase.User, TestDatabase.Password);
            string now = new GeneralUtility().GetDateTimeAsString();
            // The user clerk in the group named ADMINISTRATORS, with fax number 5550199, which the
            // Lookups test reads back.
            new Users().AddUser("clerk", "secret", "Clerk", "", "", "", "5550199", now, 0, now, "", new Groups().GetGroupCode("ADMINISTRATORS"), 1, "", "", "", 0, "", "", "", 0, "", "", "", "");
            User = new Users().GetUserCode("clerk");
            Explorer explorer = new Explorer();
            // Parent 1 is the cabinet; the paths checked in the tests show it as Main Cabinet.
            explorer.AddDrawer("Archive", 1, 0, "clerk", true);
            // GetCode returns an object, turned into a long here.
            Drawer = Convert.ToInt64(explorer.GetCode("DRAWER", "Archive", 1));
        }
    }

    public class SolriMexTests : IClassFixture<SolriMexFixture>
    {
        readonly SolriMexFixture db;
        /// <summary>
        /// xUnit makes a new test-class object for each test, so now is the time that test began.
        /// </summary>
        readonly string now = new GeneralUtility().GetDateTimeAsString();

        public SolriMexTests(SolriMexFixture fixture) { db = fixture; }

        /// <summary>
        /// Returns the first column of the first row, or null if there is none; each call opens and
        /// closes its own connection.
        /// </summary>
        object Scalar(string sql)
        {
            using (var c = new FbConnection(db.ConnectionString))
            {
                c.Open();
                return new FbCommand(sql, c).ExecuteScalar();
            }
        }

        /// <summary>
        /// Finds an object's code by type, name and parent code, turned into a long.
        /// </summary>
        static long Code(string type, string name, long parent)
        {
            return Convert.ToInt64(new Explorer().GetCode(type, name, parent));
        }

        /// <summary>
        /// Saves the file into Archive; the text of the stored file is indexed, as the Import test
        /// reads from FILE_CONTENT, and the code is looked up by name, so the same name imported
        /// twice would be ambiguous.
        /// </summary>
        long Import(string path)
        {
            new Export().SaveFile(Path.GetFileName(path), now, "DR", db.Drawer, db.User, false, path, true);
            return Code("FILE", Path.GetFileName(path), db.Drawer);
        }

        static string TempFile(string name, string text)
        {
            // A GUID in N form is 32 hex digits with no dashes, so each call gets a new directory.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void Config_LoginChecksPassword()
        {
            Assert.True(new Database().CheckDatabase());
            Assert.True(new Users().VerifyUser("clerk", "secret"));
            Assert.False(new Users().VerifyUser("clerk", "wrong"));
        }

        /// <summary>
        /// Imports a text file, checks its place and indexed text, exports it back, round-trips a
        /// file without extension, and OCRs a scanned image.
        /// </summary>
        [Fact]
        public void Import_StoresDocumentAndItsText_OcrTextOfAScannedImagePerPage_ExportWritesItBack()
        {
            string path = TempFile("minutes.txt", "Minutes about archive budgets");
            long file = Import(path);
            Assert.Equal("Main Cabinet\\Archive\\minutes.txt", new Explorer().GetPresentLocation(file));
            // The indexed text is compared upper-case, so case changes in indexing still pass.
            Assert.Contains("ARCHIVE BUDGETS", Scalar("SELECT CAST(FILECONTENT AS VARCHAR(200)) FROM FILE_CONTENT WHERE FILECODE = " + file).ToString().ToUpper());

            // An empty file x makes a new directory, which serves as the export target.
            string outDir = Path.GetDirectoryName(TempFile("x", ""));
            // The Export constructor itself writes the file into outDir; false is passed as its
            // third argument.
            new Export(file, outDir, false);
            Assert.Equal("Minutes about archive budgets", File.ReadAllText(Path.Combine(outDir, "minutes.txt")));
            // One export counted for the file.
            Assert.Equal(1, new FileOperation().getFileExportCount(file));
            Assert.Equal("plain", File.ReadAllText(new FileOperation().GetFileFromDatabase(Import(TempFile("README", "plain")))));

            string scan = Path.Combine(outDir, "scan.tif");
            // A 500 by 120 white bitmap with black text drawn on it, saved as TIFF to stand in for
            // a scan.
            using (var bmp = new Bitmap(500, 120))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.DrawString("INVOICE 4711", new Font(FontFamily.GenericSansSerif, 28), Brushes.Black, 10, 30);
                bmp.Save(scan, ImageFormat.Tiff);
            }
            // The import runs OCR, and page 1 of the stored OCR text holds the drawn words.
            Assert.Contains("INVOICE 4711", new OCR().GetOCRData(Import(scan), 1));
        }

        /// <summary>
        /// Imports a folder without subfolders, then a folder Ward A as an autobatch drawer, and
        /// reads keywords from the XML file beside the document.
        /// </summary>
        [Fact]
        public void ImportStructure_FolderWithoutSubFolders_AutobatchFolderWithASpaceBecomesADrawer_LowerCaseSidecarGivesKeywords()
        {
            string folder = Path.GetDirectoryName(TempFile("letter.txt", "Dear reader"));
            File.WriteAllText(Path.Combine(folder, "letter.xml"), "<doc><field name=\"kind\">invoice</field></doc>");
            // The cabinet node carries its code 1 in Name.
            var cabinet = new TreeNode("Main Cabinet") { Name = "1" };
            new TreeView().Nodes.Add(cabinet);
            var progress = new ImportingMessanger();
            // The handlers add each reported node under its parent, keyed by code, ignore messages
            // and never abort.
            progress.OnAddNode += (node, name, code, icon) => node.Nodes.Add(code, name);
            progress.OnSendMessage += delegate { };
            progress.OnCheckForAborting += () => false;
            // Counts files that failed to import; passed by ref to both calls.
            int failed = 0;
            Assert.True(new Export().ImportStructure(cabinet, folder, "clerk", progress, ref failed));
            string batch = Path.Combine(folder, "Ward A");
            Directory.CreateDirectory(batch);
            File.Copy(Path.Combine(folder, "letter.txt"), Path.Combine(batch, "letter.txt"));
            File.Copy(Path.Combine(folder, "letter.xml"), Path.Combine(batch, "letter.xml"));
            // The folder name keeps its space and becomes a drawer directly under cabinet 1, as
            // the lookup below shows.
            Assert.True(new Export().ImportStructure_autobatch(cabinet, batch, "clerk", progress, ref failed));
            long file = Code("FILE", "letter.txt", Code("DRAWER", "Ward A", 1));
            Assert.Equal("Main Cabinet\\Ward A\\letter.txt", new Explorer().GetPresentLocation(file));
            // The sidecar value invoice comes back upper-case in the file's keywords.
            Assert.Contains("INVOICE", new Keywords().GetKeywords(file).Rows[0][0].ToString());
        }

        /// <summary>
        /// One file expires yesterday and one in thirty days; the expired one comes back alone with
        /// an alert, and the other is binned and restored.
        /// </summary>
        [Fact]
        public void ColdStorage_ExpiredFileComesBackUnderItsOwnName_OneSentToTheBinAndRestoredIsBackInItsDrawer()
        {
            long file = Import(TempFile("contract.txt", "contract")), lease = Import(TempFile("lease.txt", "lease"));
            GeneralUtility util = new GeneralUtility();
            ColdStorage cold = new ColdStorage();
            // The arguments are the file, today as the storing date, the user, and the expiry
            // date, here yesterday.
            cold.MoveToColdStorage(file, util.GetDateAsString(DateTime.Today), db.User, util.GetDateAsString(DateTime.Today.AddDays(-1)), 0);
            cold.MoveToColdStorage(lease, util.GetDateAsString(DateTime.Today), db.User, util.GetDateAsString(DateTime.Today.AddDays(30)), 0);
            cold.FilesToColdStorage(file);
            cold.FilesToColdStorage(lease);
            // Only the file whose expiry date has passed goes back to Archive under its own name.
            cold.AutoUpdateFilesFromColdStorage(db.User);
            Assert.Equal("Main Cabinet\\Archive\\contract.txt", new Explorer().GetPresentLocation(file));
            // The alert names the restored file after a fixed message.
            Assert.Equal("RESTORE COLD STORAGE'S EXPIRED DOCUMENTS : contract.txt", Scalar("SELECT ALERTMESSAGE FROM ALERTS WHERE ALERTMESSAGE LIKE '%contract.txt'"));
            // From cold storage the file goes to the recycle bin, so its present location becomes
            // RECYCLEBIN\lease.txt.
            Assert.True(new RecycleBin().DeleteFromColdStorage(lease, db.User, "COLDSTORAGE"));
            Assert.Equal("RECYCLEBIN\\lease.txt", new Explorer().GetPresentLocation(lease));
            Assert.True(new Restore().RestoreDeletedFiles(lease));
            Assert.Equal("Main Cabinet\\Archive\\lease.txt", new Explorer().GetPresentLocation(lease));
        }

        /// <summary>
        /// Bins a file, restores it to Archive, and checks its deletion record is gone.
        /// </summary>
        [Fact]
        public void RecycleBin_DeleteAndRestore()
        {
            long file = Import(TempFile("memo.txt", "memo"));
            Assert.True(new RecycleBin().FilesToRecycleBin(file, db.User, "Main Cabinet\\Archive"));
            Assert.Equal("RECYCLEBIN\\memo.txt", new Explorer().GetPresentLocation(file));
            Assert.True(new Restore().RestoreDeletedFiles(file));
            Assert.Equal("Main Cabinet\\Archive\\memo.txt", new Explorer().GetPresentLocation(file));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM DELETEINFO WHERE DELETEDOBJECTCODE = " + file)));
        }

        /// <summary>
        /// One workflow with a past task for ADMINISTRATOR and a current one for clerk; the users
        /// are sorted into previous and active by their task dates.
        /// </summary>
        [Fact]
        public void Workflow_UsersByTaskDates_LateAndBypass()
        {
            long file = Import(TempFile("plan.txt", "plan"));
            Workflow wf = new Workflow();
            // Starts two days ago and ends in two days.
            Assert.True(wf.AddNewWorkflow("Review", file, "clerk", "", DateTime.Now.AddDays(-2), DateTime.Now.AddDays(2), 3, 2, "", true, 0, "DR"));
            // Its window ended yesterday, so ADMINISTRATOR counts as a previous user.
            wf.AddWorkflowtask("Review", "ADMINISTRATOR", "1", DateTime.Now.AddDays(-2), DateTime.Now.AddDays(-1), 0, 0, 1, "");
            // Its window began an hour ago and ends tomorrow, so clerk is the active user, and no
            // task lies ahead.
            wf.AddWorkflowtask("Review", "clerk", "2", DateTime.Now.AddHours(-1), DateTime.Now.AddDays(1), 1, 0, 0, "");
            Assert.Equal(new[] { "ADMINISTRATOR" }, wf.GetPreviousUsersofWorkflow("Review"));
            Assert.Equal(new[] { "clerk" }, wf.GetActiveUsersofWorkflow("Review"));
            Assert.Empty(wf.GetNextUsersofWorkflow("Review"));
            Assert.True(wf.IsPreviousUserbypassed("Review", "clerk"));
            Assert.False(wf.IsNextUserbypassed("Review", "ADMINISTRATOR"));
            // Reported late, while the workflow's own end date is still two days away.
            Assert.True(wf.isworkflowLate("Review"));
            // The workflow stays off clerk's active list until its status is updated on the next
            // line.
            Assert.Equal(0, wf.GetActiveWorkflowList("clerk").Rows.Count);
            Assert.True(wf.UpdateActiveWorkflowStatus("Review"));
            Assert.Equal(1, wf.GetActiveWorkflowList("clerk").Rows.Count);
            Assert.True(wf.isWorkflowUnderEdit("Review"));
            Assert.True(wf.IsEmailNotificatonSent("Review", "clerk"));
        }

        /// <summary>
        /// Saves two versions; the latest is active until another is chosen, and each version's
        /// bytes can be read back.
        /// </summary>
        [Fact]
        public void Versions_OnlyTheChosenOneIsActive()
        {
            long file = Import(TempFile("draft.txt", "draft"));
            DocumentVersion versions = new DocumentVersion();
            versions.SaveVersionInformation(file, 1, new byte[] { 1 }, 1);
            versions.SaveVersionInformation(file, 2, new byte[] { 2 }, 1);
            // After two saves the second version is the active one.
            Assert.Equal(2, versions.GetActiveVersion(file));
            versions.SetActiveVersion(file, 1);
            Assert.Equal(1, versions.GetActiveVersion(file));
            Assert.Equal(2, versions.GetAvailableVersions(file).Rows.Count);
            // GetVersionFile writes out that version's bytes and returns their path.
            Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(versions.GetVersionFile(file, 1)));
        }

        /// <summary>
        /// Zips a single file and a whole directory, unzips both, then unzips a zip written to a
        /// non-seekable stream, and expects a throw for a missing source file.
        /// </summary>
        [Fact]
        public void Zip_FileAndDirectoryUnzipWithTheirSubFolders()
        {
            string path = TempFile("note.txt", "kept");
            ZipUnzip zip = new ZipUnzip();
            // A fresh directory with a separator at the end, so names can be added straight on.
            string outDir = Path.GetDirectoryName(TempFile("x", "")) + Path.DirectorySeparatorChar;
            zip.ZipFile(path, outDir + "file.zip");
            zip.ZipDirectory(Path.GetDirectoryName(path), outDir + "folder.zip");
            zip.UnZipFile(outDir + "file.zip", outDir);
            zip.UnZipFile(outDir + "folder.zip", outDir);
            Assert.Equal("kept", File.ReadAllText(outDir + "note.txt"));
            // The directory zip keeps the directory's own GUID name as a subfolder above note.txt.
            Assert.Equal("kept", File.ReadAllText(Path.Combine(outDir, Path.GetFileName(Path.GetDirectoryName(path)), "note.txt")));
            // A zip written as a stream (sizes only after the data) unzips with its content.
            ForwardOnlyStream streamed = new ForwardOnlyStream();
            using (var s = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(streamed))
            {
                s.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("streamed.txt"));
                s.Write(new byte[] { 65, 66 }, 0, 2);
            }
            // MemoryStream.ToArray still returns the bytes after the zip stream has closed it.
            File.WriteAllBytes(outDir + "streamed.zip", streamed.ToArray());
            zip.UnZipFile(outDir + "streamed.zip", outDir);
            Assert.Equal("AB", File.ReadAllText(outDir + "streamed.txt"));
            // A file that is not there gives no archive and says so.
            Assert.ThrowsAny<Exception>(() => zip.ZipFile(outDir + "missing.txt", outDir + "missing.zip"));
        }

        /// <summary>
        /// A MemoryStream that reports it cannot seek, so SharpZipLib writes the sizes after each
        /// entry's data.
        /// </summary>
        class ForwardOnlyStream : MemoryStream
        {
            public override bool CanSeek { get { return false; } }
        }

        /// <summary>
        /// Makes and removes an online entry, then records a login and reads its time back.
        /// </summary>
        [Fact]
        public void Presence_OnlineEntryAndLoginTimes()
        {
            OnlineUsers online = new OnlineUsers();
            Assert.True(online.MakeOnlineUserEntry(db.User, "127.0.0.1"));
            Assert.True(online.CheckforOnLineUser(db.User));
            Assert.True(online.RemoveOnlineUserEntry(db.User));
            Assert.False(online.CheckforOnLineUser(db.User));
            Assert.True(new LoginInfo().makeUserLoginInfoEntry(db.User, now, ""));
            // Only the date of the login time is checked, against today.
            Assert.Equal(DateTime.Today, new Messenger().GetUserLoginTime("clerk").Date);
        }

        /// <summary>
        /// Grants the add-file right to clerk, checks it by code, refuses rename, and removes all
        /// rights.
        /// </summary>
        [Fact]
        public void Rights_GrantedCheckedAndRemoved()
        {
            Rights rights = new Rights();
            Assert.True(rights.SetUserRights("clerk", rights.GetRightsCode(Rights.CONST_ADDFILE) + ",", 1));
            Assert.True(rights.hasAccessRights(Rights.CONST_ADDFILE, db.User.ToString()));
            Assert.False(rights.hasAccessRights(Rights.CONST_RENAME, db.User.ToString()));
            rights.RemoveAllUserRithts(db.User.ToString());
            Assert.False(rights.UserHasRights("clerk", Rights.CONST_ADDFILE));
        }

        /// <summary>
        /// The Archive drawer shows under the first root node, and its file list is not empty.
        /// </summary>
        [Fact]
        public void Tree_ShowsTheDrawerAndItsFiles()
        {
            Import(TempFile("tree.txt", "tree"));
            var view = new TreeView();
            new Tree().LoadTree(view, new ImageList());
            Assert.Contains(view.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "Archive");
            var list = new ListView();
            // Other tests also import into Archive, so only a count above zero is checked.
            Assert.True(new Tree().LoadFiles(db.Drawer, list, "DR", "clerk") > 0);
        }

        /// <summary>
        /// Renames a binder, then drops a folder, a binder and a drawer into new places, and checks
        /// that their files go with them.
        /// </summary>
        [Fact]
        public void Structure_BinderRenamed_DroppedFolderBinderOrDrawerKeepsItsFiles()
        {
            Explorer explorer = new Explorer();
            explorer.AddDrawer("Shelf", 1, 0, "clerk", true);
            explorer.AddDrawer("Crate", 1, 0, "clerk", true);
            explorer.AddDrawer("Left", 1, 0, "clerk", true);
            // Three drawers under cabinet 1.
            long shelf = Code("DRAWER", "Shelf", 1), crate = Code("DRAWER", "Crate", 1), leftDrawer = Code("DRAWER", "Left", 1);
            Assert.True(explorer.AddBinder("Letters", shelf, 0, "clerk", true));
            explorer.AddBinder("Right", shelf, 0, "clerk", true);
            explorer.AddBinder("Box", crate, 0, "clerk", true);
            long left = Code("BINDER", "Letters", shelf), right = Code("BINDER", "Right", shelf), box = Code("BINDER", "Box", crate);
            // Letters becomes Left and keeps its code, so left still names it.
            Assert.True(explorer.Rename(left, "Left", 2, "clerk", "", "", "Letters"));
            explorer.AddFolder("Old", "BNDR", left, 0, "clerk", true);
            long folder = Code("FOLDER", "Old", left);
            explorer.AddFiles("old.txt", now, "FLDR", folder, db.User, false);
            explorer.AddFiles("r.txt", now, "BNDR", right, db.User, false);
            explorer.AddFiles("b.txt", now, "BNDR", box, db.User, false);
            long old = Code("FILE", "old.txt", folder), r = Code("FILE", "r.txt", right), b = Code("FILE", "b.txt", box);
            var view = new TreeView();
            // The nodes are built by hand; the binder and drawer nodes carry their codes in Name,
            // the folder node carries none.
            var folderNode = new TreeNode("Old");
            var rightNode = new TreeNode("Right") { Name = right.ToString() };
            var crateNode = new TreeNode("Crate") { Name = crate.ToString() };
            crateNode.Nodes.Add(new TreeNode("Box") { Name = box.ToString() });
            var leftDrawerNode = new TreeNode("Left") { Name = leftDrawer.ToString() };
            view.Nodes.AddRange(new[] { folderNode, rightNode, crateNode, leftDrawerNode });
            // Old moves from binder Left straight into drawer Shelf, and its file follows.
            Assert.True(explorer.UpdateDroppedFolder(folder, "Old", shelf, folderNode, "clerk"));
            Assert.Equal("Main Cabinet\\Shelf\\Old\\old.txt", explorer.GetPresentLocation(old));
            // Binder Right moves into binder Left, both under Shelf.
            Assert.True(explorer.UpdateDroppedBinder(right, "Right", left, rightNode, "clerk", false));
            Assert.Equal("Main Cabinet\\Shelf\\Left\\Right\\r.txt", explorer.GetPresentLocation(r));
            // Drawer Crate moves into Shelf with its binder Box and Box's file.
            Assert.True(explorer.UpdateDroppedDrawer(crate, "Crate", shelf, crateNode, "clerk"));
            Assert.Equal("Main Cabinet\\Shelf\\Crate\\Box\\b.txt", explorer.GetPresentLocation(b));
            Assert.False(explorer.UpdateDroppedDrawer(leftDrawer, "Left", shelf, leftDrawerNode, "clerk")); // Shelf holds a binder Left
        }

        /// <summary>
        /// A password-protected drawer stays shut for a wrong password and opens for the right one.
        /// </summary>
        [Fact]
        public void TreeExplorer_ProtectedDrawerOpensOnlyWithItsPassword()
        {
            Explorer explorer = new Explorer();
            explorer.AddDrawer("Locked", 1, 0, "clerk", true);
            long locked = Code("DRAWER", "Locked", 1);
            explorer.AddBinder("Inside", locked, 0, "clerk", true);
            Assert.True(new Password().SetUpdatePassword(locked, "clerk", "open", true));
            // Set before the form is built.
            TreeExplorer.LogInUser = "clerk";
            TreeExplorer form = new TreeExplorer();
            form.Show();
            TreeNode node = form.Controls.OfType<TreeView>().Single().Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Locked");
            // The handler fills in a wrong password and accepts, clicks the only button of the box
            // that follows, then cancels the prompt.
            using (MedrecTests.Answer(prompt =>
            {
                prompt.Controls.OfType<TextBox>().Single().Text = "wrong";
                using (MedrecTests.Answer(box => box.Controls.OfType<Button>().Single().PerformClick()))
                    ((Button)prompt.AcceptButton).PerformClick();
                ((Button)prompt.CancelButton).PerformClick();
            }))
                node.Expand();
            Assert.False(node.IsExpanded);
            // With the right password accepted the node opens.
            using (MedrecTests.Answer(prompt =>
            {
                prompt.Controls.OfType<TextBox>().Single().Text = "open";
                ((Button)prompt.AcceptButton).PerformClick();
            }))
                node.Expand();
            Assert.True(node.IsExpanded);
            form.Close();
        }

        /// <summary>
        /// Putting a file in clerk's inbox checks it out; moving it to user 1 leaves clerk's inbox
        /// empty and user 1's with one row.
        /// </summary>
        [Fact]
        public void Inbox_FileMovedBetweenUsersAndCheckedOut()
        {
            long file = Import(TempFile("task.txt", "task"));
            TaskBox box = new TaskBox();
            Assert.True(box.AddToUserInbox(db.User, file, DateTime.Now));
            Assert.True(new UserInbox().IsCheckedOutFile(file));
            // File, from-user and to-user codes are passed as strings.
            Assert.True(box.MoveInboxValue(file.ToString(), db.User.ToString(), "1"));
            Assert.Equal(0, box.ShowUserInbox(db.User).Rows.Count);
            Assert.Equal(1, box.ShowUserInbox(1).Rows.Count);
        }

        /// <summary>
        /// Sets a file password and reads it back, restricts the file to level 2, releases all,
        /// then locks it for clerk.
        /// </summary>
        [Fact]
        public void PasswordsRestrictionLevelAndLocks()
        {
            long file = Import(TempFile("locked.txt", "locked"));
            Password password = new Password();
            Assert.True(password.SetUpdatePassword(file, "clerk", "pw", true));
            // GetPassword returns the same text that was set.
            Assert.Equal("pw", new FileOperation().GetPassword(file));
            new FileOperation().RestrictFile(file, "2", "clerk");
            Assert.Equal("2", new FileOperation().GetRestrictionLevel(file));
            // ReleaseAll takes no object, after which the file's level reads 0.
            Assert.True(password.ReleaseAll());
            Assert.Equal(0, password.GetRestrictionLevel(-1, file));
            Assert.True(new FileStatus().InsertFileStatus(file, db.User, 1));
            Assert.Equal("clerk", new FileOperation().FileLockedBy(file));
        }

        /// <summary>
        /// Builds a word list and a rule using it, custom fields on a drawer path, a rule on a
        /// path, notes from two users and one index value, and checks that a field too long to
        /// store fails the rule.
        /// </summary>
        [Fact]
        public void RulesWordListsCustomFieldsNotesAndIndex()
        {
            Assert.True(new WordList().AddWordlist("Kinds", new ArrayList { "a" }, now));
            // One field Kind of type 1 tied to the word list Kinds.
            Assert.True(new SolriMex.Rule().CreateRule("Intake", 1, "clerk", new ArrayList { "Kind" }, new ArrayList { 1 }, new ArrayList { "Kinds" }));
            // The word list code is passed as a string.
            Assert.True(new WordList().IsWordListAssignedtoRule(new WordList().GetWordlistCode("Kinds").ToString()));
            CustomField custom = new CustomField();
            Assert.True(custom.AddCustomField("DRAWER", new ArrayList { "Ward" }, new ArrayList { "Text" }, "Main Cabinet"));
            // A field added at Main Cabinet for drawers applies to Archive below it.
            Assert.Equal(1, custom.CustomFields("DR", "Main Cabinet\\Archive").Rows.Count);
            Assert.True(custom.RemoveCustomPropertiesValues("Main Cabinet\\Archive"));
            Assert.False(custom.AddCustomField("BINDER", new ArrayList { "Shelf", "Bed" }, new ArrayList { "Text" }, "Main Cabinet\\Other")); // Bed has no type
            SolriMex.Rule rule = new SolriMex.Rule();
            // The rule Intake, made above, is assigned to Main Cabinet\Ward.
            Assert.True(rule.InsertRuleValue(rule.GetRuleCode("Intake"), 1, "Main Cabinet\\Ward"));
            Assert.NotEqual("", rule.RuleAssignedTo("Main Cabinet\\Ward\\Bed"));
            Assert.Equal("", rule.RuleAssignedTo("Main Cabinet\\Ward2"));
            long file = Import(TempFile("noted.txt", "noted"));
            // One note from clerk and one from user 1 on the same page 1.
            Assert.True(new Notes().addNotes(file, db.User, 1, now, "see page"));
            Assert.True(new Notes().addNotes(file, 1, 1, now, "mine"));
            Assert.True(new Notes().UpdateNotes(file, db.User, 1, "SEEN"));
            // Notes come back upper-case and in no fixed order, so they are sorted before
            // comparing.
            Assert.Equal(new[] { "MINE", "SEEN" }, new Notes().GetNotes(file, 1).Rows.Cast<DataRow>().Select(r => r[2].ToString()).OrderBy(n => n));
            // Stores the value a for the rule field Kind; the file then has one index record.
            Assert.True(new IndexValue().SaveRuleData(file, "Kind", 1, "a"));
            Assert.Equal(1, new IndexValue().GetRecords(file).Rows.Count);
            // A field that can't be stored fails the rule.
            Assert.False(new SolriMex.Rule().CreateRule("Long", 1, "clerk", new ArrayList { new string('x', 300) }, new ArrayList { 0 }, new ArrayList { "" }));
        }

        /// <summary>
        /// Finds files of one extension imported between yesterday and tomorrow; no other test
        /// imports an odt file.
        /// </summary>
        [Fact]
        public void Search_FindsFilesByExtension()
        {
            Import(TempFile("found.odt", "x"));
            GeneralUtility util = new GeneralUtility();
            Assert.Equal(1, new Search().GetFilesfromExtension("odt", util.GetDateAsString(DateTime.Today.AddDays(-1)), util.GetDateAsString(DateTime.Today.AddDays(1))).Rows.Count);
        }

        /// <summary>
        /// A scan lock is on while the user has a scan password and off once it is deleted.
        /// </summary>
        [Fact]
        public void ScanRoom_LockPasswordSetAndRemoved()
        {
            Scanning scan = new Scanning();
            Assert.True(scan.InsertUpdateScanPassword(db.User, "scan", true));
            Assert.True(scan.isScanLockOn(db.User));
            Assert.True(scan.DeletePassword(db.User));
            Assert.False(scan.isScanLockOn(db.User));
        }

        /// <summary>
        /// Writes one entry and prints it as HTML and as tab-separated text; in the text report the
        /// date opens the eleventh column and the parameter is left out.
        /// </summary>
        [Fact]
        public void ActionLog_HtmlAndTextReportsPutTheDateUnderItsHeader()
        {
            ActionLog log = new ActionLog();
            Assert.True(log.AddActionLog(0, db.User, now, MelmezaConstants.Act_Email, "param-x", "", ""));
            DataTable rows = log.GetActionLogData(db.User, false, DateTime.Today.ToString("MM/dd/yyyy"));
            // Format 0 gives the HTML report, which contains today's date written month first.
            Assert.Contains(DateTime.Today.ToString("MM/dd/yyyy"), File.ReadAllText(log.PrepareFiletoPrintActionLog(rows, 0, Path.GetTempPath(), "clerk")));
            // The text report goes to a fresh directory.
            string report = File.ReadAllText(log.PrepareFiletoPrintActionLog(rows, 1, Path.GetDirectoryName(TempFile("x", "")), "clerk"));
            string line = report.Split('\n').First(l => l.Contains(MelmezaConstants.Act_Email));
            Assert.DoesNotContain("param-x", report);
            // Columns are split on tabs; index 10 is the eleventh, where the date starts.
            Assert.StartsWith(DateTime.Today.ToString("MM/dd/yyyy"), line.Split('\t')[10]);
        }

        [Fact]
        public void MessengerAndAlerts()
        {
            // The apostrophe in the message comes back intact.
            Assert.True(new OnlineUsers().MakeAlters(db.User, "it's due", 1));
            Assert.Equal("it's due", new Messenger().GetAlerts(db.User).Rows[0][2]);
            new Messenger().SaveChatHistory(1, db.User, "hello");
            Assert.Equal(1, new Messenger().GetChatHistory(1, db.User).Rows.Count);
        }

        /// <summary>
        /// Appointments, address book entries, browser favourites, a template and a watched folder
        /// for sensing, each written and read back.
        /// </summary>
        [Fact]
        public void AppointmentsAddressBookBrowserTemplatesAndSensing()
        {
            // The static connection string set when the fixture connected.
            string cs = Database.Connectionstring;
            // Ann has no address-book code before she is added, so 0 comes back.
            Assert.Equal(0, new AddressBook().GetUserCode(cs, "Ann"));
            Assert.True(new Appointments().AddUserAppointment(cs, db.User.ToString(), "03/04/2024", "10:00:00", "11:00:00", "Ward round", "", "High", "True", "", "", "03/04/2024", "03/04/2024"));
            Assert.Equal("Ward round", new Appointments().GetUserAppointment(cs, db.User).Rows[0][0]);
            Assert.True(new AddressBook().AddPersonalInfo(cs, db.User, "Dr", "Ann", "", "Lee", "F", "", "", "", "", "", "", "", "", "ann@x.org"));
            // The business details hang on Ann's code, fetched right after she is added.
            Assert.True(new AddressBook().AddBusinessInfo(cs, new AddressBook().GetUserCode(cs, "Ann"), "Clinic", "", "", "", "", "", "", "", "", "", ""));
            // Column 5 of the address-book row holds the business name.
            Assert.Equal("Clinic", new AddressBook().LoadAddressBookToDisplay(cs, db.User).Rows[0][5]);
            Assert.True(new SolriMex.WebBrowser().SetListFavoritesData(db.User, "http://x.org"));
            Assert.Equal("http://x.org", new SolriMex.WebBrowser().GetListFavoritesData(db.User).Rows[0][0]);
            Assert.True(new Template().SaveTemplate("Letter", now, "", new byte[] { 7 }));
            // The template's bytes are written out to a file whose path comes back.
            Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(new Template().GetTemplateDatabase(new Template().GetTemplateCode("Letter"))));
            Assert.True(new Sense().SetLocation(db.User, "/tmp/in", "DR", db.Drawer, 1));
            // Setting a location for the user turns sensing on for that user.
            Assert.True(new Sense().IsSensing(db.User));
        }

        /// <summary>
        /// An export restriction on a binder or drawer is reported for the object itself and for
        /// its files; removing the drag-and-drop restriction leaves the group restriction in place.
        /// </summary>
        [Fact]
        public void Restrictions_OfABinderOrDrawerHoldForItAndItsFiles_DragDropOneRemovedAlone()
        {
            Explorer explorer = new Explorer();
            explorer.AddBinder("Vault", db.Drawer, 0, "clerk", true);
            long vault = Code("BINDER", "Vault", db.Drawer);
            explorer.AddFiles("secret.txt", now, "BNDR", vault, db.User, false);
            long file = Code("FILE", "secret.txt", vault);
            Restriction restriction = new Restriction();
            string path = "Main Cabinet\\Archive\\Vault";
            Assert.True(restriction.AddExportRestriction(vault, "BNDR", path));
            string export = Restriction.RestictionValue.Restrict_Export.ToString();
            // IsParentAsRestricted returns the code of the restricted object, here the binder
            // itself.
            Assert.Equal(vault, restriction.IsParentAsRestricted(vault, "BNDR", export));
            // For a file inside the binder it returns the binder's code.
            Assert.Equal(vault, restriction.IsParentAsRestricted(file, "FL", export));
            long open = Import(TempFile("open.txt", "open"));
            Assert.True(restriction.AddExportRestriction(db.Drawer, "DR", "Main Cabinet\\Archive"));
            // A file straight in the restricted drawer gets the drawer's code.
            Assert.Equal(db.Drawer, restriction.IsParentAsRestricted(open, "FL", export));
            long group = new Groups().GetGroupCode("ADMINISTRATORS");
            restriction.AddFilesRestriction(vault, "BNDR", group, path);
            restriction.AddDragDropRestriction(vault, "BNDR", path);
            // Removes only the drag-and-drop restriction for that group and path.
            Assert.True(restriction.RemoveDragDropRestriction(group, path));
            Assert.False(restriction.CheckObjectForDragDrop(vault));
            // The group restriction added before still applies.
            Assert.True(restriction.CheckForAccessToGroup(vault, group));
        }

        /// <summary>
        /// A group name with a space is found by its stored name; the list of all rights codes has
        /// one entry per RIGHTS row; a fax number stored as text comes back as a number.
        /// </summary>
        [Fact]
        public void Lookups_GroupByNameAsStored_AllRightsCodes_FaxNumberWhereTextIsOne()
        {
            Groups groups = new Groups();
            Assert.True(groups.AddGroup("Lab Staff", 2, "1,", 1));
            Assert.Equal(Convert.ToInt64(Scalar("SELECT GROUPCODE FROM \"GROUP\" WHERE GROUPNAME = 'Lab Staff'")), groups.GetGroupCode("Lab Staff"));
            // GetRightsCode with no arguments returns every code with a comma after each, so the
            // trailing comma is trimmed before counting.
            Assert.Equal(Convert.ToInt32(Scalar("SELECT COUNT(*) FROM RIGHTS")), new Rights().GetRightsCode().TrimEnd(',').Split(',').Length);
            Assert.Equal(5550199, new Users().GetFaxNo("clerk"));
            Assert.Equal(0, new Users().GetFaxNo("ADMINISTRATOR")); // no fax number stored
        }

        /// <summary>
        /// A name search ignores case, and both counts take every name beginning with Zebra, here
        /// Zebra.txt and Zebra 1.txt.
        /// </summary>
        [Fact]
        public void FilesByName_SearchIgnoresCase_CountTakesNamesStartingSo()
        {
            Explorer explorer = new Explorer();
            explorer.AddFiles("Zebra.txt", now, "DR", db.Drawer, db.User, false);
            explorer.AddFiles("Zebra 1.txt", now, "DR", db.Drawer, db.User, false);
            Assert.Equal(2, new Search().GetParentType("zebra").Rows.Count);
            Assert.Equal(2, new Scanning().GetFileCount(db.Drawer, "Zebra", "DR"));
            Assert.Equal(2, explorer.GetFileCount(db.Drawer, "Zebra", "DR"));
        }

    }
}
