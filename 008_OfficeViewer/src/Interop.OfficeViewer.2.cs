namespace OfficeViewer
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The coclass interface: the control's methods and its events, as OfficeViewerClass implements them.
	/// </summary>
	[ComImport]
	[Guid("F70AFF97-47E4-4E45-A21A-F90C9418C37A")]
	[CoClass(typeof(OfficeViewerClass))]
	public interface OfficeViewer : _OfficeViewer, _DOfficeViewerEvents_Event
	{
	}

	/// <summary>
	/// The control's event interface; the signatures are those the sink helper and the multicaster implement.
	/// Its DispIds are not known from the code, so none are given.
	/// </summary>
	[ComImport]
	[Guid("32BB3654-27ED-4789-ACFB-3A2660CDD535")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _DOfficeViewerEvents
	{
		void OnFileCommand(FileCommandType item, ref bool cancel);
		void OnDocumentOpened(string file, object document);
		void OnDocumentClosed();
		void OnActivationChange(bool fGoingActive);
		void BeforeDocumentClosed(object document, ref bool cancel);
		void BeforeDocumentSaved(object document, string location, ref bool cancel);
		void OnPrintPreviewExit();
		void OnSaveCompleted(object document, string docName, string fullFileLocation);
		void NotifyCtrlReady();
	}

	[ComVisible(false)]
	public delegate void _DOfficeViewerEvents_OnFileCommandEventHandler(FileCommandType item, ref bool cancel);
	[ComVisible(false)]
	public delegate void _DOfficeViewerEvents_OnDocumentOpenedEventHandler(string file, object document);
	[ComVisible(false)]
	public delegate void _DOfficeViewerEvents_OnDocumentClosedEventHandler();
	[ComVisible(false)]
	public delegate void _DOfficeViewerEvents_OnActivationChangeEventHandler(bool fGoingActive);
	[ComVisible(false)]
	public delegate void _DOfficeViewerEvents_BeforeDocumentClosedEventHandler(object document, ref bool cancel);
	[ComVisible(false)]
	public delegate void _DOfficeViewerEvents_BeforeDocumentSavedEventHandler(object document, string location, ref bool cancel);
	[ComVisible(false)]
	public delegate void _DOfficeViewerEvents_OnPrintPreviewExitEventHandler();
	[ComVisible(false)]
	public delegate void _DOfficeViewerEvents_OnSaveCompletedEventHandler(object document, string docName, string fullFileLocation);
	[ComVisible(false)]
	public delegate void _DOfficeViewerEvents_NotifyCtrlReadyEventHandler();

	/// <summary>
	/// The events of _DOfficeViewerEvents as .NET events; the event provider joins them to the control's connection point.
	/// </summary>
	[ComEventInterface(typeof(_DOfficeViewerEvents), typeof(_DOfficeViewerEvents_EventProvider))]
	[ComVisible(false)]
	public interface _DOfficeViewerEvents_Event
	{
		event _DOfficeViewerEvents_OnFileCommandEventHandler OnFileCommand;
		event _DOfficeViewerEvents_OnDocumentOpenedEventHandler OnDocumentOpened;
		event _DOfficeViewerEvents_OnDocumentClosedEventHandler OnDocumentClosed;
		event _DOfficeViewerEvents_OnActivationChangeEventHandler OnActivationChange;
		event _DOfficeViewerEvents_BeforeDocumentClosedEventHandler BeforeDocumentClosed;
		event _DOfficeViewerEvents_BeforeDocumentSavedEventHandler BeforeDocumentSaved;
		event _DOfficeViewerEvents_OnPrintPreviewExitEventHandler OnPrintPreviewExit;
		event _DOfficeViewerEvents_OnSaveCompletedEventHandler OnSaveCompleted;
		event _DOfficeViewerEvents_NotifyCtrlReadyEventHandler NotifyCtrlReady;
	}

	// The control's own copies of Word's enums and its dialog/file-type enums. No caller names a member,
	// so none is declared.
	public enum ShowDialogType
	{
	}

	public enum OpenedFileType
	{
	}

	public enum WdPasteDataType
	{
	}

	public enum WdBreakType
	{
	}

	public enum WdGoToItem
	{
	}

	public enum WdGoToDirection
	{
	}
}
