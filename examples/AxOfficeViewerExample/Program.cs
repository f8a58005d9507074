using System;
using System.Reflection;
using System.Windows.Forms;

// Opens the document given on the command line in AxOfficeViewer (with the viewer stand-in in place of the ActiveX
// control), shows it on a form, saves a copy, prints it to a file and closes it.
// Usage: AxOfficeViewerExample.exe <document> <copy to save> <print file> [seconds to show]
static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		OfficeViewerControl.StandInViewer standIn = new OfficeViewerControl.StandInViewer { Dock = DockStyle.Fill };
		Form form = new Form { Text = "AxOfficeViewer: " + args[0], Width = 640, Height = 400 };
		form.Controls.Add(standIn);
		AxOfficeViewer.AxOfficeViewer viewer = new AxOfficeViewer.AxOfficeViewer();
		viewer.Attach(standIn);
		viewer.OnDocumentOpened += (s, e) => Console.WriteLine("opened " + e.file);
		viewer.BeforeDocumentSaved += (s, e) => Console.WriteLine("saving to " + e.location);
		viewer.OnSaveCompleted += (s, e) => Console.WriteLine("saved " + e.docName + " at " + e.fullFileLocation);
		viewer.OnDocumentClosed += (s, e) => Console.WriteLine("closed");

		viewer.Open(args[0]);
		form.Show();
		DateTime until = DateTime.Now.AddSeconds(args.Length > 3 ? int.Parse(args[3]) : 0);
		do
			Application.DoEvents();
		while (DateTime.Now < until);
		viewer.SaveAs(args[1]);
		viewer.PrintOut(false, Missing.Value, 1, Missing.Value, Missing.Value, args[2]);
		Console.WriteLine("printed to " + args[2]);
		viewer.Close();
		form.Close();
	}
}
