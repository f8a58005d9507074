// Stands in for the native fax library (the fax server's client DLL) that JallaVik.FaxManNet calls and the
// FaxMan control sits on. No fax server or modem here: the server's settings, its devices and its fax log
// live in a spool folder (FAXMAN_SPOOL, else <temp>/faxman), and sending a fax copies its pages to
// outbox/<number>/ through a device that can send. Calls return 0 or a fax error code; every change is told
// to each open caller as a message (DeviceChanged with a Device, Flags 0 when gone; LogAdded with an Entry;
// LogRemoved with the ID; Status with port and status), as the library posts them to its callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

public static class FaxDll
{
	public const int DeviceChanged = 1, LogAdded = 2, LogRemoved = 3, Status = 4;
	// Error codes used here: 2 no such fax modem, 19 invalid file.
	const int BadFaxmodem = 2, InvalidFile = 19;
	// Status codes told while sending: dialing, connected, sending a page, complete.
	const int Dialing = 5, Connected = 7, SendingPage = 14, Complete = 18;

	public delegate void Notify(int message, int wParam, IntPtr lParam);

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public class Device
	{
		public int Port;
		public short Queue;
		public short Flags;	// 1 send, 2 receive, 4 sending, 8 receiving, 0x10 class 1 ... 0x100 class 1.0
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string Init;
		public int MaxSpeed;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string Reset;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public class Entry
	{
		public int ID, Type, Status, Error, Pages, PagesSent, Resolution, Port, Queue, Priority, Retries;	// Type: 1 pending, 2 sending, 4 complete, 8 failed, 16 received
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string Number, Name, Company, From, FromCompany, Subject;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string Comments, CoverPage, UserData, Files;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string Date, Time;
	}

	static string spool;
	static Dictionary<string, string> config;
	static List<Device> devices;
	static List<Entry> log;
	static Dictionary<int, Notify> apps = new Dictionary<int, Notify>();
	static int lastApp;

	public static int FaxOpen()
	{
		string dir = Environment.GetEnvironmentVariable("FAXMAN_SPOOL") ?? Path.Combine(Path.GetTempPath(), "faxman");
		if (dir != spool)
		{
			spool = dir;
			Directory.CreateDirectory(dir);
			config = Read("config.txt").Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
			devices = Read("devices.txt").Select(Parse<Device>).ToList();
			log = Read("log.txt").Select(Parse<Entry>).ToList();
		}
		apps[++lastApp] = null;
		return lastApp;
	}

	// Registers the caller's message handler; the current devices and log are told to it at once.
	public static int FaxNotify(int appInfo, Notify notify)
	{
		apps[appInfo] = notify;
		foreach (Device d in devices) Send(notify, DeviceChanged, 0, d);
		foreach (Entry e in log) Send(notify, LogAdded, e.Type, e);
		return 0;
	}

	public static int FaxClose(int appInfo)
	{
		apps.Remove(appInfo);
		return 0;
	}

	public static int FaxGetConfig(int appInfo, string option, StringBuilder value, short size)
	{
		string v;
		config.TryGetValue(option, out v);
		value.Length = 0;
		value.Append(v ?? "");
		if (value.Length >= size) value.Length = size - 1;
		return 0;
	}

	public static int FaxSetConfig(int appInfo, string option, string value)
	{
		config[option] = value ?? "";
		Save();
		return 0;
	}

	// Port 0 looks for the machine's serial ports (COMn or /dev/ttySn-1 is port n) and adds each one not listed.
	public static int FaxAddDevice(int appInfo, int port)
	{
		if (port == 0)
		{
			foreach (string name in SerialPort.GetPortNames())
			{
				string n = new string(name.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
				if (n.Length > 0 && (name.StartsWith("COM") || name.StartsWith("/dev/ttyS")))
					FaxAddDevice(appInfo, int.Parse(n) + (name.StartsWith("COM") ? 0 : 1));
			}
			return 0;
		}
		if (devices.Any(d => d.Port == port)) return 0;
		Device dev = new Device { Port = port, Flags = 0x13, MaxSpeed = 14400, Init = "", Reset = "" };
		devices.Add(dev);
		Changed(DeviceChanged, 0, dev);
		return 0;
	}

	public static int FaxRemoveDevice(int appInfo, int port)
	{
		Device dev = devices.FirstOrDefault(d => d.Port == port);
		if (dev == null) return BadFaxmodem;
		devices.Remove(dev);
		dev.Flags = 0;
		Changed(DeviceChanged, 0, dev);
		return 0;
	}

	// dev is the caller's device record, laid out as Device.
	public static int FaxConfigureDevice(int appInfo, object dev)
	{
		Device d = Copy<Device>(dev);
		int i = devices.FindIndex(x => x.Port == d.Port);
		if (i < 0) return BadFaxmodem;
		devices[i] = d;
		Changed(DeviceChanged, 0, d);
		return 0;
	}

	// Sends fax (files separated by ';') through the first device that sends (on fax.Port if given).
	public static int FaxSendFax(int appInfo, Entry fax)
	{
		Device dev = devices.FirstOrDefault(d => (d.Flags & 1) != 0 && (fax.Port == 0 || d.Port == fax.Port));
		if (dev == null) return BadFaxmodem;
		string[] files = (fax.Files ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
		if (files.Length == 0 || !files.All(File.Exists)) return InvalidFile;
		fax.ID = log.Select(e => e.ID).DefaultIfEmpty(0).Max() + 1;
		fax.Port = dev.Port;
		fax.Pages = files.Length;
		Changed(Status, dev.Port, (IntPtr)Dialing);
		Changed(Status, dev.Port, (IntPtr)Connected);
		string outbox = Path.Combine(spool, "outbox", string.Concat((fax.Number ?? "").Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c)));
		Directory.CreateDirectory(outbox);
		foreach (string f in files)
		{
			File.Copy(f, Path.Combine(outbox, fax.ID + "-" + (++fax.PagesSent) + Path.GetExtension(f)), true);
			Changed(Status, dev.Port, (IntPtr)SendingPage);
		}
		fax.Type = 4;
		fax.Status = Complete;
		fax.Date = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		fax.Time = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
		log.Add(fax);
		Changed(Status, dev.Port, (IntPtr)Complete);
		Changed(LogAdded, fax.Type, fax);
		return 0;
	}

	public static int FaxDeleteLog(int appInfo, int id)
	{
		if (log.RemoveAll(e => e.ID == id) == 0) return InvalidFile;
		Changed(LogRemoved, id, IntPtr.Zero);
		return 0;
	}

	static void Changed(int message, int wParam, object data)
	{
		Save();
		foreach (Notify n in apps.Values.ToList())
			if (n != null) Send(n, message, wParam, data);
	}

	static void Send(Notify n, int message, int wParam, object data)
	{
		if (data is IntPtr) { n(message, wParam, (IntPtr)data); return; }
		IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(data));
		try { Marshal.StructureToPtr(data, p, false); n(message, wParam, p); }
		finally { Marshal.FreeHGlobal(p); }
	}

	static T Copy<T>(object data) where T : new()
	{
		IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(data));
		try { Marshal.StructureToPtr(data, p, false); T t = new T(); Marshal.PtrToStructure(p, t); return t; }
		finally { Marshal.FreeHGlobal(p); }
	}

	static IEnumerable<string> Read(string name)
	{
		string f = Path.Combine(spool, name);
		return File.Exists(f) ? File.ReadAllLines(f).Where(l => l.Length > 0) : new string[0];
	}

	static void Save()
	{
		File.WriteAllLines(Path.Combine(spool, "config.txt"), config.Select(p => p.Key + "=" + p.Value));
		File.WriteAllLines(Path.Combine(spool, "devices.txt"), devices.Select(Line));
		File.WriteAllLines(Path.Combine(spool, "log.txt"), log.Select(Line));
	}

	static string Line(object o)
	{
		return string.Join("\t", o.GetType().GetFields().Select(f => Convert.ToString(f.GetValue(o), CultureInfo.InvariantCulture).Replace('\t', ' ').Replace('\n', ' ')));
	}

	static T Parse<T>(string line) where T : new()
	{
		T t = new T();
		string[] v = line.Split('\t');
		System.Reflection.FieldInfo[] fs = typeof(T).GetFields();
		for (int i = 0; i < fs.Length && i < v.Length; i++)
			fs[i].SetValue(t, Convert.ChangeType(v[i], fs[i].FieldType, CultureInfo.InvariantCulture));
		return t;
	}
}
