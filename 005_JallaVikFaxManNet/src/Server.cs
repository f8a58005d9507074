/*
 * Reads and writes named fax server settings through the fax library without caching them. Each
 * property access makes one FaxGetConfig or FaxSetConfig call, and any nonzero result goes to
 * FaxMan.ThrowFaxException.
 */
using System;
using System.Text;

namespace JallaVik.FaxManNet
{
	public class Server
	{
		private int _AppInfo;

		//------------------------------------
		internal Server(int AppInfo)
		{
			this._AppInfo = AppInfo;
		}

		//------------------------------------
		public bool AutoReceive
		{
			get
			{
				string rVal = this.GetServerOption("AutoReceive");
				// On/off options are stored as the text ON or OFF. Reading upper-cases the value
				// first, so on or On also read as true, and any other text reads as false.
				return (rVal.ToUpper() == "ON");
			}
			set
			{
				this.SetServerOption("AutoReceive", value ? "ON" : "OFF");
			}
		}

		//-------------------------------------
		public bool AutoShutdown
		{
			get
			{
				string rVal = this.GetServerOption("AutoShutdown");
				return (rVal.ToUpper() == "ON");
			}
			set
			{
				this.SetServerOption("AutoShutdown", value ? "ON" : "OFF");
			}
		}

		//-------------------------------------
		public string ReceiveID
		{
			get
			{
				return this.GetServerOption("ReceiveID");
			}
			set
			{
				this.SetServerOption("ReceiveID", value);
			}
		}
		
		//-------------------------------------
		public string ReceivePath
		{
			get
			{
				return this.GetServerOption("ReceivePath");
			}
			set
			{
				this.SetServerOption("ReceivePath", value);
			}
		}

		//-------------------------------------
		public string this[string index]
		{
			get
			{
				return this.GetServerOption(index);
			}
			set
			{
				this.SetServerOption(index, value);
			}

		}

		//-------------------------------------
		internal string GetServerOption (string OptionName)
		{
			// The reply buffer holds 100 characters, and its capacity is passed as a short for the
			// library's length argument.
			StringBuilder sb = new StringBuilder(100);
			int errcode = FaxDll.FaxGetConfig (_AppInfo, OptionName, sb, (short) sb.Capacity);
			if (errcode != 0)
			{
				FaxMan.ThrowFaxException(_AppInfo, errcode);
			}
			return sb.ToString();
		}

		//-------------------------------------
		internal void SetServerOption (string OptionName, string Value)
		{
			int errcode = FaxDll.FaxSetConfig (_AppInfo, OptionName, Value);
			if (errcode != 0)
			{
				FaxMan.ThrowFaxException(_AppInfo, errcode);
			}
		}
	}
}
