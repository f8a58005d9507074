/*
 * Acts as the COM event sink for _DOfficeViewerEvents: the source calls one of its methods per
 * event, and each method forwards the arguments to the matching delegate field if that field is
 * set. The provider creates one instance per added handler, sets a single delegate field and
 * stores the Advise cookie. On any event every advised instance is called, but only those holding
 * a delegate for it do anything.
 */
namespace OfficeViewer
{
	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated, so COM reaches the sink only
	/// through _DOfficeViewerEvents; FHidden marks it hidden in the type library.
	/// </summary>
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class _DOfficeViewerEvents_SinkHelper : _DOfficeViewerEvents
	{
		public _DOfficeViewerEvents_OnFileCommandEventHandler m_OnFileCommandDelegate;

		public _DOfficeViewerEvents_OnDocumentOpenedEventHandler m_OnDocumentOpenedDelegate;

		public _DOfficeViewerEvents_OnDocumentClosedEventHandler m_OnDocumentClosedDelegate;

		public _DOfficeViewerEvents_OnActivationChangeEventHandler m_OnActivationChangeDelegate;

		public _DOfficeViewerEvents_BeforeDocumentClosedEventHandler m_BeforeDocumentClosedDelegate;

		public _DOfficeViewerEvents_BeforeDocumentSavedEventHandler m_BeforeDocumentSavedDelegate;

		public _DOfficeViewerEvents_OnPrintPreviewExitEventHandler m_OnPrintPreviewExitDelegate;

		public _DOfficeViewerEvents_OnSaveCompletedEventHandler m_OnSaveCompletedDelegate;

		public _DOfficeViewerEvents_NotifyCtrlReadyEventHandler m_NotifyCtrlReadyDelegate;

		/// <summary>
		/// Advise cookie written by the provider after Advise returns and passed to Unadvise on
		/// removal; 0 until then.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// cancel is passed by ref, so a handler that sets it true sends that value back to the
		/// event source.
		/// </summary>
		public void OnFileCommand(FileCommandType item, ref bool cancel)
		{
            if (m_OnFileCommandDelegate != null)
            {
                m_OnFileCommandDelegate(item, ref cancel);
            }
		}

		public void OnDocumentOpened(string file, object document)
		{
            if (m_OnDocumentOpenedDelegate != null)
            {
                m_OnDocumentOpenedDelegate(file, document);
            }
		}

		public void OnDocumentClosed()
		{
            if (m_OnDocumentClosedDelegate != null)
            {
                m_OnDocumentClosedDelegate();
            }
		}

		public void OnActivationChange(bool goingActive)
		{
            if (m_OnActivationChangeDelegate != null)
            {
                m_OnActivationChangeDelegate(goingActive);
            }
		}

		public void BeforeDocumentClosed(object document, ref bool cancel)
		{
            if (m_BeforeDocumentClosedDelegate != null)
            {
                m_BeforeDocumentClosedDelegate(document, ref cancel);
            }
		}

		public void BeforeDocumentSaved(object document, string location, ref bool cancel)
		{
            if (m_BeforeDocumentSavedDelegate != null)
            {
                m_BeforeDocumentSavedDelegate(document, location, ref cancel);
			}
		}

		public void OnPrintPreviewExit()
		{
            if (m_OnPrintPreviewExitDelegate != null)
            {
                m_OnPrintPreviewExitDelegate();
			}
		}

		public void OnSaveCompleted(object document, string documentName, string fullName)
		{
            if (m_OnSaveCompletedDelegate != null)
            {
                m_OnSaveCompletedDelegate(document, documentName, fullName);
			}
		}

		public void NotifyCtrlReady()
		{
			if (m_NotifyCtrlReadyDelegate != null)
			{
                m_NotifyCtrlReadyDelegate();
			}
		}

		/// <summary>
		/// Internal, so only this assembly can create sinks; every delegate starts null, making
		/// each event do nothing until the provider sets one.
		/// </summary>
		internal _DOfficeViewerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnFileCommandDelegate = null;
			m_OnDocumentOpenedDelegate = null;
			m_OnDocumentClosedDelegate = null;
			m_OnActivationChangeDelegate = null;
			m_BeforeDocumentClosedDelegate = null;
			m_BeforeDocumentSavedDelegate = null;
			m_OnPrintPreviewExitDelegate = null;
			m_OnSaveCompletedDelegate = null;
			m_NotifyCtrlReadyDelegate = null;
		}
	}
}
