/*
 * Implements the .NET events of _DOfficeViewerEvents_Event for the viewer's connection point. Each
 * explicit event accessor forwards to the provider's add_ or remove_ method for that event.
 * UnadviseAll tears down every connection at once. Connection state lives in m_ConnectionPoint and
 * in m_aEventSinkHelpers, where each sink helper holds the cookie returned by its Advise.
 */
namespace OfficeViewer
{
	using System.Runtime.InteropServices;
	using System.Threading;

	internal sealed partial class _DOfficeViewerEvents_EventProvider
	{
		event _DOfficeViewerEvents_OnFileCommandEventHandler _DOfficeViewerEvents_Event.OnFileCommand { add { add_OnFileCommand(value); } remove { remove_OnFileCommand(value); } }
		event _DOfficeViewerEvents_OnDocumentOpenedEventHandler _DOfficeViewerEvents_Event.OnDocumentOpened { add { add_OnDocumentOpened(value); } remove { remove_OnDocumentOpened(value); } }
		event _DOfficeViewerEvents_OnDocumentClosedEventHandler _DOfficeViewerEvents_Event.OnDocumentClosed { add { add_OnDocumentClosed(value); } remove { remove_OnDocumentClosed(value); } }
		event _DOfficeViewerEvents_OnActivationChangeEventHandler _DOfficeViewerEvents_Event.OnActivationChange { add { add_OnActivationChange(value); } remove { remove_OnActivationChange(value); } }
		event _DOfficeViewerEvents_BeforeDocumentClosedEventHandler _DOfficeViewerEvents_Event.BeforeDocumentClosed { add { add_BeforeDocumentClosed(value); } remove { remove_BeforeDocumentClosed(value); } }
		event _DOfficeViewerEvents_BeforeDocumentSavedEventHandler _DOfficeViewerEvents_Event.BeforeDocumentSaved { add { add_BeforeDocumentSaved(value); } remove { remove_BeforeDocumentSaved(value); } }
		event _DOfficeViewerEvents_OnPrintPreviewExitEventHandler _DOfficeViewerEvents_Event.OnPrintPreviewExit { add { add_OnPrintPreviewExit(value); } remove { remove_OnPrintPreviewExit(value); } }
		event _DOfficeViewerEvents_OnSaveCompletedEventHandler _DOfficeViewerEvents_Event.OnSaveCompleted { add { add_OnSaveCompleted(value); } remove { remove_OnSaveCompleted(value); } }
		event _DOfficeViewerEvents_NotifyCtrlReadyEventHandler _DOfficeViewerEvents_Event.NotifyCtrlReady { add { add_NotifyCtrlReady(value); } remove { remove_NotifyCtrlReady(value); } }

		/// <summary>
		/// Unadvises every sink still connected and releases the connection point.
		/// </summary>
		private void UnadviseAll()
		{
			// Locks on the provider itself, so the helper list and connection point are not
			// changed mid-teardown by another thread that takes the same lock. The finally
			// releases the lock even if Unadvise or the release throws.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (_DOfficeViewerEvents_SinkHelper helper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					// Nulling both fields makes a later call skip the whole block, so UnadviseAll
					// can safely run more than once.
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	}
}
