/*
 * Runs the JalleVel classes for the explorer tree, file content and its index, keywords and OCR
 * text, users, groups, rights, rules, recycle bin, cold storage, inbox, open-file locks, passwords
 * and the action log against one database. The static constructor builds that database once from
 * the schema, connects it through JalleVel.Database and seeds a Staff group, the user tester and
 * the first cabinet's code, which the tests read through the static User and Cabinet fields. Tests
 * that need files or folders make their own drawer through Drawer or StoredFile, each under a name
 * no other test uses. Most results are read back through the library's own getters; a few go
 * straight to a table through Sql.Value.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalleVel;
using Xunit;

namespace Tests
{
    // 009's jobs through its own classes, against a database made from the shipped schema and reached through Melmeza.config.
    public class JalleVelTests
    {
        /// <summary>
        /// Copied from JalleVel.Database.Connectionstring once the constructor has connected, and
        /// handed to every JalleVel constructor here that takes a connection string.
        /// </summary>
        static readonly string Cs;
        /// <summary>
        /// User is the code of the seeded user tester; Cabinet is the value in the first column of
        /// the first row LoadCabinet returns, the parent of every drawer made here.
        /// </summary>
        static readonly long User, Cabinet;
        /// <summary>
        /// The current time as a string made by the library's own GeneralUtility, built anew on
        /// each read, in the form AddDrawer, AddFiles and the other calls below take.
        /// </summary>
        static string Now => new GeneralUtility().GetDateTimeAsString();
        /// <summary>
        /// A new Explorer on every read, all on the one connection string Cs.
        /// </summary>
        static Explorer Ex => new Explorer(Cs);

        /// <summary>
        /// Runs once, before any test touches the class, and its order matters: the registry value
        /// must exist before the database is connected, the connection must come before Cs is read,
        /// and the Staff group must exist before AddUser looks up its code by name.
        /// </summary>
        static JalleVelTests()
        {
            // Encryption keys Melmeza.config under HKLM\SOFTWARE\<product>\ENKEY; the runner's test domain has no product name,
            // so that path is SOFTWARE itself, which holds no key until the installer's part is played here.
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + Application.ProductName.ToUpper()))
                if (key.GetValue("ENKEY") == null) key.SetValue("ENKEY", "JalleVelTests");
            // Builds a fresh database named jallevel from the schema; Location("jallevel") below
            // names the same database.
            TestDatabase.CreateFromSchema("jallevel");
            // Cs is read on the next line only after this call, so the static connection string it
            // takes is the one for the jallevel database.
            new JalleVel.Database().ConnecttoDatabase(TestDatabase.Location("jallevel"), TestDatabase.User, TestDatabase.Password);
            Cs = JalleVel.Database.Connectionstring;
            // Groups is built without a connection string and still writes to the database
            // connected just above.
            new Groups().AddGroup("Staff", 1, "", 1);
            // The user tester with password pw and fax number 4711; the Users test reads both
            // back, so changing either here breaks it.
            new Users(Cs).AddUser("tester", "pw", "Tess", "", "Ter", "555", "4711", Now, 0, Now, "", new Groups().GetGroupCode("Staff"), 1, "", "", "", 25, "t@x.org", "Clerk", "", 0, "", "", "", "");
            // Looked up by login name after the insert, so User holds the code the database
            // assigned.
            User = new Users(Cs).GetUserCode("tester");
            // The Tree and Structure tests expect paths beginning Main Cabinet, which shows this
            // first row is that cabinet.
            Cabinet = Convert.ToInt64(Ex.LoadCabinet().Rows[0][0]);
        }

        /// <summary>
        /// Adds a drawer under the cabinet, fails the test if that fails, and returns the new
        /// drawer's code found by parent type CB, parent code and name; every caller passes a
        /// different name, so the name lookup meets one drawer.
        /// </summary>
        static long Drawer(string name)
        {
            Assert.True(Ex.AddDrawer(name, Cabinet, 0, Now, "tester", true));
            return Ex.GetObjectCode("CB", Cabinet, name);
        }

        // A stored file in a new drawer; its text is name + " content".
        static long StoredFile(string drawerName, out long drawer, string name = "note.txt")
        {
            // Each call makes its own drawer, so a test calling StoredFile twice gets two drawers
            // and its out value ends up holding the second.
            drawer = Drawer(drawerName);
            // All stored files are written straight into the temp directory under the given name,
            // so tests stay apart only because each passes a name of its own.
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, name + " content");
            // AddFiles makes the catalogue row only; the bytes come in by StoreFileContent below.
            Assert.True(Ex.AddFiles(name, Now, "DR", drawer, User, false));
            // The new file's code, found through its parent type DR, the drawer code and the name.
            long file = Ex.GetFileCodefromLocation("DR", drawer, name);
            // The type is always passed as txt, also for the README file the Content test stores.
            Assert.True(Ex.StoreFileContent(file, "txt", User, path, Now));
            return file;
        }

        /// <summary>
        /// Reconnects to the same database the constructor made, so Cs stays valid for the other
        /// tests.
        /// </summary>
        [Fact]
        public void Config_HoldsGivenConnection_BarePathReachesThisMachine()
        {
            var db = new JalleVel.Database();
            // Passes the location with its localhost: prefix cut off, for example localhost:path
            // becomes path.
            db.ConnecttoDatabase(TestDatabase.Location("jallevel").Substring("localhost:".Length), TestDatabase.User, TestDatabase.Password);
            // The stored location comes back with the prefix, so a bare path is taken to mean this
            // machine.
            Assert.Equal(TestDatabase.Location("jallevel"), JalleVel.Database.getDatabaseLocation());
            Assert.True(db.CheckDatabase());
        }

        /// <summary>
        /// Builds Shelf holding tree.txt, a binder Box and, inside Box, a folder Sleeve, then
        /// checks paths, the tree view and the file list.
        /// </summary>
        [Fact]
        public void Tree_ShowsDrawerWithAFolderUnderItsFirstBinder_AndItsFiles()
        {
            long drawer;
            long file = StoredFile("Shelf", out drawer, "tree.txt");
            Assert.True(Ex.AddBinder("Box", drawer, 0, Now, "tester", true));
            long box = Ex.GetObjectCode("DR", drawer, "Box");
            Assert.True(Ex.AddFolder("Sleeve", "BNDR", box, 0, Now, "tester", true));
            // A folder's path ends in a backslash and runs from the cabinet down: Main Cabinet,
            // Shelf, Box, Sleeve.
            Assert.Equal("Main Cabinet\\Shelf\\Box\\Sleeve\\", Ex.GetLocationpath(Ex.GetObjectCode("BNDR", box, "Sleeve"), "FLDR"));
            // The original location of a file sitting straight in a drawer ends with the file name
            // and has no trailing backslash.
            Assert.Equal("Main Cabinet\\Shelf\\tree.txt", Ex.GET_ORIGINALLOCATION(file));
            var tree = new TreeView();
            new Tree(Cs).LoadTree(tree, new ImageList());
            // The first root node is the cabinet; Single fails if the drawer shows twice or not at
            // all.
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Shelf");
            // The first child of Shelf is Box, and Sleeve is the first child of Box.
            Assert.Equal("Sleeve", node.Nodes[0].Nodes[0].Text);
            var list = new ListView();
            // LoadFiles returns how many files it put into the list: only tree.txt sits straight
            // in Shelf.
            Assert.Equal(1, new Tree(Cs).LoadFiles(drawer, list, "DR", "tester"));
            Assert.Equal("tree.txt", list.Items[0].Text);
        }

        /// <summary>
        /// Builds Cases holding move.txt and binders B1 and R2, turns a folder into a binder and
        /// back, renames R2, drops the file and the folder, then checks place, count and log.
        /// </summary>
        [Fact]
        public void Structure_AddRenameMoveDropAndLog_FilesCountedByName()
        {
            long drawer;
            long file = StoredFile("Cases", out drawer, "move.txt");
            Assert.True(Ex.AddBinder("B1", drawer, 0, Now, "tester", true));
            Assert.True(Ex.AddBinder("R2", drawer, 0, Now, "tester", true));
            long binder = Ex.GetObjectCode("DR", drawer, "B1"), target = Ex.GetObjectCode("DR", drawer, "R2");
            Assert.True(Ex.AddFolder("F1", "BNDR", binder, 0, Now, "tester", true));
            long folder = Ex.GetObjectCode("BNDR", binder, "F1");
            // F1 becomes a binder directly under the drawer; the next line finds it there by name
            // and makes it a folder under B1 again.
            Assert.True(Ex.UpdateFolder_AsBinder(folder, "F1", "FLDR", drawer, 0));
            Assert.True(Ex.UpdateBinder_AsFolder(Ex.GetObjectCode("DR", drawer, "F1"), "F1", "BNDR", "BNDR", binder, 0));
            // The code is looked up again because the round trip through a binder leaves the
            // folder under B1 with a code that may differ from the first.
            folder = Ex.GetObjectCode("BNDR", binder, "F1");
            Assert.True(Ex.CheckforDuplication("BNDR", binder, "F1"));
            // Renaming R2 to B2 keeps its code, so target still names it.
            Assert.True(Ex.Rename(target, "B2", 2, "tester", "", "", "R2"));
            Assert.True(Ex.UpdateDroppedFiles(file, folder, "FLDR", false, User, 0));
            // A second file whose name also begins with move, so the count by name below reaches
            // 2.
            Assert.True(Ex.AddFiles("move 1.txt", Now, "FLDR", folder, User, false));
            // Moves folder F1 into B2; the path checked below shows the folder, and the file
            // inside it, under B2.
            Assert.True(Ex.UpdateDroppedObject(target, folder, "F1", 2, 3));
            Assert.True(Ex.AddFolder("F1", "BNDR", binder, 0, Now, "tester", true));
            // A second F1 dropped into B2 is refused, because B2 already holds a folder by that
            // name.
            Assert.False(Ex.UpdateDroppedObject(target, Ex.GetObjectCode("BNDR", binder, "F1"), "F1", 2, 3));
            Assert.EndsWith("\\Cases\\B2\\F1\\move.txt", Ex.GetPresentLocation(file));
            // GetFileCount counts names beginning with the given text: move.txt and move 1.txt
            // make 2.
            Assert.Equal(2, Ex.GetFileCount(folder, "move", "FLDR"));
            var log = new ActionLog(Cs).SearchActionLog(DateTime.Today, DateTime.Today, User);
            // Some entry written by the calls above carries the drawer's name Cases as its
            // parameter.
            Assert.Contains(log.Rows.Cast<System.Data.DataRow>(), r => r["Parameter"].ToString() == "Cases");
        }

        /// <summary>
        /// The content index is empty after StoredFile and is filled only by SaveUpdateFileContent;
        /// a name without an extension is indexed too.
        /// </summary>
        [Fact]
        public void Content_StoredFetchedAndIndexed_AlsoForAFileWithoutExtension()
        {
            long drawer;
            long file = StoredFile("Scans", out drawer, "scan.txt"), plain = StoredFile("Plain", out drawer, "README");
            var op = new JalleVel.FileOperation(Cs);
            // GetFileFromDatabase writes the stored bytes out and returns the path of the written
            // file.
            Assert.Equal("scan.txt content", File.ReadAllText(op.GetFileFromDatabase(file)));
            // StoreFileContent alone leaves no row in the text index.
            Assert.False(op.checkforFileContent(file));
            op.SaveUpdateFileContent(Path.Combine(Path.GetTempPath(), "scan.txt"), file, true);
            Assert.True(op.checkforFileContent(file));
            op.SaveUpdateFileContent(Path.Combine(Path.GetTempPath(), "README"), plain, true);
            // Exactly one index row for the file named README, which has no extension.
            Assert.Equal(1, Convert.ToInt32(Sql.Value(Cs, "SELECT COUNT(*) FROM FILE_CONTENT WHERE FILECODE = @p0", plain)));
        }

        /// <summary>
        /// Writes a one-paragraph PDF with iTextSharp, stores it and checks that its text lands in
        /// the index.
        /// </summary>
        [Fact]
        public void Content_PdfTextReachesTheIndex()
        {
            long drawer = Drawer("Pdf");
            string path = Path.Combine(Path.GetTempPath(), "referral.pdf");
            var document = new iTextSharp.text.Document();
            iTextSharp.text.pdf.PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
            document.Open();
            document.Add(new iTextSharp.text.Paragraph("Referral to cardiology"));
            document.Close();
            Assert.True(Ex.AddFiles("referral.pdf", Now, "DR", drawer, User, false));
            long file = Ex.GetFileCodefromLocation("DR", drawer, "referral.pdf");
            new JalleVel.FileOperation(Cs).SaveUpdateFileContent(path, file, true);
            // The index column is cast to text and compared in lower case, so a change of case in
            // the extracted text still passes.
            Assert.Contains("cardiology", Convert.ToString(Sql.Value(Cs, "SELECT CAST(FILECONTENT AS VARCHAR(200)) FROM FILE_CONTENT WHERE FILECODE = @p0", file)).ToLower());
        }

        /// <summary>
        /// Keywords are kept upper-case and replaced, not added to; OCR text for search keeps each
        /// word once.
        /// </summary>
        [Fact]
        public void KeywordsAndOcrText_FindTheFile()
        {
            long drawer;
            long file = StoredFile("Ocr", out drawer, "ocr.txt");
            var keywords = new Keywords();
            Assert.True(keywords.AddUpdateKeywords("asthma", file));
            // The second call replaces the first set, so the stored keywords are ASTHMA COUGH and
            // not ASTHMA twice.
            Assert.True(keywords.AddUpdateKeywords("asthma cough", file));
            Assert.Equal("ASTHMA COUGH", keywords.GetKeywords(file).Rows[0][0]);
            // A search for one of the stored words finds this one file.
            Assert.Equal(1, keywords.GETFILECOLLECTION("COUGH").Rows.Count);
            var ocr = new OCR();
            ocr.SaveOCRData(file, 1, "page one");
            // OCR text is stored and returned upper-case, page by page.
            Assert.Equal("PAGE ONE", ocr.GetOCRData(file, 1));
            Assert.True(ocr.AddOCRforSearch(file, "catalog cat dog cat"));
            // Each word is kept once in the order first seen, upper-cased and followed by a space:
            // catalog cat dog cat becomes CATALOG CAT DOG with a trailing space, and CAT stays
            // even though CATALOG begins with it.
            Assert.Equal("CATALOG CAT DOG ", keywords.GetKeywords(Cs, "SELECT OCR_DATA FROM OCR_SEARCH WHERE FILECODE = " + file).Rows[0][0]);
        }

        /// <summary>
        /// Checks login, fax number, user search, the recent-document list and the account's age in
        /// days.
        /// </summary>
        [Fact]
        public void Users_LoginProfileFaxAndRecentDocuments_SearchFindsTheSeededAdministrator()
        {
            var users = new Users(Cs);
            Assert.True(users.VerifyUser("tester", "pw"));
            // The password check is case-sensitive: PW is refused where pw passes.
            Assert.False(users.VerifyUser("tester", "PW"));
            Assert.Equal(4711, users.GetFaxNo("tester"));
            Assert.Equal(0, users.GetFaxNo("ADMINISTRATOR")); // no fax number stored
            // The search pattern ADMIN* finds the administrator the schema seeds, first column
            // first row.
            Assert.Equal("ADMINISTRATOR", users.SearchUser(0, "ADMIN*", "", "", "", "", 0, -1).Rows[0][0]);
            long drawer;
            long file = StoredFile("Recent", out drawer, "recent.txt");
            users.AddtoMyRecentDocumentList(User, file, 0);
            // The file just added heads tester's recent-document list.
            Assert.Equal(file, Convert.ToInt64(users.GetMyRecentDocumentList(User).Rows[0][0]));
            // Days since the account was made, also under a culture that writes the day first.
            Sql.Execute(Cs, "UPDATE USERMASTER SET USERCREATIONDATE = DATEADD(-10 DAY TO CURRENT_TIMESTAMP) WHERE USERCODE = @p0", User);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // en-GB writes dates day first, so a count that parsed dates month first would be
            // wrong here; the culture is put back in finally whatever the outcome.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            try
            {
                Assert.Equal(10, users.UserCreationDays(User));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Adds a group with access level 2, then an alert group with one member.
        /// </summary>
        [Fact]
        public void Groups_AndAlertGroups()
        {
            var groups = new Groups();
            Assert.True(groups.AddGroup("DOCTORS", 2, "", 1));
            Assert.Equal(2, groups.GetGroupAccessLevel("DOCTORS"));
            // The alert group's code is fetched by name next, so its name must be one no other
            // call here uses.
            Assert.True(groups.AddAlertsGroups(Cs, "Night", 1, 0, 1, 0, 0, 0, 1));
            long alerts = groups.GetAlertsGroupCode(Cs, "Night");
            Assert.True(groups.AddAlertsGroupsUser(Cs, alerts, User));
            Assert.Equal(1, groups.LoadAlertsGroupUser(Cs, alerts).Rows.Count);
        }

        /// <summary>
        /// Grants the add-file right to tester, checks it by user name and by user code, then
        /// removes all rights.
        /// </summary>
        [Fact]
        public void Rights_GrantedCheckedAndRemoved()
        {
            var rights = new Rights();
            int addFile = rights.GetRightsCode(Rights.CONST_ADDFILE);
            // The rights list is given as codes each followed by a comma, here a single code such
            // as 5 written as 5,.
            Assert.True(rights.SetUserRights("tester", addFile + ",", 1));
            Assert.True(rights.UserHasRights("tester", Rights.CONST_ADDFILE));
            // hasAccessRights takes the user code as a string; a right not granted, such as
            // rename, is refused next.
            Assert.True(rights.hasAccessRights(Rights.CONST_ADDFILE, User.ToString()));
            Assert.False(rights.hasAccessRights(Rights.CONST_RENAME, User.ToString()));
            rights.RemoveAllUserRithts(User.ToString());
            Assert.False(rights.UserHasRights("tester", Rights.CONST_ADDFILE));
        }

        /// <summary>
        /// Creates the rule Intake, refreshes its change date, ties it to a path, checks which
        /// paths fall under it, then removes it.
        /// </summary>
        [Fact]
        public void Rules_CreatedAssignedAndRemoved()
        {
            var rule = new Rule(Cs);
            // One field named Patient with type 1 and an empty word-list name; the three lists go
            // by position.
            Assert.True(rule.CreateRule("Intake", 1, "tester", new ArrayList { "Patient" }, new ArrayList { 1 }, new ArrayList { "" }));
            long code = rule.GetRuleCode("Intake");
            Assert.Equal(1, rule.LoadRuleData(code).Rows.Count);
            // Sets every rule's change date far back so the refresh below has something to change.
            rule.AddRemoveUpdateRule(Cs, "UPDATE RULEMASTER SET LASTMODIFICATIONDATE = '01/01/2000 00:00:00'");
            rule.UpdateRuleModificationDate(code);
            // This is the only rule created in this database, since the second CreateRule below
            // fails, so the first available row is Intake, dated today.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(rule.GetAvailableRules().Rows[0][1]).Date);
            Assert.True(rule.InsertRuleValue(code, 1, "Cab\\Drawer"));
            Assert.Equal("Intake", rule.GetRuleName("Cab\\Drawer"));
            // A path below the ruled one is under the rule.
            Assert.NotEqual("", rule.RuleAssignedTo("Cab\\Drawer\\Binder"));
            // A sibling whose name only begins with the ruled one's has no rule above or below it.
            Assert.Equal("", rule.RuleAssignedTo("Cab\\Drawer2"));
            Assert.Equal("", rule.RuleAssignedTo("Cab\\Draw"));
            Assert.Equal("", rule.GetChildPath("Cab\\Draw"));
            // Removes the rule from the path, after which no rule is found for it.
            Assert.True(rule.RemoveRule("Cab\\Drawer"));
            Assert.False(rule.IsRuleExist("Cab\\Drawer"));
            // A field that can't be stored fails the rule.
            Assert.False(rule.CreateRule("Long", 1, "tester", new ArrayList { new string('x', 300) }, new ArrayList { 0 }, new ArrayList { "" }));
        }

        /// <summary>
        /// Bins a folder alone and then its drawer, restores the drawer, and moves a file through
        /// the user's bin and the global bin until it is purged.
        /// </summary>
        [Fact]
        public void RecycleBin_DrawerComesBackWhole_FileRestoredFromTheBinItIsIn_PurgedLeavesNoBinRow()
        {
            long drawer;
            long file = StoredFile("Crate", out drawer, "crate.txt");
            Assert.True(Ex.AddBinder("Lid", drawer, 0, Now, "tester", true));
            long lid = Ex.GetObjectCode("DR", drawer, "Lid");
            Assert.True(Ex.AddFolder("Flap", "BNDR", lid, 0, Now, "tester", true));
            long flap = Ex.GetObjectCode("BNDR", lid, "Flap");
            Assert.True(Ex.AddFiles("flap.txt", Now, "FLDR", flap, User, false));
            // Gives flap.txt one byte of stored content.
            Assert.True(new JalleVel.FileOperation(Cs).AddFilesInFileMaster(Ex.GetFileCodefromLocation("FLDR", flap, "flap.txt"), "txt", User, new byte[] { 1 }, Now));
            var bin = new RecycleBin(Cs);
            // The folder goes to the bin first and by itself, so restoring the drawer later does
            // not bring it back.
            Assert.True(bin.DeleteObject(flap, 0, User, "FLDR", "Flap"));
            Assert.True(bin.DeleteObject(drawer, 0, User, "DR", "Crate"));
            // A binned file's present location begins with RECYCLEBIN.
            Assert.StartsWith("RECYCLEBIN", Ex.GetPresentLocation(file));
            // The restored drawer brings back its binder Lid and its own file.
            Assert.True(bin.RestoreFromRecycleBin(drawer, 0, 0));
            Assert.Contains(Ex.LoadDrawer(Cabinet).Rows.Cast<System.Data.DataRow>(), r => r[1].ToString() == "Crate");
            Assert.Equal("Lid", Ex.LoadBinder(drawer).Rows[0][1]);
            Assert.Empty(Ex.LoadFiles(flap, "FLDR").Rows); // the folder binned on its own stays in the bin
            Assert.EndsWith("\\Crate\\crate.txt", Ex.GetPresentLocation(file));
            Assert.True(bin.FilesToRecycleBin(file, User, "Crate"));
            // Called while the file is in the user's bin and not the global one; the next line
            // checks it stayed binned.
            bin.RestoreFromGlobalRecycleBin(file.ToString()); // it is in the user's bin only
            Assert.StartsWith("RECYCLEBIN", Ex.GetPresentLocation(file));
            // Sends the file from the user's bin on to the global bin.
            Assert.True(bin.DeleteFromRecycleBin(file, 1));
            Assert.True(bin.isFileinGlobalRecycleBin(file));
            bin.RestoreFromGlobalRecycleBin(file.ToString());
            Assert.EndsWith("\\Crate\\crate.txt", Ex.GetPresentLocation(file));
            Assert.True(bin.FilesToRecycleBin(file, User, "Crate"));
            Assert.True(bin.DeleteFromRecycleBin(file, 1));
            // Purged from the global bin, the file no longer shows as being in it.
            Assert.True(bin.DeleteFromGlobalRecycleBin(file));
            Assert.False(bin.isFileinGlobalRecycleBin(file));
            // Deletes the drawer outright; the call returns 1, and the drawer and its binder no
            // longer load.
            Assert.Equal(1, new JalleVel.FileOperation(Cs).DeleteObject("DR", drawer));
            Assert.DoesNotContain(Ex.LoadDrawer(Cabinet).Rows.Cast<System.Data.DataRow>(), r => r[1].ToString() == "Crate");
            Assert.Empty(Ex.LoadBinder(drawer).Rows);
        }

        /// <summary>
        /// Two files are flagged for cold storage and given rows there by hand; one is restored and
        /// the other deleted to the bin, after which the user has no cold-storage items left.
        /// </summary>
        [Fact]
        public void ColdStorage_ListsItsOwnItemsForExport_RestoredOrDeletedOnesLeaveIt()
        {
            long drawer;
            long kept = StoredFile("Vault", out drawer, "kept.txt");
            Assert.True(Ex.AddFiles("gone.txt", Now, "DR", drawer, User, false));
            long gone = Ex.GetFileCodefromLocation("DR", drawer, "gone.txt");
            // Flags every file directly under the drawer by raw SQL.
            Assert.True(Ex.CommonOperation(Cs, "UPDATE \"FILE\" SET TOCOLDSTORAGE = 1 WHERE PARENTCODE = " + drawer)); // as 010 sends them
            // The first row of the export list is kept.txt, the file that has stored content.
            Assert.Equal(kept, Convert.ToInt64(Ex.LoadFilesForColdStorageExport(drawer, "DR").Rows[0][0]));
            foreach (long f in new[] { kept, gone }) // as the cold-storage move leaves them
                Assert.True(Ex.CommonOperation(Cs, "INSERT INTO COLDSTORAGE (OBJECTCODE, OBJECTTYPE, FILECODE, PLACINGUSER) VALUES (" + f + ", 'FILE', " + f + ", " + User + ")"));
            var row = Ex.ObjectsForColdStorage(User).Rows.Cast<System.Data.DataRow>().Single(r => Convert.ToInt64(r[0]) == kept);
            // Columns 2 to 4 of the row are empty and column 5, up to its first |, is the file
            // name, so the joined text reads |||kept.txt.
            Assert.Equal("|||kept.txt", row[2] + "|" + row[3] + "|" + row[4] + "|" + row[5].ToString().Split('|')[0]);
            Assert.True(new JalleVel.FileOperation(Cs).RestoreFileFromColdstorage(kept));
            Assert.EndsWith("\\Vault\\kept.txt", Ex.GetPresentLocation(kept));
            var bin = new RecycleBin(Cs);
            // Moves gone.txt out of cold storage into the recycle bin, where GET_DELETED_DETAILS
            // lists it.
            Assert.True(bin.DeleteFromColdStorage(gone, "FILE", User, "COLDSTORAGE\\gone.txt", "gone.txt"));
            // Empty now because kept.txt was restored and gone.txt deleted.
            Assert.Empty(Ex.ObjectsForColdStorage(User).Rows);
            Assert.Contains(bin.GET_DELETED_DETAILS(User).Rows.Cast<System.Data.DataRow>(), r => Convert.ToInt64(r[0]) == gone);
            Assert.True(bin.DeleteFromRecycleBin(gone, 1));
            // From the global bin the file comes back to the drawer it was in.
            bin.RestoreFromGlobalRecycleBin(gone.ToString());
            Assert.EndsWith("\\Vault\\gone.txt", Ex.GetPresentLocation(gone));
        }

        /// <summary>
        /// Checks out a drawer with everything in it, checks it back in, marks it all checked out
        /// and in again, then follows one file into the inbox.
        /// </summary>
        [Fact]
        public void Inbox_CheckOutAndCheckIn_ADrawerTakesItsOwnFilesOnce()
        {
            long drawer;
            long file = StoredFile("Desk", out drawer, "desk.txt");
            Assert.True(Ex.AddBinder("Pad", drawer, 0, Now, "tester", true));
            long pad = Ex.GetObjectCode("DR", drawer, "Pad");
            Assert.True(Ex.AddFolder("Leaf", "BNDR", pad, 0, Now, "tester", true));
            Assert.True(Ex.AddFiles("pad.txt", Now, "BNDR", pad, User, false));
            var inbox = new UserInbox(Cs);
            // Checks out the drawer; the flag 1 is the same value given to IsCheckedOut and the
            // check-in calls below.
            Assert.True(inbox.CheckOutObject(drawer, User, 1));
            Assert.True(inbox.IsCheckedOut(1, drawer));
            Assert.True(inbox.IS_CHECKEDOUT_ANYCHILD(drawer, "DR"));
            // Checking out the drawer makes its file show tester as the one holding it; after
            // check-in it reads None.
            Assert.Equal("tester", new FileStatus(Cs).FileCheckedoutBy(file));
            Assert.True(inbox.CheckInObject(drawer, 1, User, 1));
            Assert.False(inbox.IsCheckedOut(1, drawer));
            Assert.False(inbox.IS_CHECKEDOUT_ANYCHILD(drawer, "DR"));
            Assert.Equal("None", new FileStatus(Cs).FileCheckedoutBy(file));
            Assert.True(inbox.UpdateAllAsCheckedOut(drawer, 1, User));
            Assert.True(inbox.IsCheckedOutFile(file));
            // Two inbox rows: desk.txt in the drawer and pad.txt in its binder, each once.
            Assert.Equal(2, inbox.LoadInboxFilesForDashBoard(User).Rows.Count);
            Assert.True(inbox.UpdateAllAsCheckedIn(drawer, 1, User));
            Assert.False(inbox.IsCheckedOutFile(file));
            Assert.True(inbox.MoveToUserInBox(User, file, Now, "CHECKOUT", "Desk"));
            // A checked-out file dropped elsewhere shows its new place in the inbox.
            Assert.True(Ex.UpdateDroppedFiles(file, pad, "BNDR", false, User, 0));
            // Column 5 of the inbox row holds the file's present place, now inside Pad.
            Assert.EndsWith("\\Desk\\Pad\\desk.txt", inbox.LoadFilesToUserInBox(User).Rows.Cast<System.Data.DataRow>().Single(r => Convert.ToInt64(r[0]) == file)[5].ToString());
            Assert.True(inbox.CheckInFile(file, User));
            Assert.False(inbox.IsCheckedOutFile(file));
        }

        /// <summary>
        /// Marks a file open, sees the drawer report an open file and the lock show the user's
        /// name, then releases it.
        /// </summary>
        [Fact]
        public void OpenFileLock_SetReadAndReleased()
        {
            long drawer;
            long file = StoredFile("Lock", out drawer, "lock.txt");
            var status = new FileStatus(Cs);
            // The last argument 1 marks the file as open; RemoveFileStatus clears it.
            Assert.True(status.InsertFileStatus(file, User, 1));
            Assert.True(status.IsExistAsOpen(file));
            Assert.True(Ex.IS_ANYFILE_OPEN(drawer, "DR"));
            var op = new JalleVel.FileOperation(Cs);
            Assert.Equal("tester", op.FileLockedBy(file));
            Assert.True(status.RemoveFileStatus(file, User));
            Assert.False(status.IsExistAsOpen(file));
            Assert.False(Ex.IS_ANYFILE_OPEN(drawer, "DR"));
        }

        /// <summary>
        /// Sets passwords on a drawer and on its file, then sets and releases a restriction level
        /// for the drawer and its children.
        /// </summary>
        [Fact]
        public void PasswordsAndRestrictions()
        {
            long drawer;
            long file = StoredFile("Secret", out drawer, "secret.txt");
            var pw = new Password(Cs);
            Assert.True(pw.SetUpdatePassword(drawer, "tester", "abc", true, "DR"));
            Assert.True(pw.IsPasswordProtected(drawer));
            Assert.False(pw.HAS_PASSWORD_TOANYCHILD(drawer, "DR")); // its own password is no child's
            // FL marks the object as a file; now the drawer has a child with a password.
            Assert.True(pw.SetUpdatePassword(file, "tester", "xyz", true, "FL"));
            Assert.True(pw.HAS_PASSWORD_TOANYCHILD(drawer, "DR"));
            // Level 2 set on the drawer reaches its file, which reports it as the string 2.
            Assert.True(pw.RestrictionSetting(drawer, 1, 2));
            Assert.Equal("2", new JalleVel.FileOperation(Cs).GetRestrictionLevel(file));
            Assert.True(pw.HAS_RESTRICTION_TOCHILD(drawer, "DR"));
            // Releases every restriction under the drawer to level 0, so none of its children is
            // restricted afterwards.
            Assert.True(pw.Restrict_ReleaseAll(drawer, "DR", 0));
            Assert.False(pw.HAS_RESTRICTION_TOCHILD(drawer, "DR"));
            // With -1 as the first argument the file's level is read back as 0.
            Assert.Equal(0, pw.GetRestrictionLevel(-1, file));
        }

        /// <summary>
        /// A read-only file is open to its owner and to users in the comma-ended list, here 77, and
        /// to no one else.
        /// </summary>
        [Fact]
        public void ReadonlySharing_OnlyListedUsers()
        {
            long drawer;
            long file = StoredFile("Shared", out drawer, "shared.txt");
            new JalleVel.FileOperation(Cs).SaveasReadonly(file, User, "77,");
            var users = new Users(Cs);
            Assert.True(users.canAccessReadonlyFile(file, 77));
            Assert.True(users.canAccessReadonlyFile(file, User));
            Assert.False(users.canAccessReadonlyFile(file, 78));
        }

        /// <summary>
        /// Writes an action-log entry and prints it as a tab-separated report, then finds a dated
        /// entry under a culture that writes the day first.
        /// </summary>
        [Fact]
        public void ActionLogReport_WrittenAsTabText()
        {
            var log = new ActionLog(Cs);
            Assert.True(log.AddActionLog(0, User, Now, MelmezaConstants.Act_Email, "report", "", ""));
            // The date is given month first, for example 12/05/2025 for 5 December.
            var rows = log.GetActionLogData(User, false, DateTime.Today.ToString("MM/dd/yyyy"));
            // Format 1 writes the text report into the temp directory and returns its path.
            string path = log.PrepareFiletoPrintActionLog(rows, 1, Path.GetTempPath(), "tester");
            Assert.Contains("report", File.ReadAllText(path));
            // Under a culture that writes dates as 05.12.2025 the search still asks for 5 December.
            Assert.True(log.AddActionLog(0, User, "12/05/2025 10:00:00", MelmezaConstants.Act_Email, "december", "", ""));
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // The DateTime values are built directly, so only the search's own date formatting
                // can be affected by de-DE; the culture is put back in finally.
                var found = log.SearchActionLog(new DateTime(2025, 12, 5), new DateTime(2025, 12, 5), User);
                Assert.Contains(found.Rows.Cast<System.Data.DataRow>(), r => r["Parameter"].ToString() == "december");
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

    }
}
