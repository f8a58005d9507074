using System;
using System.Data;
using Xunit;

namespace Tests
{
    // 004's schema and seed, through IxmeRia and the statements 009 issues (Explorer, RecycleBin, FileOperation, UserInbox, Password).
    public class SchemaTests
    {
        readonly IxmeRia.Explorer db = new IxmeRia.Explorer();

        // Main Cabinet > D1 (1) > B1 (1) > F1 (1) > a.pdf (1); Main Cabinet > D2 (2) > B2 (2); D2 > b.pdf (2).
        string Tree(string name)
        {
            string cs = TestDatabase.CreateFromSchema("schema_" + name);
            foreach (string q in new[] {
                "INSERT INTO DRAWER (DRAWERNAME, PARENTCODE, RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) VALUES ('D1',1,0, '12/18/2026 10:00:00', 0)",
                "INSERT INTO DRAWER (DRAWERNAME, PARENTCODE, RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) VALUES ('D2',1,0, '12/18/2026 10:00:00', 0)",
                "INSERT INTO BINDER (BINDERNAME, PARENTCODE,RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) VALUES('B1',1,0, '12/18/2026 10:00:00', 0)",
                "INSERT INTO BINDER (BINDERNAME, PARENTCODE,RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) VALUES('B2',2,0, '12/18/2026 10:00:00', 0)",
                "INSERT INTO FOLDER (FOLDERNAME, PARENTTYPE, PARENTCODE, RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) VALUES('F1','BNDR',1,0, '12/18/2026 10:00:00', 0)",
                "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, RESTRICTIONLEVEL) VALUES ('a.pdf', '12/18/2026 10:00:00', 'FLDR', 1, 0)",
                "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, RESTRICTIONLEVEL) VALUES ('b.pdf', '12/18/2026 10:00:00', 'DR', 2, 0)" })
                Assert.True(db.CommonOperation(cs, q), q);
            return cs;
        }

        object Cell(string cs, string query) => db.LoadNodes(cs, query).Rows[0][0];

        [Fact]
        public void Scripts_LoadIntoFreshDatabase_WithCabinetsRecycleBinSettingsAndAdministrator()
        {
            string cs = TestDatabase.CreateFromSchema("schema_seed");
            DataTable cabinets = db.LoadNodes(cs, "SELECT * from CABINET");
            Assert.Equal(6, cabinets.Rows.Count);
            Assert.Equal("Recycle Bin", cabinets.Rows[5][1]);
            Assert.Equal(1, Convert.ToInt32(Cell(cs, "SELECT COUNT(*) FROM USERMASTER WHERE USERLOGINNAME='ADMINISTRATOR'")));
            Assert.Equal(24, Convert.ToInt32(Cell(cs, "SELECT COUNT(*) FROM BASICRIGHTS")));
            Assert.NotNull(Cell(cs, "SELECT PASSWORDLENGTH FROM SETTINGS"));
        }

        [Fact]
        public void FileInsertWithoutKey_GetsKeyReadBackByName()
        {
            string cs = Tree("file_key");
            Assert.Equal(2L, Convert.ToInt64(Cell(cs, "SELECT FILECODE FROM \"FILE\" WHERE FILENAME = 'b.pdf' AND PARENTCODE =2 AND (TOCOLDSTORAGE = 0 AND DELETED = 0)")));
        }

        [Fact]
        public void DrawerDroppedOnDrawer_BecomesBinderCarryingItsBindersAsFoldersAndItsFiles()
        {
            string cs = Tree("convert");
            Assert.True(db.CommonOperation(cs, "EXECUTE PROCEDURE UPDATEDRAWER_ASBINDER(2,'D2', 'DR', 1, 0)"));
            Assert.Equal(0, Convert.ToInt32(Cell(cs, "SELECT COUNT(*) FROM DRAWER WHERE DRAWERCODE = 2")));
            long binder = Convert.ToInt64(Cell(cs, "SELECT BINDERCODE FROM BINDER WHERE BINDERNAME = 'D2' AND PARENTCODE = 1"));
            Assert.Equal("BNDR|" + binder, Cell(cs, "SELECT PARENTTYPE || '|' || PARENTCODE FROM \"FILE\" WHERE FILECODE = 2"));
            Assert.Equal("BNDR|" + binder, Cell(cs, "SELECT PARENTTYPE || '|' || PARENTCODE FROM FOLDER WHERE FOLDERNAME = 'B2'"));
        }

        [Fact]
        public void Locations_GiveCabinetPathOfObjectsAndFiles()
        {
            string cs = Tree("location");
            var sense = new IxmeRia.Sense();
            Assert.Equal("Main Cabinet\\D1\\B1\\F1\\", sense.GetSensinInformation(cs, "SELECT * FROM GET_OBJECT_LOCATION(1,'FLDR')").Rows[0][0]);
            Assert.Equal("Main Cabinet\\D1\\B1\\F1\\a.pdf", Cell(cs, "SELECT * FROM GET_ORIGINALLOCATION(1)"));
        }

        [Fact]
        public void DeleteDrawer_MarksItsTreeDeletedAndFeedsTheRecycleChanges()
        {
            string cs = Tree("delete");
            Assert.True(db.CommonOperation(cs, "EXECUTE PROCEDURE DELETE_DRAWER(1, 1, 1, '12/18/2026 11:00:00', 'Main Cabinet\\D1')"));
            Assert.Equal(1, Convert.ToInt32(Cell(cs, "SELECT DELETED FROM FOLDER WHERE FOLDERCODE = 1")));
            Assert.Equal("RECYCLEBIN\\a.pdf", Cell(cs, "SELECT * FROM GETPRESENTLOCATION(1)"));
            Assert.Equal("DR", Cell(cs, "SELECT DELETEDOBJECTTYPE FROM DELETEINFO WHERE DELETEDTOGLOBAL = 1"));
            Assert.Equal(1L, Convert.ToInt64(Cell(cs, "SELECT MAX(CHANGECODE) FROM ADMINRECYCLECHANGE")));
        }

        [Fact]
        public void DeleteObjectPermanently_RemovesTheDrawerItsChildrenAndFiles()
        {
            string cs = Tree("purge");
            DataTable result = new IxmeRia.FileOperation().GetFileInformation(cs, "SELECT * FROM DELETE_OBJECT_PERMANENTLY(1,'DR')");
            Assert.True(Convert.ToInt32(result.Rows[0][0]) > 0);
            Assert.Equal("0|0|0|1", Cell(cs, "SELECT (SELECT COUNT(*) FROM DRAWER WHERE DRAWERCODE = 1) || '|' || (SELECT COUNT(*) FROM BINDER WHERE BINDERCODE = 1) || '|' || (SELECT COUNT(*) FROM FOLDER) || '|' || (SELECT COUNT(*) FROM \"FILE\") FROM RDB$DATABASE"));
        }

        [Fact]
        public void CheckOutDrawer_PutsItsFilesInTheInbox_CheckInReleasesThem()
        {
            string cs = Tree("checkout");
            Assert.True(db.CommonOperation(cs, "EXECUTE PROCEDURE DRAWERCHECKOUT(1, 1)"));
            Assert.Equal("CO", Cell(cs, "SELECT FILETYPE FROM USERTASKBOX WHERE FILECODE = 1 AND USERCODE = 1"));
            Assert.True(Convert.ToInt64(Cell(cs, "SELECT MAX(CHANGECODE) FROM ADMININBOXCHANGE")) > 0);
            Assert.True(Convert.ToInt32(Cell(cs, "SELECT IS_CHECKEDOUT_ANYCHILD.IS_CHECKEDOUT FROM IS_CHECKEDOUT_ANYCHILD(1, 'DR')")) > 0);
            Assert.True(db.CommonOperation(cs, "EXECUTE PROCEDURE DRAWER_CHECKIN(1, 1, 1)"));
            Assert.Equal(0, Convert.ToInt32(Cell(cs, "SELECT IS_CHECKEDOUT_ANYCHILD.IS_CHECKEDOUT FROM IS_CHECKEDOUT_ANYCHILD(1, 'DR')")));
            Assert.Equal(0, Convert.ToInt32(Cell(cs, "SELECT COUNT(*) FROM USERTASKBOX")));
        }

        [Fact]
        public void ChildChecks_SeeRestrictionPasswordAndOpenFilesBelowTheObject()
        {
            string cs = Tree("children");
            Assert.Equal(0, Convert.ToInt32(Cell(cs, "SELECT HAS_RESTRICTION_TOCHILD.HAS_RESTRICTION FROM HAS_RESTRICTION_TOCHILD(1, 'DR')")));
            Assert.True(db.CommonOperation(cs, "EXECUTE PROCEDURE RESTRICT_RELEASEOBJECTS(1,'BNDR',2)"));
            Assert.Equal(2, Convert.ToInt32(Cell(cs, "SELECT RESTRICTIONLEVEL FROM \"FILE\" WHERE FILECODE = 1")));
            Assert.True(Convert.ToInt32(Cell(cs, "SELECT HAS_RESTRICTION_TOCHILD.HAS_RESTRICTION FROM HAS_RESTRICTION_TOCHILD(1, 'DR')")) > 0);
            Assert.Equal(0, Convert.ToInt32(Cell(cs, "SELECT HAS_PASSWORD_TOANYCHILD.HASPASSWORD FROM HAS_PASSWORD_TOANYCHILD(1, 'DR')")));
            Assert.True(db.CommonOperation(cs, "INSERT INTO OBJECTPASSWORD (OBJECTCODE, USERCODE, \"PASSWORD\", OBJECTTYPE) VALUES (1, 1, 'pw', 'FLDR')"));
            Assert.True(Convert.ToInt32(Cell(cs, "SELECT HAS_PASSWORD_TOANYCHILD.HASPASSWORD FROM HAS_PASSWORD_TOANYCHILD(1, 'DR')")) > 0);
            Assert.Equal(0, Convert.ToInt32(Cell(cs, "EXECUTE PROCEDURE IS_ANYFILE_OPEN(1,'DR')")));
            Assert.True(db.CommonOperation(cs, "INSERT INTO FILESTATUS VALUES (1, 1, 0,'12/18/2026 10:00:00')"));
            Assert.Equal(1, Convert.ToInt32(Cell(cs, "EXECUTE PROCEDURE IS_ANYFILE_OPEN(1,'DR')")));
        }
    }
}
