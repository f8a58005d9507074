/*
 * Turns .NET event subscriptions on the viewer's COM object into connection-point sinks, one sink
 * per added handler. Each add_ method looks up the connection point on the constructor's host the
 * first time it is needed. It then creates a _DOfficeViewerEvents_SinkHelper holding only that
 * handler, advises it and records it in a shared list. Each remove_ method unadvises the first
 * sink whose delegate for that event equals the handler, and releases the connection point once
 * the last sink of any event goes. Every add and remove locks on the instance, so they run one at
 * a time.
 */
namespace OfficeViewer
{
	using System;
	using System.Collections;
	using System.Threading;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	internal sealed partial class _DOfficeViewerEvents_EventProvider : _DOfficeViewerEvents_Event, IDisposable
	{
		/// <summary>
		/// The host cast in the constructor, used only by Init to look up the connection point.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Advised sinks of all event kinds together, in add order; null before the first add and
		/// again after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Set by Init and cleared together with the list when the last sink is removed, so null
		/// here means the next add must call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs under the lock with m_ConnectionPoint null; creating a new list here is what resets
		/// state after a full teardown. If FindConnectionPoint throws, neither field changes, so
		/// the next add tries again.
		/// </summary>
		private void Init()
		{
			IConnectionPoint pCP = null;
			// IID of the outgoing event interface that FindConnectionPoint is asked for.
			Guid riid = new Guid(new byte[]
			{
				84,
				54,
				187,
				50,
				237,
				39,
				137,
				71,
				172,
				251,
				58,
				38,
				96,
				205,
				213,
				53
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
			m_ConnectionPoint = (IConnectionPoint)pCP;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call makes its own sink and its own connection, even for a handler already added,
		/// so adding the same handler twice makes it run twice per event.
		/// </summary>
		public void add_OnFileCommand(_DOfficeViewerEvents_OnFileCommandEventHandler value)
		{
			// Locks on this instance; every add and remove in this class uses the same lock.
			Monitor.Enter(this);
			try
			{
				// True on the first add and after the last sink was removed.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = new _DOfficeViewerEvents_SinkHelper();
				int dwCookie = 0;
				// If Advise throws, the sink is never listed and finally still releases the lock.
				m_ConnectionPoint.Advise(_DOfficeViewerEvents_SinkHelper, out dwCookie);
				// The cookie is kept on the sink so the matching remove can pass it to Unadvise.
				_DOfficeViewerEvents_SinkHelper.m_dwCookie = dwCookie;
				// Only this one delegate field is set; the source calls the sink for every event,
				// and its other methods do nothing because their fields stay null.
				_DOfficeViewerEvents_SinkHelper.m_OnFileCommandDelegate = value;
				m_aEventSinkHelpers.Add(_DOfficeViewerEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes at most one sink per call; a handler never added, or a call before any add,
		/// changes nothing.
		/// </summary>
		public void remove_OnFileCommand(_DOfficeViewerEvents_OnFileCommandEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// count covers sinks of all events, not just this one. Example: with one
					// OnFileCommand and one NotifyCtrlReady sink, count is 2, so removing the
					// file-command handler keeps the connection point; removing the other later
					// sees count 1 and tears it down.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = (_DOfficeViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Delegate equality compares method and target, so a handler built again
						// from the same method and object still finds its sink.
						if (_DOfficeViewerEvents_SinkHelper.m_OnFileCommandDelegate != null && _DOfficeViewerEvents_SinkHelper.m_OnFileCommandDelegate.Equals(value))
						{
							// The index shift after RemoveAt does no harm because the loop breaks
							// right after.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_DOfficeViewerEvents_SinkHelper.m_dwCookie);
							// count was read before RemoveAt, so 1 means the list is now empty.
							if (count == 1)
							{
								// Releasing and nulling both fields returns the provider to its
								// starting state, so a later add calls Init for a fresh lookup.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_OnFileCommand, storing the handler in the sink's opened-document
		/// field.
		/// </summary>
		public void add_OnDocumentOpened(_DOfficeViewerEvents_OnDocumentOpenedEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = new _DOfficeViewerEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(_DOfficeViewerEvents_SinkHelper, out dwCookie);
				_DOfficeViewerEvents_SinkHelper.m_dwCookie = dwCookie;
				_DOfficeViewerEvents_SinkHelper.m_OnDocumentOpenedDelegate = value;
				m_aEventSinkHelpers.Add(_DOfficeViewerEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Looks only at each sink's opened-document field; sinks added for other events have it
		/// null and are skipped.
		/// </summary>
		public void remove_OnDocumentOpened(_DOfficeViewerEvents_OnDocumentOpenedEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = (_DOfficeViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (_DOfficeViewerEvents_SinkHelper.m_OnDocumentOpenedDelegate != null && _DOfficeViewerEvents_SinkHelper.m_OnDocumentOpenedDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_DOfficeViewerEvents_SinkHelper.m_dwCookie);
							// Teardown depends on the list's total size, not on how many
							// opened-document handlers remain.
							if (count == 1)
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
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Each closed-document handler gets its own cookie, which its remove later hands to
		/// Unadvise.
		/// </summary>
		public void add_OnDocumentClosed(_DOfficeViewerEvents_OnDocumentClosedEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = new _DOfficeViewerEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(_DOfficeViewerEvents_SinkHelper, out dwCookie);
				_DOfficeViewerEvents_SinkHelper.m_dwCookie = dwCookie;
				_DOfficeViewerEvents_SinkHelper.m_OnDocumentClosedDelegate = value;
				m_aEventSinkHelpers.Add(_DOfficeViewerEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same search and teardown as remove_OnFileCommand, matched on the closed-document field.
		/// </summary>
		public void remove_OnDocumentClosed(_DOfficeViewerEvents_OnDocumentClosedEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = (_DOfficeViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (_DOfficeViewerEvents_SinkHelper.m_OnDocumentClosedDelegate != null && _DOfficeViewerEvents_SinkHelper.m_OnDocumentClosedDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_DOfficeViewerEvents_SinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The activation-change handler receives the goingActive flag forwarded by the sink.
		/// </summary>
		public void add_OnActivationChange(_DOfficeViewerEvents_OnActivationChangeEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = new _DOfficeViewerEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(_DOfficeViewerEvents_SinkHelper, out dwCookie);
				_DOfficeViewerEvents_SinkHelper.m_dwCookie = dwCookie;
				_DOfficeViewerEvents_SinkHelper.m_OnActivationChangeDelegate = value;
				m_aEventSinkHelpers.Add(_DOfficeViewerEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// After this removes the only remaining sink, m_aEventSinkHelpers stays null until the
		/// next add of any event.
		/// </summary>
		public void remove_OnActivationChange(_DOfficeViewerEvents_OnActivationChangeEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = (_DOfficeViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (_DOfficeViewerEvents_SinkHelper.m_OnActivationChangeDelegate != null && _DOfficeViewerEvents_SinkHelper.m_OnActivationChangeDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_DOfficeViewerEvents_SinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The before-close handler can set cancel, which the sink passes back to the source by
		/// ref.
		/// </summary>
		public void add_BeforeDocumentClosed(_DOfficeViewerEvents_BeforeDocumentClosedEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = new _DOfficeViewerEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(_DOfficeViewerEvents_SinkHelper, out dwCookie);
				_DOfficeViewerEvents_SinkHelper.m_dwCookie = dwCookie;
				_DOfficeViewerEvents_SinkHelper.m_BeforeDocumentClosedDelegate = value;
				m_aEventSinkHelpers.Add(_DOfficeViewerEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// If two sinks hold equal before-close handlers, the one added first is removed.
		/// </summary>
		public void remove_BeforeDocumentClosed(_DOfficeViewerEvents_BeforeDocumentClosedEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = (_DOfficeViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (_DOfficeViewerEvents_SinkHelper.m_BeforeDocumentClosedDelegate != null && _DOfficeViewerEvents_SinkHelper.m_BeforeDocumentClosedDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_DOfficeViewerEvents_SinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The before-save handler gets the document, the location and a ref cancel flag from the
		/// sink.
		/// </summary>
		public void add_BeforeDocumentSaved(_DOfficeViewerEvents_BeforeDocumentSavedEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = new _DOfficeViewerEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(_DOfficeViewerEvents_SinkHelper, out dwCookie);
				_DOfficeViewerEvents_SinkHelper.m_dwCookie = dwCookie;
				_DOfficeViewerEvents_SinkHelper.m_BeforeDocumentSavedDelegate = value;
				m_aEventSinkHelpers.Add(_DOfficeViewerEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches on the before-save field; the lock keeps adds on other threads from changing the
		/// list during the scan.
		/// </summary>
		public void remove_BeforeDocumentSaved(_DOfficeViewerEvents_BeforeDocumentSavedEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = (_DOfficeViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (_DOfficeViewerEvents_SinkHelper.m_BeforeDocumentSavedDelegate != null && _DOfficeViewerEvents_SinkHelper.m_BeforeDocumentSavedDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_DOfficeViewerEvents_SinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Print-preview exit sinks are advised just like the others; no event shares a sink.
		/// </summary>
		public void add_OnPrintPreviewExit(_DOfficeViewerEvents_OnPrintPreviewExitEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = new _DOfficeViewerEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(_DOfficeViewerEvents_SinkHelper, out dwCookie);
				_DOfficeViewerEvents_SinkHelper.m_dwCookie = dwCookie;
				_DOfficeViewerEvents_SinkHelper.m_OnPrintPreviewExitDelegate = value;
				m_aEventSinkHelpers.Add(_DOfficeViewerEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches the print-preview exit field and tears down only when this was the list's last
		/// sink.
		/// </summary>
		public void remove_OnPrintPreviewExit(_DOfficeViewerEvents_OnPrintPreviewExitEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = (_DOfficeViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (_DOfficeViewerEvents_SinkHelper.m_OnPrintPreviewExitDelegate != null && _DOfficeViewerEvents_SinkHelper.m_OnPrintPreviewExitDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_DOfficeViewerEvents_SinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Save-completed handlers receive the document plus its name and full name strings.
		/// </summary>
		public void add_OnSaveCompleted(_DOfficeViewerEvents_OnSaveCompletedEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = new _DOfficeViewerEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(_DOfficeViewerEvents_SinkHelper, out dwCookie);
				_DOfficeViewerEvents_SinkHelper.m_dwCookie = dwCookie;
				_DOfficeViewerEvents_SinkHelper.m_OnSaveCompletedDelegate = value;
				m_aEventSinkHelpers.Add(_DOfficeViewerEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same removal as the other events, on the save-completed field.
		/// </summary>
		public void remove_OnSaveCompleted(_DOfficeViewerEvents_OnSaveCompletedEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = (_DOfficeViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (_DOfficeViewerEvents_SinkHelper.m_OnSaveCompletedDelegate != null && _DOfficeViewerEvents_SinkHelper.m_OnSaveCompletedDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_DOfficeViewerEvents_SinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The ready handler takes no arguments; its sink calls it only while the field is set.
		/// </summary>
		public void add_NotifyCtrlReady(_DOfficeViewerEvents_NotifyCtrlReadyEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = new _DOfficeViewerEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(_DOfficeViewerEvents_SinkHelper, out dwCookie);
				_DOfficeViewerEvents_SinkHelper.m_dwCookie = dwCookie;
				_DOfficeViewerEvents_SinkHelper.m_NotifyCtrlReadyDelegate = value;
				m_aEventSinkHelpers.Add(_DOfficeViewerEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Like the other removers, it unadvises with the cookie stored on the matched sink.
		/// </summary>
		public void remove_NotifyCtrlReady(_DOfficeViewerEvents_NotifyCtrlReadyEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DOfficeViewerEvents_SinkHelper _DOfficeViewerEvents_SinkHelper = (_DOfficeViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (_DOfficeViewerEvents_SinkHelper.m_NotifyCtrlReadyDelegate != null && _DOfficeViewerEvents_SinkHelper.m_NotifyCtrlReadyDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_DOfficeViewerEvents_SinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only stores the host; no COM call happens until the first add. A host that is not an
		/// IConnectionPointContainer makes this cast throw InvalidCastException.
		/// </summary>
		public _DOfficeViewerEvents_EventProvider(object host)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)host;
		}

		public void Dispose()
		{
			// Unadvises every sink now; the class has no finalizer.
			UnadviseAll();
			// Tells the runtime not to call a finalizer for this instance after Dispose.
			GC.SuppressFinalize(this);
		}
	}
}
