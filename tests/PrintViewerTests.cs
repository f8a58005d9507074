using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests
{
    // AxFmPrinter and AxOfficeViewer with the stand-ins of their ActiveX controls handed in through Attach.
    public class PrintViewerTests
    {
        static string TempDir()
        {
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
            printer.PrintFilesPath = Path.Combine(dir, "spool");
            Assert.False(printer.IsPrinterInstalled());
            Assert.True(printer.InstallPrinter());
            object sender = null;
            string received = null;
            printer.PrintComplete += (s, e) => { sender = s; received = File.ReadAllText(((FmPrinterControl.PrintJob)printer.GetNextPrintJob()).FileName); };
            standIn.Print(doc);
            Assert.Same(printer, sender);
            Assert.Equal("Referral letter", received);
            Assert.Equal(0, printer.PrintJobCount);
        }

        [Fact]
        public void OfficeViewer_OpensShowsSavesPrintsAndClosesDocument()
        {
            string dir = TempDir(), doc = Path.Combine(dir, "note.rtf"), copy = Path.Combine(dir, "copy.rtf"), print = Path.Combine(dir, "print.txt");
            File.WriteAllText(doc, @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 Blood pressure 120/80\par}");
            var standIn = new OfficeViewerControl.StandInViewer();
            var viewer = new AxOfficeViewer.AxOfficeViewer();
            viewer.Attach(standIn);
            string opened = null, saved = null;
            bool closed = false;
            viewer.OnDocumentOpened += (s, e) => opened = e.file;
            viewer.OnSaveCompleted += (s, e) => saved = e.fullFileLocation;
            viewer.OnDocumentClosed += (s, e) => closed = true;
            viewer.Open(doc);
            Assert.Equal(doc, opened);
            Assert.Contains("Blood pressure 120/80", standIn.Text);
            viewer.SaveAs(copy);
            Assert.Equal(copy, saved);
            viewer.PrintOut(false, Missing.Value, 1, Missing.Value, Missing.Value, print);
            Assert.Contains("Blood pressure 120/80", File.ReadAllText(print));
            viewer.Close();
            Assert.True(closed);
            viewer.Open(copy);
            Assert.Contains("Blood pressure 120/80", standIn.Text);
        }

        [Fact]
        public void OfficeViewer_CancelInBeforeEventsStopsSaveAndClose()
        {
            string dir = TempDir(), doc = Path.Combine(dir, "note.txt"), copy = Path.Combine(dir, "copy.txt");
            File.WriteAllText(doc, "Allergy: penicillin");
            var standIn = new OfficeViewerControl.StandInViewer();
            var viewer = new AxOfficeViewer.AxOfficeViewer();
            viewer.Attach(standIn);
            bool closed = false;
            viewer.BeforeDocumentSaved += (s, e) => e.cancel = true;
            viewer.BeforeDocumentClosed += (s, e) => e.cancel = true;
            viewer.OnDocumentClosed += (s, e) => closed = true;
            viewer.Open(doc);
            viewer.SaveAs(copy);
            viewer.Close();
            Assert.False(File.Exists(copy));
            Assert.False(closed);
            Assert.Contains("Allergy: penicillin", standIn.Text);
        }
    }
}
