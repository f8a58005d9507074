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
		viewer.OnDocumentOpened += new AxOfficeViewer._DOfficeViewerEvents_OnDocumentOpenedEventHandler(viewer_OnDocumentOpened);
		viewer.BeforeDocumentSaved += new AxOfficeViewer._DOfficeViewerEvents_BeforeDocumentSavedEventHandler(viewer_BeforeDocumentSaved);
		viewer.OnSaveCompleted += new AxOfficeViewer._DOfficeViewerEvents_OnSaveCompletedEventHandler(viewer_OnSaveCompleted);
		viewer.OnDocumentClosed += new EventHandler(viewer_OnDocumentClosed);

		form.Show();
		viewer.Open(args[0]);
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

	static void viewer_OnDocumentOpened(object sender, AxOfficeViewer._DOfficeViewerEvents_OnDocumentOpenedEvent e)
	{
		Console.WriteLine("opened " + e.file);
	}

	static void viewer_BeforeDocumentSaved(object sender, AxOfficeViewer._DOfficeViewerEvents_BeforeDocumentSavedEvent e)
	{
		Console.WriteLine("saving to " + e.location);
	}

	static void viewer_OnSaveCompleted(object sender, AxOfficeViewer._DOfficeViewerEvents_OnSaveCompletedEvent e)
	{
		Console.WriteLine("saved " + e.docName + " at " + e.fullFileLocation);
	}

	static void viewer_OnDocumentClosed(object sender, EventArgs e)
	{
		Console.WriteLine("closed");
	}
}
