using System;
using System.Data;
using Xunit;

namespace Tests
{
    // 004's procedures that 009's jobs rest on and no JalleVel or SolriMex test runs (locations, drawer delete and purge, child checks).
    public class SchemaTests
    {
        readonly IxmeRia.Explorer db = new IxmeRia.Explorer();

        // Main Cabinet > D1 > B1 > F1 > a.pdf; Main Cabinet > D2 > b.pdf. Codes come from the schema; Code reads them back by name.
        string Tree(string name)
        {
            string cs = TestDatabase.CreateFromSchema("schema_" + name), at = "'12/18/2026 10:00:00', 0";
            foreach (string q in new[] {
                "INSERT INTO DRAWER (DRAWERNAME, PARENTCODE, RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) VALUES ('D1', 1, 0, " + at + ")",
                "INSERT INTO DRAWER (DRAWERNAME, PARENTCODE, RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) VALUES ('D2', 1, 0, " + at + ")",
                "INSERT INTO BINDER (BINDERNAME, PARENTCODE, RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) SELECT 'B1', DRAWERCODE, 0, " + at + " FROM DRAWER WHERE DRAWERNAME = 'D1'",
                "INSERT INTO FOLDER (FOLDERNAME, PARENTTYPE, PARENTCODE, RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) SELECT 'F1', 'BNDR', BINDERCODE, 0, " + at + " FROM BINDER",
                "INSERT INTO \"FILE\" (FILENAME, PARENTTYPE, PARENTCODE, FILECREATIONDATE, RESTRICTIONLEVEL) SELECT 'a.pdf', 'FLDR', FOLDERCODE, " + at + " FROM FOLDER",
                "INSERT INTO \"FILE\" (FILENAME, PARENTTYPE, PARENTCODE, FILECREATIONDATE, RESTRICTIONLEVEL) SELECT 'b.pdf', 'DR', DRAWERCODE, " + at + " FROM DRAWER WHERE DRAWERNAME = 'D2'" })
                Assert.True(db.CommonOperation(cs, q), q);
            return cs;
        }

        object Cell(string cs, string query) => db.LoadNodes(cs, query).Rows[0][0];

        int Number(string cs, string query) => Convert.ToInt32(Cell(cs, query));

        // The code of the drawer, binder, folder or file of that name (table DRAWER, BINDER, FOLDER or FILE).
        string Code(string cs, string table, string name) => Cell(cs, "SELECT " + table + "CODE FROM \"" + table + "\" WHERE " + table + "NAME = '" + name + "'").ToString();

        [Fact]
        public void Locations_GiveCabinetPathOfObjectsAndFiles()
        {
            string cs = Tree("location");
            Assert.Equal("Main Cabinet\\D1\\B1\\F1\\", Cell(cs, "SELECT * FROM GET_OBJECT_LOCATION(" + Code(cs, "FOLDER", "F1") + ", 'FLDR')"));
            Assert.Equal("Main Cabinet\\D1\\B1\\F1\\a.pdf", Cell(cs, "SELECT * FROM GET_ORIGINALLOCATION(" + Code(cs, "FILE", "a.pdf") + ")"));
        }

        [Fact]
        public void DeleteDrawer_MarksItsTreeDeletedAndFeedsTheRecycleChanges()
        {
            string cs = Tree("delete");
            Assert.True(db.CommonOperation(cs, "EXECUTE PROCEDURE DELETE_DRAWER(" + Code(cs, "DRAWER", "D1") + ", 1, 1, '12/18/2026 11:00:00', 'Main Cabinet\\D1')"));
            Assert.Equal(1, Number(cs, "SELECT DELETED FROM FOLDER WHERE FOLDERNAME = 'F1'"));
            Assert.Equal("RECYCLEBIN\\a.pdf", Cell(cs, "SELECT * FROM GETPRESENTLOCATION(" + Code(cs, "FILE", "a.pdf") + ")"));
            Assert.Equal("Main Cabinet\\D2\\b.pdf", Cell(cs, "SELECT * FROM GETPRESENTLOCATION(" + Code(cs, "FILE", "b.pdf") + ")"));
            Assert.Equal("DR", Cell(cs, "SELECT DELETEDOBJECTTYPE FROM DELETEINFO WHERE DELETEDTOGLOBAL = 1"));
            Assert.Equal(1, Number(cs, "SELECT MAX(CHANGECODE) FROM ADMINRECYCLECHANGE"));
        }

        [Fact]
        public void DeleteObjectPermanently_RemovesTheDrawerItsChildrenAndFiles()
        {
            string cs = Tree("purge");
            DataTable result = new IxmeRia.FileOperation().GetFileInformation(cs, "SELECT * FROM DELETE_OBJECT_PERMANENTLY(" + Code(cs, "DRAWER", "D1") + ", 'DR')");
            Assert.True(Convert.ToInt32(result.Rows[0][0]) > 0);
            Assert.Equal("D2|0|0|b.pdf", Cell(cs, "SELECT (SELECT LIST(DRAWERNAME) FROM DRAWER) || '|' || (SELECT COUNT(*) FROM BINDER) || '|' || (SELECT COUNT(*) FROM FOLDER) || '|' || (SELECT LIST(FILENAME) FROM \"FILE\") FROM RDB$DATABASE"));
        }

        [Fact]
        public void ChildChecks_SeeRestrictionPasswordOpenAndCheckedOutFilesBelowTheObject()
        {
            string cs = Tree("children");
            string d1 = Code(cs, "DRAWER", "D1"), file = Code(cs, "FILE", "a.pdf");
            string checks = "SELECT (SELECT SIGN(HAS_RESTRICTION) FROM HAS_RESTRICTION_TOCHILD(" + d1 + ", 'DR')) || (SELECT SIGN(HASPASSWORD) FROM HAS_PASSWORD_TOANYCHILD(" + d1 + ", 'DR'))"
                + " || (SELECT SIGN(IS_CHECKEDOUT) FROM IS_CHECKEDOUT_ANYCHILD(" + d1 + ", 'DR')) FROM RDB$DATABASE";
            Assert.Equal("000", Cell(cs, checks));
            Assert.Equal(0, Number(cs, "EXECUTE PROCEDURE IS_ANYFILE_OPEN(" + d1 + ", 'DR')"));
            Assert.True(db.CommonOperation(cs, "EXECUTE PROCEDURE RESTRICT_RELEASEOBJECTS(" + Code(cs, "BINDER", "B1") + ", 'BNDR', 2)"));
            Assert.Equal(2, Number(cs, "SELECT RESTRICTIONLEVEL FROM \"FILE\" WHERE FILECODE = " + file));
            Assert.True(db.CommonOperation(cs, "INSERT INTO OBJECTPASSWORD (OBJECTCODE, USERCODE, \"PASSWORD\", OBJECTTYPE) VALUES (" + Code(cs, "FOLDER", "F1") + ", 1, 'pw', 'FLDR')"));
            Assert.True(db.CommonOperation(cs, "EXECUTE PROCEDURE DRAWERCHECKOUT(" + d1 + ", 1)"));
            Assert.Equal("111", Cell(cs, checks));
            Assert.True(db.CommonOperation(cs, "INSERT INTO FILESTATUS VALUES (" + file + ", 1, 0, '12/18/2026 10:00:00')"));
            Assert.Equal(1, Number(cs, "EXECUTE PROCEDURE IS_ANYFILE_OPEN(" + d1 + ", 'DR')"));
        }
    }
}
