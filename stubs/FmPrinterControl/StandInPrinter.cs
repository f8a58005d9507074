// Stand-in for the fax-printer ActiveX control (the coclass FmPrint.FmPrinterClass) and its virtual printer driver,
// which need COM and the Windows spooler; Mono has neither. InstallPrinter makes the spool folder PrintFilesPath;
// Print(file) stands for an application printing to the printer: the file is spooled there as a print job and
// PrintComplete is raised; GetNextPrintJob hands the oldest job on (its spooled FileName). Hand it to AxFmPrinter.Attach.
using System;
using System.Collections.Generic;
using System.IO;
using FmPrint;

namespace FmPrinterControl
{
	public class StandInPrinter : FmPrinter
	{
		readonly Queue<PrintJob> jobs = new Queue<PrintJob>();
		bool installed;
		int printed;

		public event _IFmPrinterEvents_PrintCompleteEventHandler PrintComplete;

		public bool LogPrinterInstallation { get; set; }
		public string PrinterName { get; set; }
		public string PrintFilesPath { get; set; }
		public int PrintJobCount => jobs.Count;
		public int LastError { get; private set; }
		public string LastErrorString { get; private set; } = "";

		public bool IsPrinterInstalled() => installed;

		public bool InstallPrinter(object ApplicationPath)
		{
			try
			{
				Directory.CreateDirectory(PrintFilesPath);
				installed = true;
			}
			catch (Exception e)
			{
				LastError = e.HResult;
				LastErrorString = e.Message;
			}
			return installed;
		}

		/// <summary>
		/// An application prints the file to this printer.
		/// </summary>
		public void Print(string file)
		{
			if (!installed)
				throw new InvalidOperationException("The printer is not installed.");
			string spooled = Path.Combine(PrintFilesPath, ++printed + "_" + Path.GetFileName(file));
			File.Copy(file, spooled, true);
			jobs.Enqueue(new PrintJob { FileName = spooled });
			PrintComplete?.Invoke();
		}

		public object GetNextPrintJob() => jobs.Count > 0 ? jobs.Dequeue() : null;

		public object PrinterDefaults() => throw new NotSupportedException("Not in the fax-printer stand-in.");
	}

	public class PrintJob
	{
		public string FileName { get; set; }
	}
}
