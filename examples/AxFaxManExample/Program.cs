// Sends a fax through the fax control's wrapper, printing its status events, then the modems and the log
// of sent faxes. The wrapper gets the control stand-in (no COM here). Run under an X display (xvfb-run).
//   AxFaxManExample NUMBER NAME FILE[;FILE...]
using System;
using AxFaxManCtrl;
using FaxManCtrl;
using FaxManCtrl.Host;

class Program
{
	static AxFaxMan fax;

	[STAThread]
	static void Main(string[] args)
	{
		fax = new AxFaxMan();
		fax.AttachControl(new FaxManHost());
		fax.FaxStatus += new AxFaxManCtrl._DFaxManEvents_FaxStatusEventHandler(fax_FaxStatus);
		fax.FaxLogAdd += new AxFaxManCtrl._DFaxManEvents_FaxLogAddEventHandler(fax_FaxLogAdd);
		if (fax.DeviceCount == 0) fax.AutoDetect();
		for (short i = 0; i < fax.DeviceCount; i++)
			Console.WriteLine("modem {0}: port {1} send {2} class1 {3} speed {4}", fax.get_Devices(i), fax.get_DevicePort(i), fax.get_DeviceSend(i), fax.get_DeviceClass1(i), fax.get_DeviceMaxSpeed(i));
		fax.FaxNumber = args[0];
		fax.FaxName = args[1];
		fax.FaxFiles = args[2];
		fax.FaxResolution = enumRes.High;
		fax.UserName = Environment.UserName;
		fax.SendFax();
		Console.WriteLine("sent: fax {0}", fax.FaxLogID);
		fax.Log = enumLog.Completed;
		for (int i = 0; i < fax.LogEntries; i++)
			Console.WriteLine("log: #{0} to {1} ({2}) {3} {4} {5}/{6} pages {7}", fax.get_LogID(i), fax.get_LogNumber(i), fax.get_LogToName(i), fax.get_LogDate(i), fax.get_LogTime(i), fax.get_LogPagesSent(i), fax.get_LogPages(i), fax.get_LogFiles(i));
	}

	static void fax_FaxStatus(object sender, AxFaxManCtrl._DFaxManEvents_FaxStatusEvent e)
	{
		Console.WriteLine("status: device {0} status {1} ({2}%)", e.device, e.status, fax.get_StatusPercentage(0));
	}

	static void fax_FaxLogAdd(object sender, AxFaxManCtrl._DFaxManEvents_FaxLogAddEvent e)
	{
		Console.WriteLine("logged: fax {0} ({1})", e.faxID, (enumLog)e.logType);
	}
}
