/*
 * Opens one fax-library session and keeps its handle. The library's notification callback keeps
 * the modem list and the fax log current.
 */
using System;
using System.Runtime.InteropServices;

namespace JallaVik.FaxManNet
{
	/// <summary>
	/// The entry to the fax server: opens the fax library and keeps the server's
	/// settings, its modems and its fax log, as the library tells of them.
	/// </summary>
	public class FaxMan : IDisposable
	{
		private int AppInfo;
		private FaxDll.Notify notify;
		private Server server;
		private Modems modems;
		private Log log;

		//-------------------------------------------------
		public FaxMan()
		{
			// FaxOpen comes first because Server, Modems and the notify registration all use the
			// handle it returns.
			this.AppInfo = FaxDll.FaxOpen();
			this.server = new Server(AppInfo);
			this.modems = new Modems(AppInfo);
			this.log = new Log();
			// Held in a field so the delegate stays reachable for as long as the library may call
			// it.
			this.notify = new FaxDll.Notify(OnNotify);
			FaxDll.FaxNotify(AppInfo, notify);
		}

		//-------------------------------------------------
		public Server Server
		{
			get { return server; }
		}

		//-------------------------------------------------
		public Modems Modems
		{
			get { return modems; }
		}

		//-------------------------------------------------
		public Log Log
		{
			get { return log; }
		}

		//-------------------------------------------------
		private void OnNotify(int message, int wParam, IntPtr lParam)
		{
			if (message == FaxDll.DeviceChanged)
			{
				modems.AddUpdateDevice((FaxDevice) Marshal.PtrToStructure(lParam, typeof(FaxDevice)));
			}
			else if (message == FaxDll.LogAdded)
			{
				log.Add((Fax) Marshal.PtrToStructure(lParam, typeof(Fax)));
			}
			else if (message == FaxDll.LogRemoved)
			{
				// For a removal, wParam carries the fax ID. The first matching entry is removed;
				// an unknown ID leaves the log as it is.
				for (int i = 0; i < log.Count; i++)
				{
					if (log[i].ID == wParam)
					{
						log.RemoveAt(i);
						break;
					}
				}
			}
		}

		//-------------------------------------------------
		public void Dispose()
		{
			FaxDll.FaxClose(AppInfo);
		}

		//-------------------------------------------------
		internal static void ThrowFaxException(int AppInfo, int errcode)
		{
			// If errcode has no named FaxError member, the enum prints as the number itself, so
			// code n gives "Fax error n: n".
			throw new ApplicationException("Fax error " + errcode + ": " + (FaxError) errcode);
		}
	}
}
