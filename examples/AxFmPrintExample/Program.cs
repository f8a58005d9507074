using System;
using System.Windows.Forms;

// Receives a printed document from the fax printer through AxFmPrinter (with the printer stand-in in place of the
// ActiveX control): installs the printer with its spool folder, prints the file given on the command line to it and
// takes the job when PrintComplete fires.
// Usage: AxFmPrintExample.exe <spool folder> <document to print>
static class Program
{
	static AxFmPrint.AxFmPrinter printer;

	[STAThread]
	static void Main(string[] args)
	{
		Form form = new Form { Text = "AxFmPrinter" };
		printer = new AxFmPrint.AxFmPrinter();
		FmPrinterControl.StandInPrinter standIn = new FmPrinterControl.StandInPrinter();
		printer.Attach(standIn);
		printer.PrinterName = "Fax printer";
		printer.PrintFilesPath = args[0];
		if (!printer.IsPrinterInstalled() && !printer.InstallPrinter())
		{
			Console.WriteLine("install failed: " + printer.LastErrorString);
			return;
		}
		printer.PrintComplete += new EventHandler(printer_PrintComplete);
		standIn.Print(args[1]);
		form.Dispose();
	}

	static void printer_PrintComplete(object sender, EventArgs e)
	{
		dynamic job = printer.GetNextPrintJob();
		Console.WriteLine("received " + job.FileName + " (" + new System.IO.FileInfo(job.FileName).Length + " bytes), jobs left " + printer.PrintJobCount);
	}
}
