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
            Assert.False(db.VerifyDatabase(cs.Replace("Password=" + TestDatabase.Password, "Password=wrong" + TestDatabase.Password)));
            Assert.False(db.VerifyDatabase(TestDatabase.ConnectionString("missing_file")));
        }
    }
}
