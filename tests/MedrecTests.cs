using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using MEDREC;
using Xunit;

namespace Tests
{
    // 012_MEDREC: sign-in, the summary sheet's jobs and the document viewer, on a database made from the shipped schema.
    public class MedrecTests
    {
        static readonly Database Db = new Database();

        // A fresh database, Melmeza.config pointing at it (as Start_Up writes it), and the ADMINISTRATOR signed in.
        static UserContext SignedIn(string name)
        {
            string cs = TestDatabase.CreateFromSchema(name);
            new JalleVel.Database().ConnecttoDatabase(TestDatabase.Location(name), TestDatabase.User, TestDatabase.Password);
            Db.UpdateDatabase("UPDATE USERMASTER SET USERLOGINPASSWORD=@p0 WHERE USERLOGINNAME='ADMINISTRATOR'", cs, "admin");
            return Start_Up.SignIn(cs, "ADMINISTRATOR", "admin");
        }

        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static int Count(UserContext s, string sql, params object[] values) => Convert.ToInt32(Db.getData(sql, s.ConnectionString, values).Rows[0][0]);

        [Fact]
        public void SignIn_ChecksUsermasterAndOpensSessionRecord_ClosingTheChartClosesIt()
        {
            UserContext s = SignedIn("medrec_signin");
            Assert.NotNull(s);
            Assert.True(s.USERCODE > 0);
            Assert.Null(Start_Up.SignIn(s.ConnectionString, "ADMINISTRATOR", "wrong"));
            Assert.Equal(1, Count(s, "SELECT COUNT(*) FROM ONLINEUSERS WHERE USERCODE=@p0", s.USERCODE));

            string status = null;
            SummarySheet sheet = new SummarySheet(s, "Patient", text => status = text, 1);
            sheet.Show();
            sheet.Close();
            Assert.NotNull(status);
            Assert.Equal(0, Count(s, "SELECT COUNT(*) FROM ONLINEUSERS WHERE USERCODE=@p0", s.USERCODE));
        }

        [Fact]
        public void CancelledStart_MainWindowClosesItself()
        {
            Start_Up.Session = null;
            MEDREC_MDI mdi = new MEDREC_MDI();
            mdi.Show();
            Assert.True(mdi.IsDisposed || !mdi.Visible);
        }

        [Fact]
        public void SummarySheet_LoadsPatientsAllergies_NewVisitClearsThemAndTakesServerDate()
        {
            UserContext s = SignedIn("medrec_visit");
            Db.UpdateDatabase("INSERT INTO PATIENTALLERGY (PATIENTID, ALLERGYTYPE, ALLERGY) VALUES (@p0, @p1, @p2)", s.ConnectionString, 5L, (int)DeletionType.FoodAllergies, "Peanuts");
            Db.UpdateDatabase("INSERT INTO TEMPLATE (TEMPLATENAME) VALUES (@p0)", s.ConnectionString, "Follow-up");
            SummarySheet sheet = new SummarySheet(s, "Patient", text => { }, 5);
            sheet.Show();
            DataGridView food = Field<DataGridView>(sheet, "gM0EQXmalI");
            Assert.Equal(1, food.Rows.Count);
            Assert.Equal("Peanuts", food.Rows[0].Cells[0].Value);
            Assert.Single(Field<ListView>(sheet, "ip").Items);

            sheet.btnNewPatient_Click(sheet, EventArgs.Empty);
            Assert.Equal(0L, Field<long>(sheet, "Fi0ys0BZG8"));
            Assert.Equal(0, food.Rows.Count);
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Field<TextBox>(sheet, "txtVistingDate").Text).Date);
            Assert.Equal(MedrecConstants.FunctionMode.AddPatient, Field<MedrecConstants.FunctionMode>(sheet, "opMode"));
            sheet.Close();
        }

        [Fact]
        public void TemplateAndAllergyDeletion_RemoveOnlyTheirRow()
        {
            UserContext s = SignedIn("medrec_delete");
            Db.UpdateDatabase("INSERT INTO TEMPLATE (TEMPLATENAME) VALUES (@p0)", s.ConnectionString, "A");
            Db.UpdateDatabase("INSERT INTO TEMPLATE (TEMPLATENAME) VALUES (@p0)", s.ConnectionString, "B");
            Db.UpdateDatabase("INSERT INTO PATIENTALLERGY (PATIENTID, ALLERGYTYPE, ALLERGY) VALUES (1, 1, 'X')", s.ConnectionString);
            Db.UpdateDatabase("INSERT INTO PATIENTALLERGY (PATIENTID, ALLERGYTYPE, ALLERGY) VALUES (1, 2, 'Y')", s.ConnectionString);
            long template = Convert.ToInt64(Db.getData("SELECT MIN(TEMPLATECODE) FROM TEMPLATE", s.ConnectionString).Rows[0][0]);
            long allergy = Convert.ToInt64(Db.getData("SELECT MIN(ALLERGYID) FROM PATIENTALLERGY", s.ConnectionString).Rows[0][0]);

            Assert.True(new unwG4GEe7Ctooi5i43.NVKPhUXTB3tvNihTwo(s.ConnectionString).at1Bx5D95(template));
            Assert.True(new Allergies(s).Delete_AllergyDetails(allergy));
            Assert.Equal(0, Count(s, "SELECT COUNT(*) FROM TEMPLATE WHERE TEMPLATECODE=@p0", template));
            Assert.Equal(1, Count(s, "SELECT COUNT(*) FROM TEMPLATE"));
            Assert.Equal(0, Count(s, "SELECT COUNT(*) FROM PATIENTALLERGY WHERE ALLERGYID=@p0", allergy));
            Assert.Equal(1, Count(s, "SELECT COUNT(*) FROM PATIENTALLERGY"));
        }

        [Fact]
        public void Signature_IsStoredThenReplacedPerPatient()
        {
            UserContext s = SignedIn("medrec_signature");
            var store = new xqebgnROCcd0yD0BeV.c(s.ConnectionString);
            Assert.Null(store.DICTfyBpi(3));
            Assert.True(store.ZAhZVf7an(3, new byte[] { 1, 2, 3 }));
            Assert.True(store.ZAhZVf7an(3, new byte[] { 9 }));
            Assert.Equal(new byte[] { 9 }, store.DICTfyBpi(3));
            Assert.Null(store.DICTfyBpi(4));
        }

        [Fact]
        public void DocViewer_LoadsStoredContent_AndClosingFilesItUnderTheVisitDate()
        {
            UserContext s = SignedIn("medrec_document");
            Db.UpdateDatabase("INSERT INTO \"FILE\" (FILECODE, FILENAME) VALUES (@p0, @p1)", s.ConnectionString, 7L, "note.txt");
            Assert.True(new JalleVel.FileOperation(s.ConnectionString).AddFilesInFileMaster(7, "txt", s.USERCODE, System.Text.Encoding.ASCII.GetBytes("visit note"), DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss")));
            SummarySheet sheet = new SummarySheet(s, "Patient", text => { }, 1);
            sheet.Show();

            DocViewer viewer = new DocViewer("Patient", s, 7);
            viewer.Set_Quick += (DocViewer.QuickRefresh)Delegate.CreateDelegate(typeof(DocViewer.QuickRefresh), sheet, "DocumentQuickRefresh");
            DocViewer.visitingDt = "12/18/2026 10:00:00";
            viewer.Show();
            Assert.Equal("visit note", Field<OfficeViewerControl.StandInViewer>(viewer, "viewerControl").Text);
            viewer.Close(s.ConnectionString);

            TreeView tree = Field<TreeView>(sheet, "Gvb0eTPilP");
            Assert.Single(tree.Nodes);
            Assert.Equal(new DateTime(2026, 12, 18, 10, 0, 0), Convert.ToDateTime(tree.Nodes[0].Text));
            Assert.Equal("note.txt", tree.Nodes[0].Nodes["7"].Text);
            sheet.Close();
            viewer.Dispose();
        }
    }
}
