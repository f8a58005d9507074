/*
 * Sends faxes through the AxFaxMan wrapper and manages modems and the fax log through FaxMan,
 * checking the events, counts and list notifications each one raises. NewSpool runs first in every
 * test and points FAXMAN_SPOOL at an empty temp folder before any fax object is made. That
 * variable is process-wide, so the assembly's ban on parallel tests keeps the runs apart. State
 * written by one object is read back through another: a second FaxMan sees the modems changed by
 * the first, and a FaxMan's log lists a fax sent through a separately made control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using AxFaxManCtrl;
using FaxManCtrl;
using FaxManCtrl.Host;
using JallaVik.FaxManNet;
using FaxMan = JallaVik.FaxManNet.FaxMan;
using Xunit;

namespace Tests
{
    // The fax control's wrapper (001 over 007) and the managed fax API (005), both on the fax library stand-in,
    // each test in a fresh spool folder.
    public class FaxTests
    {
        static string NewSpool()
        {
            // A GUID in the folder name gives every call its own spool.
            string dir = Path.Combine(Path.GetTempPath(), "faxtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("FAXMAN_SPOOL", dir);
            return dir;
        }

        static AxFaxMan Control()
        {
            AxFaxMan fax = new AxFaxMan();
            // Each call makes an independent wrapper and gives it a new host before it is used.
            fax.AttachControl(new FaxManHost());
            return fax;
        }

        [Fact]
        public void AxFaxMan_SendFax_RaisesStatusEventsAndLogsTheFax()
        {
            string spool = NewSpool();
            string page = Path.Combine(spool, "page.txt");
            File.WriteAllText(page, "page");
            AxFaxMan fax = Control();
            List<short> statuses = new List<short>();
            int logged = 0;
            fax.FaxStatus += (s, e) => statuses.Add(e.status);
            fax.FaxLogAdd += (s, e) => logged = e.faxID;
            fax.AddDevice(1);
            fax.FaxNumber = "555 0100";
            fax.FaxName = "Dr Who";
            // The same page is listed twice, separated by ';', so the log later reports two pages
            // sent.
            fax.FaxFiles = page + ";" + page;
            fax.SendFax();
            Assert.NotEmpty(statuses);
            // The faxID that FaxLogAdd passed must equal the ID the control reports for the fax
            // just sent.
            Assert.Equal(fax.FaxLogID, logged);
            // The Completed log is selected before it is read; entry 0 is the only fax sent.
            fax.Log = enumLog.Completed;
            Assert.Equal(1, fax.LogEntries);
            Assert.Equal("Dr Who", fax.get_LogToName(0));
            Assert.Equal(2, fax.get_LogPagesSent(0));
        }

        [Fact]
        public void FaxMan_Modems_AddUpdateRemove_ReachTheLibraryWithoutPhantoms_UpdateOfOneGoneElsewhereThrows()
        {
            NewSpool();
            using (FaxMan fm = new FaxMan())
            {
                fm.Modems.AddModem(1);
                fm.Modems.AddModem(2);
                fm.Modems.AddModem(3);
                List<int> deleted = new List<int>();
                ((IBindingList)fm.Modems).ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.ItemDeleted) deleted.Add(e.NewIndex); };
                Modem m = fm.Modems.Port(2);
                m.MaxSpeed = 9600;
                m.IsClass2 = true;
                m.Update();
                fm.Modems.Remove(3);
                fm.Modems.Remove(1);
                Assert.Equal(1, fm.Modems.Count);
                // Ports 1, 2 and 3 sit at indexes 0, 1 and 2. Removing port 3 reports index 2 and
                // leaves [1, 2]; removing port 1 then reports index 0.
                Assert.Equal(new List<int> { 2, 0 }, deleted);
            }
            using (FaxMan fm = new FaxMan())
            {
                Assert.Equal(1, fm.Modems.Count);
                Assert.Equal(9600, fm.Modems[0].MaxSpeed);
                Assert.True(fm.Modems[0].IsClass2);
                Modem gone = fm.Modems.Port(2);
                // Another instance removes port 2, and fm's own list must drop to zero without fm
                // doing anything. Updating the Modem object fetched before the removal must then
                // throw.
                using (FaxMan other = new FaxMan())
                    other.Modems.Remove(2);
                Assert.Equal(0, fm.Modems.Count);
                gone.MaxSpeed = 2400;
                Exception e = Assert.Throws<ApplicationException>(() => gone.Update());
                Assert.Contains("BadFaxmodem", e.Message);
            }
        }

        [Fact]
        public void FaxMan_Log_ListsFaxesSentAndDropsDeletedOnes_TellingBoundViews()
        {
            string spool = NewSpool();
            string page = Path.Combine(spool, "page.txt");
            File.WriteAllText(page, "page");
            using (FaxMan fm = new FaxMan())
            {
                fm.Modems.AddModem(1);
                List<ListChangedType> changes = new List<ListChangedType>();
                ((IBindingList)fm.Log).ListChanged += (s, e) => changes.Add(e.ListChangedType);
                AxFaxMan fax = Control();
                fax.FaxNumber = "555 0101";
                fax.FaxFiles = page;
                fax.SendFax();
                Assert.Equal(1, fm.Log.Count);
                Assert.Equal("555 0101", fm.Log[0].Number);
                Assert.Equal(FaxLog.Complete, fm.Log[0].Log);
                Assert.Equal(JallaVik.FaxManNet.FaxStatus.Complete, fm.Log[0].Status);
                fax.Log = enumLog.Completed;
                // Deleting entry 0 of the Completed log through the control must also empty fm's
                // log and notify its listeners, giving exactly one add followed by one delete.
                fax.DeleteLogEntry(0);
                Assert.Equal(0, fm.Log.Count);
                Assert.Equal(new List<ListChangedType> { ListChangedType.ItemAdded, ListChangedType.ItemDeleted }, changes);
            }
        }
    }
}
