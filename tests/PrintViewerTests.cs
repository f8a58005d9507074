/*
 * Checks the AxFmPrinter and AxOfficeViewer wrappers through control objects handed to them with
 * Attach, each test working in its own temp directory. The printer test follows a document from
 * Print on the attached control to the wrapper's PrintComplete event and out through
 * GetNextPrintJob. The viewer test checks that the wrapper passes the control's events on to its
 * handlers and honours the cancel flags those handlers set.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    // AxFmPrinter and AxOfficeViewer with the stand-ins of their ActiveX controls handed in through Attach.
    public class PrintViewerTests
    {
        static string TempDir()
        {
            // A GUID in "N" form gives each call a directory no other run uses.
            string dir = Path.Combine(Path.GetTempPath(), "printviewer_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FaxPrinter_PrintedDocumentIsHandedOnByPrintCompleteAndGetNextPrintJob()
        {
            string dir = TempDir(), doc = Path.Combine(dir, "letter.txt");
            File.WriteAllText(doc, "Referral letter");
            var printer = new AxFmPrint.AxFmPrinter();
            var standIn = new FmPrinterControl.StandInPrinter();
            printer.Attach(standIn);
            // The spool folder is set before InstallPrinter and lies inside the test's own
            // directory.
            printer.PrintFilesPath = Path.Combine(dir, "spool");
            printer.InstallPrinter();
            object sender = null;
            string received = null;
            // The job is read inside the handler, while it is still queued; the later
            // PrintJobCount of 0 shows that GetNextPrintJob took it off the queue.
            printer.PrintComplete += (s, e) => { sender = s; received = File.ReadAllText(((FmPrinterControl.PrintJob)printer.GetNextPrintJob()).FileName); };
            standIn.Print(doc);
            // Assert.Same requires the wrapper itself, not the attached control, to be the sender.
            Assert.Same(printer, sender);
            Assert.Equal("Referral letter", received);
            Assert.Equal(0, printer.PrintJobCount);
        }

        [Fact]
        public void OfficeViewer_CallerGetsTheControlsEvents_ItsCancelStopsSaveAndClose()
        {
            string doc = Path.Combine(TempDir(), "note.txt"), copy = doc + ".copy";
            File.WriteAllText(doc, "Allergy: penicillin");
            var viewer = new AxOfficeViewer.AxOfficeViewer();
            viewer.Attach(new OfficeViewerControl.StandInViewer());
            string opened = null, saved = null;
            // cancel starts true, so the handlers refuse the first SaveAs and Close.
            bool cancel = true, closed = false;
            viewer.OnDocumentOpened += (s, e) => opened = e.file;
            viewer.BeforeDocumentSaved += (s, e) => e.cancel = cancel;
            viewer.OnSaveCompleted += (s, e) => saved = e.fullFileLocation;
            viewer.BeforeDocumentClosed += (s, e) => e.cancel = cancel;
            // closed is set only when the sender is the wrapper itself.
            viewer.OnDocumentClosed += (s, e) => closed = s == viewer;
            viewer.Open(doc);
            viewer.SaveAs(copy);
            viewer.Close();
            Assert.Equal(doc, opened);
            // With cancel set, no save completed and no close happened.
            Assert.Null(saved);
            Assert.False(closed);
            // Clearing cancel lets the same two calls go through.
            cancel = false;
            viewer.SaveAs(copy);
            viewer.Close();
            Assert.Equal(copy, saved);
            Assert.True(closed);
        }
    }
}
