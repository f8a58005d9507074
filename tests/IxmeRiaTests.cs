/*
 * Checks IxmeRia's database reachability check and that text and association values containing
 * apostrophes are stored and read back unchanged, each test on its own database from TestDatabase.
 */
using Xunit;

namespace Tests
{
    public class IxmeRiaTests
    {
        [Fact]
        public void VerifyDatabase_TrueForReachableFalseForWrongPasswordOrMissingFile()
        {
            string cs = TestDatabase.Create("verify");
            var db = new IxmeRia.Database();
            Assert.True(db.VerifyDatabase(cs));
            // The wrong password is the real one with a prefix, so only the password part of the
            // connection string differs.
            Assert.False(db.VerifyDatabase(cs.Replace("Password=" + TestDatabase.Password, "Password=wrong" + TestDatabase.Password)));
            Assert.False(db.VerifyDatabase(TestDatabase.ConnectionString("missing_file")));
        }

        [Fact]
        public void TextContentAndAssociations_ReadBackAsGiven()
        {
            string cs = TestDatabase.CreateFromSchema("ixmeria_text");
            // The apostrophes matter because a single quote delimits strings in SQL; the value
            // must come back exactly as given.
            new IxmeRia.FileOperation().SaveFileContent(cs, 1, "O'Brien's chart");
            Assert.Equal("O'Brien's chart", new IxmeRia.FileOperation().GetFileInformation(cs, "SELECT FILECONTENT FROM FILE_CONTENT WHERE FILECODE = 1").Rows[0][0]);
            var association = new IxmeRia.DocumentAssociation();
            Assert.True(association.setAssociation(cs, 1, "/docs/O'Brien.pdf"));
            Assert.True(association.hasAssociation(cs, 1));
            Assert.Equal("/docs/O'Brien.pdf", association.GetAssocationList(cs, "SELECT ASSOCIATIONLIST FROM DOCASSOCIATION WHERE FILECODE = 1").Rows[0][0]);
        }
    }
}
