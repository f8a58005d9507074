// Runs the managed fax API's jobs: list, add, detect, configure and remove modems, read and set server
// options, read the fax log. The fax library's spool folder is FAXMAN_SPOOL (else <temp>/faxman).
//   FaxManNetExample [autodetect | add PORT | remove PORT | speed PORT N | option NAME [VALUE]]
using System;
using JallaVik.FaxManNet;

class Program
{
	static void Main(string[] args)
	{
		using (FaxMan fm = new FaxMan())
		{
			string cmd = args.Length > 0 ? args[0] : "";
			if (cmd == "autodetect") fm.Modems.AutoDetect();
			if (cmd == "add") fm.Modems.AddModem(int.Parse(args[1]));
			if (cmd == "remove") fm.Modems.Remove(int.Parse(args[1]));
			if (cmd == "speed")
			{
				Modem m = fm.Modems.Port(int.Parse(args[1]));
				if (m == null) Console.WriteLine("no modem on port {0}", args[1]);
				else
				{
					m.MaxSpeed = int.Parse(args[2]);
					m.Update();
				}
			}
			if (cmd == "option" && args.Length > 2) fm.Server[args[1]] = args[2];
			if (cmd == "option") Console.WriteLine("{0} = {1}", args[1], fm.Server[args[1]]);
			Console.WriteLine("Modems: {0}", fm.Modems.Count);
			for (int i = 0; i < fm.Modems.Count; i++)
			{
				Modem m = fm.Modems[i];
				Console.WriteLine("  port {0} queue {1} send {2} receive {3} class1 {4} speed {5}", m.Port, m.Queue, m.Send, m.Receive, m.IsClass1, m.MaxSpeed);
			}
			Console.WriteLine("Log: {0}", fm.Log.Count);
			for (int i = 0; i < fm.Log.Count; i++)
			{
				Fax f = fm.Log[i];
				Console.WriteLine("  #{0} {1} {2} to {3} ({4}) {5}/{6} pages, {7}", f.ID, f.Log, f.Status, f.Number, f.Name, f.PagesSent, f.Pages, f.Date);
			}
		}
	}
}
