/*
 * Wraps one FaxDevice record as an editable modem with properties. Each setter writes into the
 * wrapped device and marks the object dirty. Nothing reaches the fax library until Update sends
 * the whole record with FaxConfigureDevice, so several properties can be changed and then
 * committed in one call.
 */
using System;
using System.Collections;

namespace JallaVik.FaxManNet
{
    public class Modem
    {
		private FaxDevice dev;
		/// <summary>
		/// True once any setter has changed the device since construction or since the last Update
		/// that got past its error check.
		/// </summary>
		private bool bDirty;
		private int AppInfo;

		//-------------------------------------------------
		internal Modem(int AppInfo)
		{
			this.AppInfo = AppInfo;
			this.dev = new FaxDevice();
			this.bDirty = false;
		}
		
		//-------------------------------------------------
		internal Modem(int AppInfo, FaxDevice fxdev)
		{
			this.AppInfo = AppInfo;
			// Starts clean, so a device passed in here is not sent back by Update until a setter
			// changes it.
			this.dev = fxdev;
			this.bDirty =false;
		}

		//-------------------------------------------------
		public int Port
		{
			get 
			{
				return this.dev.Port;
			}
		}

		//-------------------------------------------------
		public short Queue
		{
			get 
			{
				return this.dev.Queue;
			}
			set
			{
				this.dev.Queue = value;
				this.bDirty = true;
			}

		}
		
		//-------------------------------------------------		
		public bool IsClass1
		{
			get 
			{
				// Each class bit is tested on its own. With Flags equal to Send|Class2, which is
				// 0x0021, IsClass2 sees 0x0020 and is true, while IsClass1 sees 0 and is false.
				return ((this.dev.Flags & PortFlags.Class1) == PortFlags.Class1);
			}
			set
			{
				if (value)
				{
					// Setting ORs the single bit in, and clearing ANDs with its complement, so all
					// other flags stay as they were.
					this.dev.Flags |= PortFlags.Class1;
				}
				else
				{
					this.dev.Flags &= ~PortFlags.Class1;
				}
				this.bDirty = true;
			}
		}

		//-------------------------------------------------
		public bool IsClass2
		{
			get 
			{
				return ((this.dev.Flags & PortFlags.Class2) == PortFlags.Class2);
			}
			set
			{
				if (value)
				{
					this.dev.Flags |= PortFlags.Class2;
				}
				else
				{
					this.dev.Flags &= ~PortFlags.Class2;
				}
				this.bDirty = true;
			}
		}

		//-------------------------------------------------
		public bool IsClass20
		{
			get 
			{
				return ((this.dev.Flags & PortFlags.Class20) == PortFlags.Class20);
			}
			set
			{
				if (value)
				{
					this.dev.Flags |= PortFlags.Class20;
				}
				else
				{
					this.dev.Flags &= ~PortFlags.Class20;
				}
				this.bDirty = true;
			}
		}

		//-------------------------------------------------
		public bool IsClass21
		{
			get 
			{
				return ((this.dev.Flags & PortFlags.Class21) == PortFlags.Class21);
			}
			set
			{
				if (value)
				{
					this.dev.Flags |= PortFlags.Class21;
				}
				else
				{
					this.dev.Flags &= ~PortFlags.Class21;
				}
				this.bDirty = true;
			}
		}

		//-------------------------------------------------
		public bool IsClass10
		{
			get 
			{
				return ((this.dev.Flags & PortFlags.Class10) == PortFlags.Class10);
			}
			set
			{
				if (value)
				{
					this.dev.Flags |= PortFlags.Class10;
				}
				else
				{
					this.dev.Flags &= ~PortFlags.Class10;
				}
				this.bDirty = true;
			}
		}

		//-------------------------------------------------
		public string Init
		{
			get 
			{
				return this.dev.Init;
			}
			set
			{
				this.dev.Init = value;
				this.bDirty = true;
			}
		}
		
		//-------------------------------------------------
		public int MaxSpeed
		{
			get 
			{
				return this.dev.MaxSpeed;
			}
			set
			{
				this.dev.MaxSpeed = value;
				this.bDirty = true;
			}
		}
		
		//-------------------------------------------------
		public string Reset
		{
			get 
			{
				return this.dev.Reset;
			}
			set
			{
				this.dev.Reset = value;
				this.bDirty = true;
			}
		}

		//-------------------------------------------------
		public bool Send
		{
			get 
			{
				// Send tests bit 0x0001 by casting to short and checking for a positive result.
				// This gives the same answer as the mask comparison used by the class properties.
				return (((short)this.dev.Flags & (short)PortFlags.Send) > 0);
			}
			set
			{
				if (value)
				{
					this.dev.Flags |= PortFlags.Send;
				}
				else
				{
					this.dev.Flags &= ~PortFlags.Send;
				}
				this.bDirty = true;
			}
		}
		
		//-------------------------------------------------
		public bool Receive
		{
			get 
			{
				return (((short)this.dev.Flags & (short)PortFlags.Recv) > 0);
			}
			set
			{
				if (value)
				{
					this.dev.Flags |= PortFlags.Recv;
				}
				else
				{
					this.dev.Flags &= ~PortFlags.Recv;
				}
				this.bDirty = true;
			}
		}

		//-------------------------------------------------
		public int Update()
		{
			int errcode = 0;
			if (this.bDirty)
			{
				// Only a dirty object is sent, so calling Update with no pending change returns 0
				// without calling the library.
				errcode = FaxDll.FaxConfigureDevice(this.AppInfo, this.dev);
				if (errcode != 0)
				{
					// A nonzero code goes to FaxMan.ThrowFaxException together with the
					// application handle. The dirty flag is cleared only when execution continues
					// past this check.
					FaxMan.ThrowFaxException(AppInfo, errcode);
				}
				this.bDirty = false;
            }
			return errcode;
		} 
    }
}
