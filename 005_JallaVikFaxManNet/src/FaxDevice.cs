using System;
using System.Runtime.InteropServices;

namespace JallaVik.FaxManNet
{
	/// <summary>
	/// One fax device (modem) as the fax library passes it: its port, queue, flags,
	/// init and reset strings and top speed.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	internal class FaxDevice
	{
		public int Port;
		public short Queue;
		public PortFlags Flags;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string Init;
		public int MaxSpeed;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string Reset;
	}
}
