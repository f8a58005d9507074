/*
 * Keeps the list of configured modems, one Modem per port, for data binding in Windows Forms.
 * AutoDetect and AddModem only ask the fax library to add devices and leave the list untouched.
 * The list grows, changes and shrinks when AddUpdateDevice receives a device record, and Remove
 * drops an entry before asking the library to remove it. Each list change raises ListChanged with
 * its index, while the sorting and searching members of IBindingList report no support or throw
 * NotSupportedException.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace JallaVik.FaxManNet
{

	public class Modems : ArrayList, IBindingList
	{
		//-------------------------------------------------
		internal int AppInfo;

		/// <summary>
		/// Handler chain behind the public ListChanged event. It is null while nobody subscribes,
		/// so each raise checks it first.
		/// </summary>
		private ListChangedEventHandler l;

		//-------------------------------------------------
		internal Modems(int AppInfo) 
		{
			this.AppInfo = AppInfo;
		}

		//-------------------------------------------------
		public Modem this[int index]
		{
			get { return (Modem) base[index]; }
		}

		//-------------------------------------------------
		public Modem Port(int Port)
		{
			// Linear search by port number that returns the first match, or null when no modem
			// uses that port.
			for(int i=0; i<this.Count; i++)
				if (this[i].Port == Port)
					return this[i];
			return null;
		}
		//-------------------------------------------------
		public void AutoDetect()
		{
			int errcode;
		
			// Passes port 0 rather than a specific port number. Any errcode other than 0 is raised
			// through ThrowFaxException.
			errcode = FaxDll.FaxAddDevice(AppInfo, 0);
			if (errcode != 0) 
			{
				FaxMan.ThrowFaxException(AppInfo, errcode);
			}
		}
		//-------------------------------------------------
		public void AddModem(int Port)
		{
			int errcode;
		
			errcode = FaxDll.FaxAddDevice(AppInfo, Port);
			if (errcode != 0) 
			{
				FaxMan.ThrowFaxException(AppInfo, errcode);
			}
		}

		//-------------------------------------------------
		internal void AddUpdateDevice(FaxDevice device)
		{
            int index;
			// A device whose Flags are all zero means the port is gone, so a matching entry is
			// removed and ItemDeleted is raised. A matching entry with flags is replaced by a
			// fresh Modem wrapper and reported as ItemChanged, and the break leaves index below
			// Count so nothing is appended.
			Modem newmodem = new Modem(AppInfo, device);
			for(index=0; index < base.Count; index++)
			{ 
				if (this[index].Port == newmodem.Port)
				{
					if ((short)device.Flags == 0)
					{
						base.RemoveAt(index);
						if (l != null) 
						{
							ListChangedEventArgs e = 
								new ListChangedEventArgs(ListChangedType.ItemDeleted, index);
							l(this, e);
						}
						return;
					} 
					else 
					{
						base[index] = newmodem;
						if (l != null) 
						{
							ListChangedEventArgs e = 
								new ListChangedEventArgs(ListChangedType.ItemChanged, index);
							l(this, e);
						}
						break;
					}
				}
			}
			// The loop reaches the end only when no port matched. For example, with modems on
			// ports 1 and 3 and a device for port 5 with flags 0x0003, index reaches 2, which
			// equals Count, and the modem is appended at index 2. A zero-flag device for an
			// unknown port is ignored.
			if (index == base.Count && (short)device.Flags != 0)
			{
				base.Add (newmodem);
				if (l != null) 
				{
					ListChangedEventArgs e = 
						new ListChangedEventArgs(ListChangedType.ItemAdded, index, 0);
					l(this, e);
				}
			}
		}

		//-------------------------------------------------
		public void Remove(int Port)
		{
			int errcode;

			for(int i=0; i<this.Count; i++)
			{ 
				if (this[i].Port == Port)
				{
					// The entry is dropped and ItemDeleted is raised before FaxRemoveDevice runs,
					// so if the library returns an error the list no longer holds this modem.
					base.RemoveAt(i);
					if (l != null) 
					{
						ListChangedEventArgs e = 
							new ListChangedEventArgs(ListChangedType.ItemDeleted, i);
						l(this, e);
					}
					errcode = FaxDll.FaxRemoveDevice(AppInfo, Port);
					if (errcode != 0) 
					{
						FaxMan.ThrowFaxException(AppInfo, errcode);
					}
				}
			}
		}
		
		//-----------------------------
		public void AddIndex(PropertyDescriptor property) 
		{
			// Property is unique, so indexing is not necessary.
		}

		//-----------------------------
		public bool AllowNew
		{
			get { return false; }
		}
		
		//-----------------------------
		public void ApplySort(
			PropertyDescriptor property, 
			ListSortDirection direction) 
		{
			throw new NotSupportedException();
		}
		
		//-----------------------------
		public PropertyDescriptor SortProperty 
		{
			get { throw new NotSupportedException(); }
		}
		
		//-----------------------------
		public int Find(PropertyDescriptor property, object key) 
		{
			throw new NotSupportedException();
		}
		
		//-----------------------------
		public bool SupportsSorting 
		{
			get { return false; }
		}

		//-----------------------------
		public bool IsSorted 
		{
			get { return false; }
		}
		
		//-----------------------------
		public bool AllowRemove 
		{
			get { return false; }
		}
		
		//-----------------------------
		public bool SupportsSearching 
		{
			get { return false; }
		}
		
		//-----------------------------
		public ListSortDirection SortDirection 
		{
			get { return ListSortDirection.Ascending; }
		}


		//-----------------------------
		public event ListChangedEventHandler ListChanged 
		{
			// Synchronized locks these accessors on this instance, so concurrent subscribe and
			// unsubscribe calls do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { l += value; } 
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { l -= value; }
		}


		//-----------------------------
		public bool SupportsChangeNotification 
		{
			get { return true; }
		}


		//-----------------------------
		public void RemoveSort() 
		{
			throw new NotSupportedException();
		}
		
		//-----------------------------
		public object AddNew() 
		{
			throw new NotSupportedException();
		}
		
		//-----------------------------
		public bool AllowEdit 
		{
			get { return true; }
		}
		
		//-----------------------------
		public void RemoveIndex(PropertyDescriptor property) 
		{
			throw new NotSupportedException();
		}
	}
}
