/*
 * Relays event callbacks from the fax ActiveX control to the AxFaxMan wrapper by implementing the
 * control's _DFaxManEvents sink interface. Each callback packs its arguments into an event-args
 * object and calls the matching Raise method on the parent, passing the parent as sender. For ref
 * parameters, the values are copied back from the args object after the handlers run, so a
 * handler's edits reach the control.
 */
namespace AxFaxManCtrl
{
	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	
		/// <summary>
		/// This class routes the events from the Ocx to the events in the owner.
		/// </summary>
		[ClassInterface(ClassInterfaceType.None)]
		public class AxFaxManEventMulticaster :  FaxManCtrl._DFaxManEvents
		{
			
			/// <summary>
			/// Set once in the constructor; every callback dereferences it, so a null parent would
			/// throw on the first event.
			/// </summary>
			AxFaxMan parent;
			public AxFaxManEventMulticaster(AxFaxMan parent)
			{
				this.parent = parent;
			}
			
			/// <summary>
			/// After the handlers run, e.column is written back through the ref parameter: if the
			/// control passes 3 and a handler sets e.column to 5, the control receives 5.
			/// </summary>
			public virtual void ColWidthChanged(ref short column)
			{
				_DFaxManEvents_ColWidthChangedEvent e = new _DFaxManEvents_ColWidthChangedEvent(column);
				parent.RaiseOnColWidthChanged(parent, e);
				column = e.column;
			}
			
			/// <summary>
			/// Both the filename and the status are copied back, so handlers may replace either
			/// before the control continues.
			/// </summary>
			public virtual void FaxReceived(ref string recvFilename, ref short status)
			{
				_DFaxManEvents_FaxReceivedEvent e = new _DFaxManEvents_FaxReceivedEvent(recvFilename, status);
				parent.RaiseOnFaxReceived(parent, e);
				recvFilename = e.recvFilename;
				status = e.status;
			}
			
			public virtual void FaxStatus(ref short device, ref short status)
			{
				_DFaxManEvents_FaxStatusEvent e = new _DFaxManEvents_FaxStatusEvent(device, status);
				parent.RaiseOnFaxStatus(parent, e);
				device = e.device;
				status = e.status;
			}
			
			/// <summary>
			/// Arguments are passed by value here, so any changes handlers make to e are not
			/// returned to the control.
			/// </summary>
			public virtual void ClickRow(int row)
			{
				_DFaxManEvents_ClickRowEvent e = new _DFaxManEvents_ClickRowEvent(row);
				parent.RaiseOnClickRow(parent, e);
			}
			
			public virtual void FaxLogAdd(short logType, int faxID, int logIndex)
			{
				_DFaxManEvents_FaxLogAddEvent e = new _DFaxManEvents_FaxLogAddEvent(logType, faxID, logIndex);
				parent.RaiseOnFaxLogAdd(parent, e);
			}
			
			/// <summary>
			/// The event carries no data, so a plain EventArgs is raised.
			/// </summary>
			public virtual void ConfigurationDone()
			{
				System.EventArgs e = new System.EventArgs();
				parent.RaiseOnConfigurationDone(parent, e);
			}
			
			public virtual void FaxLogRemove(int faxID)
			{
				_DFaxManEvents_FaxLogRemoveEvent e = new _DFaxManEvents_FaxLogRemoveEvent(faxID);
				parent.RaiseOnFaxLogRemove(parent, e);
			}
			
			public virtual void MouseDown(short button, short shift, int x, int y)
			{
				_DFaxManEvents_MouseDownEvent e = new _DFaxManEvents_MouseDownEvent(button, shift, x, y);
				parent.RaiseOnMouseDownEvent(parent, e);
			}
			
			public virtual void MouseMove(short button, short shift, int x, int y)
			{
				_DFaxManEvents_MouseMoveEvent e = new _DFaxManEvents_MouseMoveEvent(button, shift, x, y);
				parent.RaiseOnMouseMoveEvent(parent, e);
			}
			
			public virtual void MouseUp(short button, short shift, int x, int y)
			{
				_DFaxManEvents_MouseUpEvent e = new _DFaxManEvents_MouseUpEvent(button, shift, x, y);
				parent.RaiseOnMouseUpEvent(parent, e);
			}
			
			public virtual void Click()
			{
				System.EventArgs e = new System.EventArgs();
				parent.RaiseOnClickEvent(parent, e);
			}
			
			public virtual void DblClick()
			{
				System.EventArgs e = new System.EventArgs();
				parent.RaiseOnDblClick(parent, e);
			}
		}
	}	
