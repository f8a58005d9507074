/*
 * Drives the MEDREC forms the way a user would, reaching private designer fields by reflection,
 * against a fresh database built from the schema for each test. SignedIn creates the database,
 * writes the connection through JalleVel.Database, sets the ADMINISTRATOR password and signs in
 * through the Start_Up form. The UserContext it returns carries the connection string that Count
 * and the direct inserts use afterwards. Modal dialogs are answered by Answer: it starts a timer
 * before the blocking click, so the tick runs inside the dialog's message loop and acts on the
 * topmost open form.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MEDREC;
using Xunit;

namespace Tests
{
    // 012_MEDREC: sign-in, the main window and the summary sheet's jobs, on a database made from the shipped schema.
    public class MedrecTests
    {
        /// <summary>
        /// Shared by every test; each call passes its own connection string, so this one instance
        /// serves each test's separate database.
        /// </summary>
        static readonly Database Db = new Database();

        // A fresh database, Melmeza.config pointing at it (as Start_Up writes it), and the ADMINISTRATOR signed in.
        static UserContext SignedIn(string name)
        {
            // The connection string of the new database, used directly for the password update
            // because no session exists yet.
            string cs = TestDatabase.CreateFromSchema(name);
            // The instance is thrown away and only ConnecttoDatabase's effect matters; it runs
            // before SignIn so the sign-in below works on the database just created.
            new JalleVel.Database().ConnecttoDatabase(TestDatabase.Location(name), TestDatabase.User, TestDatabase.Password);
            // @p0 is bound to "admin", the same text SignIn then types into the password box.
            Db.UpdateDatabase("UPDATE USERMASTER SET USERLOGINPASSWORD=@p0 WHERE USERLOGINNAME='ADMINISTRATOR'", cs, "admin");
            return SignIn("admin");
        }

        // The sign-in window as the user fills it in and presses OK; the session it leaves (null when refused).
        static UserContext SignIn(string password)
        {
            // The form is disposed at the end of the using block, yet the result is read
            // afterwards from the static Start_Up.Session, which outlives the form.
            using (Start_Up form = new Start_Up())
            {
                // Button.PerformClick does nothing on a button that cannot be selected, so the
                // form has to be shown before the click.
                form.Show();
                Field<TextBox>(form, "txtUserName").Text = "ADMINISTRATOR";
                Field<TextBox>(form, "txtPassword").Text = password;
                Field<Button>(form, "btnOK").PerformClick();
            }
            // A refused sign-in is expected to leave this null, as the test with "wrong" asserts.
            return Start_Up.Session;
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed designer field surfaces here as
        /// a NullReferenceException; value-type fields such as the long patientID are unboxed by
        /// the cast.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        // Raises a mouse event on a control as the user's click or stroke would.
        static void Mouse(Control c, string on, MouseButtons button, int x, int y) => typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });

        // Hands the dialog shown (a prompt, the signature pad) to act, from a timer that ticks inside the dialog's loop; disposed after the click.
        internal static Timer Answer(Action<Form> act)
        {
            // 300 ms gives the caller's click time to open the dialog before the first tick.
            var timer = new Timer { Interval = 300 };
            // Stopping first keeps a later tick from acting again while act runs; the last entry
            // of Application.OpenForms is taken as the dialog just opened.
            timer.Tick += delegate { timer.Stop(); act(Application.OpenForms.Cast<Form>().Last()); };
            timer.Start();
            // The timer is started here, before the caller's blocking click, because that click
            // does not return until the dialog closes.
            return timer;
        }

        // The sheet's context menu Delete (after a right click picked what), answering Yes to its prompt.
        static void DeleteAnsweringYes(SummarySheet sheet)
        {
            // Single throws unless the prompt has exactly one button whose text contains "Yes".
            using (Answer(prompt => prompt.Controls.OfType<Button>().Single(b => b.Text.Contains("Yes")).PerformClick()))
                Field<ContextMenuStrip>(sheet, "DeleteMenu").Items["DeleteMenuItem"].PerformClick();
        }

        static int Count(UserContext s, string sql, params object[] values) => Convert.ToInt32(Db.getData(sql, s.ConnectionString, values).Rows[0][0]);

        [Fact]
        public void SignIn_ChecksUsermasterAndOpensSessionRecord_ClosingTheChartClosesIt()
        {
            UserContext s = SignedIn("medrec_signin");
            Assert.True(s.USERCODE > 0);
            // A wrong password must give no session; the count that follows shows that this second
            // attempt left only the one ONLINEUSERS row.
            Assert.Null(SignIn("wrong"));
            Assert.Equal(1, Count(s, "SELECT COUNT(*) FROM ONLINEUSERS WHERE USERCODE=@p0", s.USERCODE));

            string status = null;
            // The last argument is the patient id; the status callback records whatever text the
            // sheet reports, so a non-null value shows it reported something.
            SummarySheet sheet = new SummarySheet(s, "Patient", text => status = text, 1);
            sheet.Show();
            sheet.Close();
            Assert.NotNull(status);
            // Closing the chart must remove the session's ONLINEUSERS row.
            Assert.Equal(0, Count(s, "SELECT COUNT(*) FROM ONLINEUSERS WHERE USERCODE=@p0", s.USERCODE));
        }

        [Fact]
        public void MainWindow_PatientIdMustBeANumber_OpensTheChartOfANumber()
        {
            SignedIn("medrec_main");
            MEDREC_MDI main = new MEDREC_MDI();
            main.Show();
            ToolStripMenuItem open = Field<ToolStripMenuItem>(main, "mnuSummarySheet");
            Field<ToolStripTextBox>(main, "txtPatientID").Text = "abc";
            // "abc" is refused with a one-button message box, which the timer closes; no chart
            // window may open.
            using (Answer(box => box.Controls.OfType<Button>().Single().PerformClick()))
                open.PerformClick();
            Assert.Empty(main.MdiChildren);
            Field<ToolStripTextBox>(main, "txtPatientID").Text = "42";
            open.PerformClick();
            // Single also fails if more than one MDI child opened for "42".
            Assert.Equal("42", Field<TextBox>(main.MdiChildren.Single(), "id").Text);
            main.Close();
        }

        [Fact]
        public void SummarySheet_LoadsTemplatesAndAllergies_DeleteMenuRemovesTheChosenOnesOnly_NewVisitClearsThemAndTakesServerDate()
        {
            UserContext s = SignedIn("medrec_delete");
            // Both tables get "A" and "B" for patient 1, so removing the first of each leaves "B"
            // in each.
            foreach (string name in new[] { "A", "B" })
            {
                Db.UpdateDatabase("INSERT INTO TEMPLATE (TEMPLATENAME) VALUES (@p0)", s.ConnectionString, name);
                // The cast stores the enum's integer value as ALLERGYTYPE.
                Db.UpdateDatabase("INSERT INTO PATIENTALLERGY (PATIENTID, ALLERGYTYPE, ALLERGY) VALUES (1, @p0, @p1)", s.ConnectionString, (int)DeletionType.FoodAllergies, name);
            }
            SummarySheet sheet = new SummarySheet(s, "Patient", text => { }, 1);
            sheet.Show();
            ListView templates = Field<ListView>(sheet, "QuickTemplateList");
            DataGridView food = Field<DataGridView>(sheet, "FoodAllergyGrid");
            Assert.Equal(2, templates.Items.Count);
            Assert.Equal("A", food.Rows[0].Cells[0].Value);
            templates.Items[0].Selected = true;
            // Selection is set through the property; the right click then arrives through
            // OnMouseUp two pixels inside the selected item.
            Mouse(templates, "OnMouseUp", MouseButtons.Right, templates.Items[0].Bounds.X + 2, templates.Items[0].Bounds.Y + 2);
            DeleteAnsweringYes(sheet);
            // ClearSelection leaves row 0 as the only selected row before the delete.
            food.ClearSelection();
            food.Rows[0].Selected = true;
            Mouse(food, "OnMouseUp", MouseButtons.Right, 5, 5);
            DeleteAnsweringYes(sheet);
            // RDB$DATABASE has exactly one row, so the query yields one string built from
            // Firebird's LIST of each table; "B|B" means only "A" went from each.
            Assert.Equal("B|B", Db.getData("SELECT (SELECT LIST(TEMPLATENAME) FROM TEMPLATE) || '|' || (SELECT LIST(ALLERGY) FROM PATIENTALLERGY) FROM RDB$DATABASE", s.ConnectionString).Rows[0][0]);

            sheet.Controls.OfType<ToolStrip>().Single().Items["btnNewPatient"].PerformClick();
            // patientID is a long field, so the expected value is written 0L for Assert.Equal to
            // compare the same type.
            Assert.Equal(0L, Field<long>(sheet, "patientID"));
            Assert.Equal(0, food.Rows.Count);
            // Compared by day only, since the time part comes from the server clock.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Field<TextBox>(sheet, "txtVistingDate").Text).Date);
            Assert.Equal(MedrecConstants.FunctionMode.AddPatient, Field<MedrecConstants.FunctionMode>(sheet, "opMode"));
            sheet.Close();
        }

        [Fact]
        public void Signature_DrawnAndSavedIsStoredForThePatient()
        {
            UserContext s = SignedIn("medrec_signature");
            // Patient 3, the PATIENTID that the final count looks for.
            SummarySheet sheet = new SummarySheet(s, "Patient", text => { }, 3);
            sheet.Show();
            // The signature pad is modal, so the stroke and the save are done from the timer while
            // btnSignature's click blocks.
            using (Answer(pad =>
            {
                Control drawing = pad.Controls.OfType<PictureBox>().Single();
                // A left-button press at (10,10) followed by a move to (90,40) is meant to leave a
                // stroke on the pad.
                Mouse(drawing, "OnMouseDown", MouseButtons.Left, 10, 10);
                Mouse(drawing, "OnMouseMove", MouseButtons.Left, 90, 40);
                ((Button)pad.AcceptButton).PerformClick();
            }))
                sheet.Controls.OfType<ToolStrip>().Single().Items["btnSignature"].PerformClick();
            // OCTET_LENGTH over 0 checks that a non-empty signature was stored, not merely that a
            // row exists.
            Assert.Equal(1, Count(s, "SELECT COUNT(*) FROM PATIENTSIGNATURE WHERE PATIENTID=@p0 AND OCTET_LENGTH(SIGNATURE) > 0", 3L));
            sheet.Close();
        }
    }
}
