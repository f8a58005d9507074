// Stands in for the FaxMan ActiveX control (the object the COM runtime would hand AxFaxMan), which Mono
// cannot create. It sits on the fax library stand-in (stubs/FaxDll): SendFax sends the fax set in its
// properties (its pages are copied to the spool's outbox/<number>/), the Device members read and configure
// the library's modems by index, the Log members read the fax log in the view chosen by Log (enumLog), and
// the library's messages come back as FaxStatus, FaxLogAdd and FaxLogRemove to the sinks advised through its
// connection point. Faxes go at once (FaxDate/FaxTime are kept, not used). Members with nothing behind them
// here (cancel, import, shutdown, log and status setters, the about box) throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using FaxManCtrl;

namespace FaxManCtrl.Host
{
	public class FaxManHost : _DFaxMan, IConnectionPointContainer, IConnectionPoint
	{
		int app;
		FaxDll.Notify notify;
		List<FaxDll.Device> devices = new List<FaxDll.Device>();
		List<FaxDll.Entry> log = new List<FaxDll.Entry>();
		FaxDll.Entry live;
		short liveStatus;
		Dictionary<int, _DFaxManEvents> sinks = new Dictionary<int, _DFaxManEvents>();
		Dictionary<short, string> colNames = new Dictionary<short, string>();
		Dictionary<short, short> colWidths = new Dictionary<short, short>();

		public FaxManHost()
		{
			app = FaxDll.FaxOpen();
			notify = OnNotify;
			FaxDll.FaxNotify(app, notify);
		}

		void OnNotify(int message, int wParam, IntPtr lParam)
		{
			if (message == FaxDll.DeviceChanged)
			{
				FaxDll.Device d = (FaxDll.Device)Marshal.PtrToStructure(lParam, typeof(FaxDll.Device));
				int i = devices.FindIndex(x => x.Port == d.Port);
				if (i >= 0) devices.RemoveAt(i);
				if (d.Flags != 0) devices.Insert(i >= 0 ? i : devices.Count, d);
			}
			else if (message == FaxDll.LogAdded)
			{
				FaxDll.Entry e = (FaxDll.Entry)Marshal.PtrToStructure(lParam, typeof(FaxDll.Entry));
				log.Add(e);
				short kind = Kind(e.Type);
				int index = log.Count(x => Kind(x.Type) == kind) - 1;
				Raise(s => s.FaxLogAdd(kind, e.ID, index));
			}
			else if (message == FaxDll.LogRemoved)
			{
				log.RemoveAll(x => x.ID == wParam);
				Raise(s => s.FaxLogRemove(wParam));
			}
			else if (message == FaxDll.Status)
			{
				short device = (short)wParam;
				liveStatus = (short)lParam;
				Raise(s => s.FaxStatus(ref device, ref liveStatus));
			}
		}

		void Raise(Action<_DFaxManEvents> a) { foreach (_DFaxManEvents s in sinks.Values.ToList()) a(s); }
		static short Kind(int type) { short k = 0; while ((1 << k) < type) k++; return k; }	// log flag 1,2,4,8,16 -> enumLog 0..4
		static void Check(int code) { if (code != 0) throw new COMException("Fax error " + code, code); }
		static Exception No() { return new NotSupportedException(); }

		List<FaxDll.Entry> View
		{
			get
			{
				string q = LogQuery ?? "";
				return Log == enumLog.Query
					? log.Where(e => (e.Number + "\t" + e.Name + "\t" + e.Subject).IndexOf(q, StringComparison.OrdinalIgnoreCase) >= 0).ToList()
					: log.Where(e => Kind(e.Type) == (short)Log).ToList();
			}
		}
		FaxDll.Entry L(int i) { return View[i]; }
		FaxDll.Entry S(short i) { if (live == null || i != 0) throw new ArgumentOutOfRangeException("index"); return live; }
		FaxDll.Device D(short i) { return devices[i]; }
		void Set(short i, Action<FaxDll.Device> change) { change(devices[i]); Check(FaxDll.FaxConfigureDevice(app, devices[i])); }
		bool Bit(short i, int bit) { return (devices[i].Flags & bit) != 0; }
		void SetBit(short i, int bit, bool on) { Set(i, d => d.Flags = (short)(on ? d.Flags | bit : d.Flags & ~bit)); }
		static string Res(int r) { return ((enumRes)r).ToString(); }

		// The fax to send and the control's settings.
		public string FaxComments { get; set; }
		public string FaxDate { get; set; }
		public string FaxFiles { get; set; }
		public int FaxLogID { get; set; }
		public string FaxNumber { get; set; }
		public string FaxName { get; set; }
		public enumRes FaxResolution { get; set; }
		public short FaxRetries { get; set; }
		public short FaxRetryInterval { get; set; }
		public string FaxSubject { get; set; }
		public string FaxTime { get; set; }
		public string FaxCompany { get; set; }
		public string FaxUserData { get; set; }
		public string InputFiles { get; set; }
		public int LogIndex { get; set; }
		public string ServerOption { get; set; }
		public short FaxPriority { get; set; }
		public short FaxQueue { get; set; }
		public short FaxPort { get; set; }
		public string FaxBanner { get; set; }
		public string FaxCoverPage { get; set; }
		public string FaxID { get; set; }
		public string UserCompany { get; set; }
		public string UserFaxNumber { get; set; }
		public string UserName { get; set; }
		public string UserVoiceNumber { get; set; }
		public int LogSelectedRow { get; set; }
		public string LogQuery { get; set; }
		public short Action { get; set; }
		public enumLog Log { get; set; }
		public string FontName { get; set; }
		public bool FontBold { get; set; }
		public bool FontItalic { get; set; }
		public bool FontStrikethru { get; set; }
		public bool FontUnderline { get; set; }
		public float FontSize { get; set; }
		public stdole.StdFont Font { get; set; }
		public short DeviceCount { get { return (short)devices.Count; } set { throw No(); } }
		public int LogEntries { get { return View.Count; } set { throw No(); } }
		public string ServerOptionSetting
		{
			get { System.Text.StringBuilder sb = new System.Text.StringBuilder(256); Check(FaxDll.FaxGetConfig(app, ServerOption, sb, (short)sb.Capacity)); return sb.ToString(); }
			set { Check(FaxDll.FaxSetConfig(app, ServerOption, value)); }
		}

		public void SendFax()
		{
			System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
			FaxDll.Entry e = new FaxDll.Entry {
				Number = FaxNumber, Name = FaxName, Company = FaxCompany, From = UserName, FromCompany = UserCompany,
				Subject = FaxSubject, Comments = FaxComments, CoverPage = FaxCoverPage, UserData = FaxUserData, Files = FaxFiles,
				Resolution = (int)FaxResolution, Port = FaxPort, Queue = FaxQueue, Priority = FaxPriority, Retries = FaxRetries,
				Date = DateTime.Now.ToString("yyyy-MM-dd", inv), Time = DateTime.Now.ToString("HH:mm:ss", inv) };
			live = e;
			try { Check(FaxDll.FaxSendFax(app, e)); }
			finally { live = null; }
			FaxLogID = e.ID;
		}
		public void AutoDetect() { Check(FaxDll.FaxAddDevice(app, 0)); }
		public void AddDevice(short nPort) { Check(FaxDll.FaxAddDevice(app, nPort)); }
		public void RemoveDevice(short nPort) { Check(FaxDll.FaxRemoveDevice(app, nPort)); }
		public void DeleteLogEntry(int nLogIndex) { Check(FaxDll.FaxDeleteLog(app, L(nLogIndex).ID)); }
		public object FindFax(int FaxID) { return log.FirstOrDefault(e => e.ID == FaxID); }
		public void ShutdownServer() { throw No(); }
		public void CancelFax(int dwID) { throw No(); }
		public void ImportFiles(string FaxFile, string InputFiles, int Options) { throw No(); }
		public void AboutBox() { throw No(); }

		public string get_ColName(short index) { string v; return colNames.TryGetValue(index, out v) ? v : ""; }
		public void set_ColName(short index, string p1) { colNames[index] = p1; }
		public short get_ColWidth(short index) { short v; return colWidths.TryGetValue(index, out v) ? v : (short)0; }
		public void set_ColWidth(short index, short p1) { colWidths[index] = p1; }

		// Devices by index.
		public string get_Devices(short index) { return "COM" + D(index).Port; }
		public void set_Devices(short index, string p1) { throw No(); }
		public short get_DeviceFlags(short index) { return D(index).Flags; }
		public void set_DeviceFlags(short index, short p1) { Set(index, d => d.Flags = p1); }
		public string get_DeviceInit(short index) { return D(index).Init; }
		public void set_DeviceInit(short index, string p1) { Set(index, d => d.Init = p1); }
		public string get_DeviceReset(short index) { return D(index).Reset; }
		public void set_DeviceReset(short index, string p1) { Set(index, d => d.Reset = p1); }
		public short get_DeviceQueue(short index) { return D(index).Queue; }
		public void set_DeviceQueue(short index, short p1) { Set(index, d => d.Queue = p1); }
		public int get_DeviceMaxSpeed(short index) { return D(index).MaxSpeed; }
		public void set_DeviceMaxSpeed(short index, int p1) { Set(index, d => d.MaxSpeed = p1); }
		public short get_DevicePort(short index) { return (short)D(index).Port; }
		public bool get_DeviceSend(short index) { return Bit(index, 1); }
		public void set_DeviceSend(short index, bool p1) { SetBit(index, 1, p1); }
		public bool get_DeviceRecv(short index) { return Bit(index, 2); }
		public void set_DeviceRecv(short index, bool p1) { SetBit(index, 2, p1); }
		public bool get_DeviceIsSending(short index) { return Bit(index, 4) || (live != null && live.Port == D(index).Port); }
		public bool get_DeviceIsReceiving(short index) { return Bit(index, 8); }
		public bool get_DeviceClass1(short index) { return Bit(index, 0x10); }
		public void set_DeviceClass1(short index, bool p1) { SetBit(index, 0x10, p1); }
		public bool get_DeviceClass2(short index) { return Bit(index, 0x20); }
		public void set_DeviceClass2(short index, bool p1) { SetBit(index, 0x20, p1); }
		public bool get_DeviceClass20(short index) { return Bit(index, 0x40); }
		public void set_DeviceClass20(short index, bool p1) { SetBit(index, 0x40, p1); }
		public bool get_DeviceClass21(short index) { return Bit(index, 0x80); }
		public void set_DeviceClass21(short index, bool p1) { SetBit(index, 0x80, p1); }
		public bool get_DeviceClass10(short index) { return Bit(index, 0x100); }
		public void set_DeviceClass10(short index, bool p1) { SetBit(index, 0x100, p1); }

		// The fax log, in the view Log chooses (read only here).
		public string get_LogComments(int index) { return L(index).Comments; }
		public string get_LogCompany(int index) { return L(index).FromCompany; }
		public string get_LogCoverPage(int index) { return L(index).CoverPage; }
		public string get_LogDate(int index) { return L(index).Date; }
		public string get_LogToName(int index) { return L(index).Name; }
		public string get_LogDuration(int index) { throw No(); }
		public string get_LogFiles(int index) { return L(index).Files; }
		public string get_LogHangupCode(int index) { throw No(); }
		public int get_LogID(int index) { return L(index).ID; }
		public string get_LogNumber(int index) { return L(index).Number; }
		public int get_LogPages(int index) { return L(index).Pages; }
		public int get_LogPagesSent(int index) { return L(index).PagesSent; }
		public string get_LogRemoteID(int index) { throw No(); }
		public string get_LogResolution(int index) { return Res(L(index).Resolution); }
		public int get_LogRetries(int index) { return L(index).Retries; }
		public short get_LogSpeed(int index) { throw No(); }
		public string get_LogStatus(int index) { return L(index).Status.ToString(); }
		public string get_LogSubject(int index) { return L(index).Subject; }
		public string get_LogTime(int index) { return L(index).Time; }
		public string get_LogToCompany(int index) { return L(index).Company; }
		public string get_LogUserData(int index) { return L(index).UserData; }
		public string get_LogFrom(int index) { return L(index).From; }
		public short get_LogPort(int index) { return (short)L(index).Port; }
		public short get_LogRetryCount(int index) { return (short)L(index).Retries; }
		public string get_LogSentDate(int index) { return L(index).Date; }
		public string get_LogSentTime(int index) { return L(index).Time; }
		public short get_LogStatusIDX(int index) { return (short)L(index).Status; }
		public short get_LogPriority(int index) { return (short)L(index).Priority; }
		public short get_LogQueue(int index) { return (short)L(index).Queue; }
		public void set_LogComments(int index, string p1) { throw No(); }
		public void set_LogCompany(int index, string p1) { throw No(); }
		public void set_LogCoverPage(int index, string p1) { throw No(); }
		public void set_LogDate(int index, string p1) { throw No(); }
		public void set_LogToName(int index, string p1) { throw No(); }
		public void set_LogDuration(int index, string p1) { throw No(); }
		public void set_LogFiles(int index, string p1) { throw No(); }
		public void set_LogHangupCode(int index, string p1) { throw No(); }
		public void set_LogID(int index, int p1) { throw No(); }
		public void set_LogNumber(int index, string p1) { throw No(); }
		public void set_LogPages(int index, int p1) { throw No(); }
		public void set_LogPagesSent(int index, int p1) { throw No(); }
		public void set_LogRemoteID(int index, string p1) { throw No(); }
		public void set_LogResolution(int index, string p1) { throw No(); }
		public void set_LogRetries(int index, int p1) { throw No(); }
		public void set_LogSpeed(int index, int p1) { throw No(); }
		public void set_LogStatus(int index, string p1) { throw No(); }
		public void set_LogSubject(int index, string p1) { throw No(); }
		public void set_LogTime(int index, string p1) { throw No(); }
		public void set_LogToCompany(int index, string p1) { throw No(); }
		public void set_LogUserData(int index, string p1) { throw No(); }

		// The fax being sent (index 0), readable while its FaxStatus events run.
		public int get_StatusConnectSpeed(short index) { return devices.First(d => d.Port == S(index).Port).MaxSpeed; }
		public string get_StatusDate(short index) { return S(index).Date; }
		public string get_StatusDestination(short index) { return S(index).Company; }
		public string get_StatusFiles(short index) { return S(index).Files; }
		public string get_StatusFrom(short index) { return S(index).From; }
		public int get_StatusID(short index) { return S(index).ID; }
		public string get_StatusNumber(short index) { return S(index).Number; }
		public short get_StatusPages(short index) { return (short)S(index).Pages; }
		public short get_StatusPagesSent(short index) { return (short)S(index).PagesSent; }
		public short get_StatusPercentage(short index) { return (short)(S(index).Pages == 0 ? 0 : 100 * S(index).PagesSent / S(index).Pages); }
		public string get_StatusRecipient(short index) { return S(index).Name; }
		public string get_StatusRemoteID(short index) { throw No(); }
		public string get_StatusResolution(short index) { return Res(S(index).Resolution); }
		public string get_Status(short index) { S(index); return liveStatus.ToString(); }
		public string get_StatusSubject(short index) { return S(index).Subject; }
		public string get_StatusTime(short index) { return S(index).Time; }
		public void set_StatusConnectSpeed(short index, int p1) { throw No(); }
		public void set_StatusDate(short index, string p1) { throw No(); }
		public void set_StatusDestination(short index, string p1) { throw No(); }
		public void set_StatusFiles(short index, string p1) { throw No(); }
		public void set_StatusFrom(short index, string p1) { throw No(); }
		public void set_StatusID(short index, int p1) { throw No(); }
		public void set_StatusNumber(short index, string p1) { throw No(); }
		public void set_StatusPages(short index, short p1) { throw No(); }
		public void set_StatusPagesSent(short index, short p1) { throw No(); }
		public void set_StatusPercentage(short index, short p1) { throw No(); }
		public void set_StatusRecipient(short index, string p1) { throw No(); }
		public void set_StatusRemoteID(short index, string p1) { throw No(); }
		public void set_StatusResolution(short index, string p1) { throw No(); }
		public void set_Status(short index, string p1) { throw No(); }
		public void set_StatusSubject(short index, string p1) { throw No(); }
		public void set_StatusTime(short index, string p1) { throw No(); }

		// The event source: one connection point, for _DFaxManEvents.
		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(_DFaxManEvents).GUID) throw new COMException("No such connection point", unchecked((int)0x80040200));
			ppCP = this;
		}
		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw No(); }
		public void GetConnectionInterface(out Guid pIID) { pIID = typeof(_DFaxManEvents).GUID; }
		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
		/// <summary>
		/// A sink without _DFaxManEvents makes this cast throw InvalidCastException in this stub,
		/// whereas the COM IConnectionPoint contract has Advise fail with CONNECT_E_CANNOTCONNECT.
		/// </summary>
		public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = sinks.Keys.DefaultIfEmpty(0).Max() + 1; sinks[pdwCookie] = (_DFaxManEvents)pUnkSink; }
		public void Unadvise(int dwCookie) { sinks.Remove(dwCookie); }
		public void EnumConnections(out IEnumConnections ppEnum) { throw No(); }
	}
}
