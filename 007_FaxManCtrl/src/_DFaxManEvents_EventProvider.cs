/*
 * Bridges COM connection-point events from the control object to .NET delegates, with one COM
 * subscription per handler. The constructor only stores the container, and the first add_ call
 * runs Init, which looks up the connection point and creates the helper list. Each add_ method
 * advises a new sink helper that carries one delegate, then records the helper with its cookie.
 * Each remove_ method finds the first helper holding an equal delegate for its event and unadvises
 * it; if that helper was the last one, it also releases the connection point, so a later add_
 * starts over through Init. All add_ and remove_ methods lock on the instance, so the list and the
 * connection point change together.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using FaxManCtrl;
namespace FaxManCtrl
{
	internal sealed partial class _DFaxManEvents_EventProvider : _DFaxManEvents_Event , System.IDisposable
	{
		/// <summary>
		/// Set by the constructor and used only by Init to locate the event connection point;
		/// nothing here releases it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one entry per live subscription, whatever the event. It is null before the first
		/// add_ and again after the last helper is removed, and that null is how the remove_
		/// methods know there is nothing to search.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Shared by every event of this provider. It is non-null exactly while m_aEventSinkHelpers
		/// is non-null, because Init sets both and the last removal clears both.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Runs under the lock from an add_ method whenever m_ConnectionPoint is null.
		/// FindConnectionPoint takes the interface id built from the byte array below. If the
		/// container reports failure, the interop layer raises an exception before either field is
		/// set, so both stay null and the calling add_ fails too. On success a fresh, empty list
		/// replaces whatever was there.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
			Guid tmpGuid = new Guid(new byte[] {0xb2, 0x9b, 0x67, 0x54, 0xa7, 0x49, 0xd2, 0x11, 0xb9, 0x6b, 0x0, 0xa0, 0x24, 0x3d, 0x54, 0xa2});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmpConnectionPoint);
			m_ConnectionPoint = tmpConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Each call makes its own COM subscription: a new helper is advised separately and gets
		/// its own cookie, so adding the same handler twice yields two helpers and two callbacks
		/// per event.
		/// </summary>
		public void add_ColWidthChanged(_DFaxManEvents_ColWidthChangedEventHandler handler)
		{
			// Locking the instance keeps a concurrent remove_ from releasing the connection point
			// between the null check and Advise.
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				// Advise registers the helper as the sink the control calls back, and returns the
				// cookie that Unadvise needs later; if Advise throws, the helper is never added to
				// the list.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_ColWidthChangedDelegate = handler;
				// The helper is stored only after Advise succeeded, so every list entry carries a
				// cookie from an actual subscription.
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		/// <summary>
		/// Undoes one matching add_ColWidthChanged. A handler that was never added, or a call made
		/// while no subscription exists, changes nothing.
		/// </summary>
		public void remove_ColWidthChanged(_DFaxManEvents_ColWidthChangedEventHandler handler)
		{
			lock(this)
			{
				// Null here means no add_ has run since construction or since the last removal, so
				// there is no connection point to unadvise.
				if(null != m_aEventSinkHelpers)
				{
					// count is read before RemoveAt, but the loop breaks right after removing, so
					// the stale bound never indexes past the shortened list.
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Helpers advised for other events have this field null and are skipped.
						// Delegate.Equals compares target and method, so a newly built delegate
						// for the same method and object still matches. Example: with list [A
						// holding FaxStatus=h1, B holding ColWidthChanged=h2], removing h2 skips A
						// at index 0 and matches B at index 1.
						if((tmpSinkHelper.m_ColWidthChangedDelegate != null) && (tmpSinkHelper.m_ColWidthChangedDelegate.Equals(handler)))
						{
							// The entry leaves the list before Unadvise is called with the cookie
							// saved on it.
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// count == 1 means the list has just become empty. Continuing the
							// example, removing h2 sees count 2, so the connection point stays; a
							// later removal of h1 sees count 1, releases the connection point and
							// clears both fields, so the next add_ runs Init again.
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							// Only the first match is removed, so a handler added twice needs two
							// remove calls.
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Only m_FaxReceivedDelegate is set on the new helper, which is what lets
		/// remove_FaxReceived tell its entries apart in the shared list.
		/// </summary>
		public void add_FaxReceived(_DFaxManEvents_FaxReceivedEventHandler handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_FaxReceivedDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		/// <summary>
		/// Searches only for helpers whose FaxReceived delegate matches; helpers advised for other
		/// events are passed over.
		/// </summary>
		public void remove_FaxReceived(_DFaxManEvents_FaxReceivedEventHandler handler)
		{
			lock(this)
			{
				if(null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						if((tmpSinkHelper.m_FaxReceivedDelegate != null) && (tmpSinkHelper.m_FaxReceivedDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Because all events share one connection point, subscribing here after another event's
		/// handler reuses it and skips Init.
		/// </summary>
		public void add_FaxStatus(_DFaxManEvents_FaxStatusEventHandler handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_FaxStatusDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		/// <summary>
		/// The final removal releases the shared connection point whichever event it belongs to;
		/// only the overall count decides.
		/// </summary>
		public void remove_FaxStatus(_DFaxManEvents_FaxStatusEventHandler handler)
		{
			lock(this)
			{
				if(null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						if((tmpSinkHelper.m_FaxStatusDelegate != null) && (tmpSinkHelper.m_FaxStatusDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// With no subscriptions yet, for example right after construction or after the last
		/// remove_, this call triggers Init before advising.
		/// </summary>
		public void add_ClickRow(_DFaxManEvents_ClickRowEventHandler handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_ClickRowDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		/// <summary>
		/// Unadvise gets the cookie saved on the matched helper, which ends only that helper's
		/// subscription on the control.
		/// </summary>
		public void remove_ClickRow(_DFaxManEvents_ClickRowEventHandler handler)
		{
			lock(this)
			{
				if(null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						if((tmpSinkHelper.m_ClickRowDelegate != null) && (tmpSinkHelper.m_ClickRowDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// A null handler is not rejected: the helper is still advised and listed. Since
		/// remove_FaxLogAdd skips helpers whose field is null, no remove_FaxLogAdd call matches it.
		/// </summary>
		public void add_FaxLogAdd(_DFaxManEvents_FaxLogAddEventHandler handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_FaxLogAddDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		/// <summary>
		/// Scans the subscriptions of every event, so its cost grows with the total number of
		/// handlers, not only the FaxLogAdd ones.
		/// </summary>
		public void remove_FaxLogAdd(_DFaxManEvents_FaxLogAddEventHandler handler)
		{
			lock(this)
			{
				if(null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						if((tmpSinkHelper.m_FaxLogAddDelegate != null) && (tmpSinkHelper.m_FaxLogAddDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// The delegate is assigned under the same lock that remove_ConfigurationDone takes, so a
		/// remover never sees a listed helper without it.
		/// </summary>
		public void add_ConfigurationDone(_DFaxManEvents_ConfigurationDoneEventHandler handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_ConfigurationDoneDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		/// <summary>
		/// Matches on m_ConfigurationDoneDelegate only, so a handler object also used for another
		/// event stays subscribed there.
		/// </summary>
		public void remove_ConfigurationDone(_DFaxManEvents_ConfigurationDoneEventHandler handler)
		{
			lock(this)
			{
				if(null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						if((tmpSinkHelper.m_ConfigurationDoneDelegate != null) && (tmpSinkHelper.m_ConfigurationDoneDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// The cookie stored in m_dwCookie is the only link to this subscription on the control
		/// side, and remove_FaxLogRemove needs it.
		/// </summary>
		public void add_FaxLogRemove(_DFaxManEvents_FaxLogRemoveEventHandler handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_FaxLogRemoveDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		/// <summary>
		/// After the last removal m_aEventSinkHelpers is null, so a repeated call returns at the
		/// null check without touching the released connection point.
		/// </summary>
		public void remove_FaxLogRemove(_DFaxManEvents_FaxLogRemoveEventHandler handler)
		{
			lock(this)
			{
				if(null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						if((tmpSinkHelper.m_FaxLogRemoveDelegate != null) && (tmpSinkHelper.m_FaxLogRemoveDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Mouse events follow the same one-helper-per-handler rule, so each MouseDown subscriber
		/// costs its own Advise call.
		/// </summary>
		public void add_MouseDown(_DFaxManEvents_MouseDownEventHandler handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_MouseDownDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		public void remove_MouseDown(_DFaxManEvents_MouseDownEventHandler handler)
		{
			lock(this)
			{
				if(null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						if((tmpSinkHelper.m_MouseDownDelegate != null) && (tmpSinkHelper.m_MouseDownDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		public void add_MouseMove(_DFaxManEvents_MouseMoveEventHandler handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_MouseMoveDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		/// <summary>
		/// Removing one MouseMove handler leaves the other MouseMove subscribers advised, since
		/// each has its own helper and cookie.
		/// </summary>
		public void remove_MouseMove(_DFaxManEvents_MouseMoveEventHandler handler)
		{
			lock(this)
			{
				if(null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						if((tmpSinkHelper.m_MouseMoveDelegate != null) && (tmpSinkHelper.m_MouseMoveDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		public void add_MouseUp(_DFaxManEvents_MouseUpEventHandler handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_MouseUpDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		public void remove_MouseUp(_DFaxManEvents_MouseUpEventHandler handler)
		{
			lock(this)
			{
				if(null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						if((tmpSinkHelper.m_MouseUpDelegate != null) && (tmpSinkHelper.m_MouseUpDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Click and DblClick subscriptions sit in the same list but are kept apart by separate
		/// delegate fields on the helper.
		/// </summary>
		public void add_Click(_DFaxManEvents_ClickEventHandler handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_ClickDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		public void remove_Click(_DFaxManEvents_ClickEventHandler handler)
		{
			lock(this)
			{
				if(null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						if((tmpSinkHelper.m_ClickDelegate != null) && (tmpSinkHelper.m_ClickDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		public void add_DblClick(_DFaxManEvents_DblClickEventHandler handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				_DFaxManEvents_SinkHelper tmpSinkHelper = new _DFaxManEvents_SinkHelper();
				int tmpCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_DblClickDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		/// <summary>
		/// If this DblClick helper was the only subscription left, this call also releases the
		/// connection point.
		/// </summary>
		public void remove_DblClick(_DFaxManEvents_DblClickEventHandler handler)
		{
			lock(this)
			{
				if(null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int index = 0; index < count; index++)
					{
						_DFaxManEvents_SinkHelper tmpSinkHelper = (_DFaxManEvents_SinkHelper)m_aEventSinkHelpers[index];
						if((tmpSinkHelper.m_DblClickDelegate != null) && (tmpSinkHelper.m_DblClickDelegate.Equals(handler)))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if(count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// The cast fails at construction if container does not implement
		/// IConnectionPointContainer. No COM call happens here; the first add_ looks up the
		/// connection point.
		/// </summary>
		public _DFaxManEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}
		/// <summary>
		/// Finalize is looked up on object but invoked through reflection on this instance, which
		/// dispatches to the most derived override, so any finalizer defined for this class runs
		/// now. SuppressFinalize then keeps the garbage collector from running it a second time.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}
