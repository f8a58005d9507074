/*
 * Declares the status and error codes of a fax, plus a Fax class laid out to receive one log entry
 * from the native fax library through interop marshalling. The Fax properties only read the
 * marshalled fields and cast the integer codes to the enums declared here, so the member order of
 * each enum must match the numbers the library uses.
 */
namespace JallaVik.FaxManNet
{
	public enum FaxError
	{
		/// <summary>
		/// Members take their values from declaration order, starting at zero with Ok, so Fax.Error
		/// casts a raw code straight to the member at that position.
		/// </summary>
		Ok,
		BadAcknowledgement,
		BadFaxmodem,
		ErrorInitializingModem,
		BadFDIS,
		BadFLID,
		DialError,
		ConnectFailed,
		BadFCSI,
		BadNegFDIS,
		BadState,
		LineBusy,
		NoDialTone,
		NoConnect,
		Cancelled,
		BadFPTS,
		BadFHNG,
		BadFDCS,
		Error,
		InvalidFile,
		BadVersion,
		Timeout,
		NoRespToMPS,
		NoRespToEOP,
		UnableToTrain,
		OpenPortFailed,
		FaxKilled,
		NoAnswer,
	}

	public enum FaxStatus
	{
		Error,
		Ok,
		Init,
		//*******************
		WaitForSend,
		SendInit,
		SendDialing,
		SendWaitConnect,
		SendConnected,
		SendNegotiating,
		SendWaitCSI,
		SendWaitDIS,
		SendDIS,
		SendWaitConnect2,
		SendNegotiateComplete,
		SendingPage,
		SendEndOfPage,
		PortShut,
		Abort,
		Complete,
		//*******************
		InitReceive,
		WaitingForRing,
		Answering,
		NegotiatingRecvParams,
		ReceivingPage,
		ReceivingPageComplete,
	}

	/// <summary>
	/// Specifies whether a fax was sent or received in normal or
	/// high resolution.
	/// </summary>
	public enum FaxResolution
	{
		Low,
		High
	}

}

namespace JallaVik.FaxManNet
{
	using System;
	using System.Globalization;
	using System.Runtime.InteropServices;

	/// <summary>
	/// One fax in the log, as the fax library passes it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public class Fax
	{
		/// <summary>
		/// Sequential layout maps these fields to the native record in declaration order, so fields
		/// without a property still hold their place, and none may be reordered or removed.
		/// </summary>
		private int id, type, status, error, pages, pagesSent, resolution, port, queue, priority, retries;
		/// <summary>
		/// ByValTStr marshals an inline ANSI buffer of this many characters, terminator included.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		private string number, name, company, from, fromCompany, subject;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		private string comments, coverPage, userData, files;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		private string date, time;

		public int ID { get { return id; } }
		public FaxLog Log { get { return (FaxLog) type; } }
		public FaxStatus Status { get { return (FaxStatus) status; } }
		public FaxError Error { get { return (FaxError) error; } }
		public int Pages { get { return pages; } }
		public int PagesSent { get { return pagesSent; } }
		public FaxResolution Resolution { get { return (FaxResolution) resolution; } }
		public int Port { get { return port; } }
		public string Number { get { return number; } }
		public string Name { get { return name; } }
		public string Company { get { return company; } }
		public string Subject { get { return subject; } }
		public string Files { get { return files; } }
		public DateTime Date
		{
			// The date and time strings are joined with one space and must match this pattern
			// exactly, or ParseExact throws FormatException.
			get { return DateTime.ParseExact(date + " " + time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
		}
	}
}
