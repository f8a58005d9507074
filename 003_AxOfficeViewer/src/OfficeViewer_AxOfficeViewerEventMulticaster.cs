/*
 * Adapts the viewer's COM event interface to .NET events. Each callback of _DOfficeViewerEvents is
 * repackaged into an event-data object, or into a new EventArgs when the callback has no
 * arguments. That object is handed to the matching RaiseOn method on the owning AxOfficeViewer,
 * with that control passed as sender. The small classes above hold the callback arguments in
 * public, mutable fields. For the three callbacks that take a ref cancel flag, the flag travels
 * out through the data object and is written back after handlers run, so handlers can veto the
 * action.
 */
namespace AxOfficeViewer
{
    using System;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    /// <summary>
    /// Its cancel field starts as the incoming ref value, and OnFileCommand reads it back once the
    /// handlers return.
    /// </summary>
    public class _DOfficeViewerEvents_OnFileCommandEvent
    {
        public OfficeViewer.FileCommandType item;
        public bool cancel;

        public _DOfficeViewerEvents_OnFileCommandEvent(OfficeViewer.FileCommandType item, bool cancel)
        {
            this.item = item;
            this.cancel = cancel;
        }
    }

    public class _DOfficeViewerEvents_OnDocumentOpenedEvent
    {
        public string file;
        public object document;

        public _DOfficeViewerEvents_OnDocumentOpenedEvent(string file, object document)
        {
            this.file = file;
            this.document = document;
        }
    }

    public class _DOfficeViewerEvents_OnActivationChangeEvent
    {
        public bool fGoingActive;

        public _DOfficeViewerEvents_OnActivationChangeEvent(bool fGoingActive)
        {
            this.fGoingActive = fGoingActive;
        }
    }

    public class _DOfficeViewerEvents_BeforeDocumentClosedEvent
    {
        public object document;
        public bool cancel;

        public _DOfficeViewerEvents_BeforeDocumentClosedEvent(object document, bool cancel)
        {
            this.document = document;
            this.cancel = cancel;
        }
    }

    public class _DOfficeViewerEvents_BeforeDocumentSavedEvent
    {
        public object document;
        public string location;
        public bool cancel;

        public _DOfficeViewerEvents_BeforeDocumentSavedEvent(object document, string location, bool cancel)
        {
            this.document = document;
            this.location = location;
            this.cancel = cancel;
        }
    }

    public class _DOfficeViewerEvents_OnSaveCompletedEvent
    {
        public object document;
        public string docName;
        public string fullFileLocation;

        public _DOfficeViewerEvents_OnSaveCompletedEvent(object document, string docName, string fullFileLocation)
        {
            this.document = document;
            this.docName = docName;
            this.fullFileLocation = fullFileLocation;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None means COM sees only the implemented event interface, not a generated
    /// class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxOfficeViewerEventMulticaster : OfficeViewer._DOfficeViewerEvents
    {
        /// <summary>
        /// The control that every callback forwards to; it is also the sender argument, and only
        /// the constructor sets it.
        /// </summary>
        private AxOfficeViewer parent;

        public AxOfficeViewerEventMulticaster(AxOfficeViewer parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The ref flag is copied into e.cancel, handlers raised through parent may change it, and
        /// the final value is written back. For example, cancel arrives false, a handler sets
        /// e.cancel = true, and the caller receives true.
        /// </summary>
        public virtual void OnFileCommand(OfficeViewer.FileCommandType item, ref bool cancel)
        {
            _DOfficeViewerEvents_OnFileCommandEvent e = new _DOfficeViewerEvents_OnFileCommandEvent(item, cancel);
            parent.RaiseOnOnFileCommand(parent, e);
            // Without this copy-back, a handler setting e.cancel would have no effect on the
            // caller.
            cancel = e.cancel;
        }

        public virtual void OnDocumentOpened(string file, object document)
        {
            _DOfficeViewerEvents_OnDocumentOpenedEvent e = new _DOfficeViewerEvents_OnDocumentOpenedEvent(file, document);
            parent.RaiseOnOnDocumentOpened(parent, e);
        }

        public virtual void OnDocumentClosed()
        {
            // Callbacks without arguments pass a newly created EventArgs on each call rather than
            // a shared instance.
            EventArgs empty = new EventArgs();
            parent.RaiseOnOnDocumentClosed(parent, empty);
        }

        public virtual void OnActivationChange(bool fGoingActive)
        {
            _DOfficeViewerEvents_OnActivationChangeEvent e = new _DOfficeViewerEvents_OnActivationChangeEvent(fGoingActive);
            parent.RaiseOnOnActivationChange(parent, e);
        }

        public virtual void BeforeDocumentClosed(object document, ref bool cancel)
        {
            _DOfficeViewerEvents_BeforeDocumentClosedEvent e = new _DOfficeViewerEvents_BeforeDocumentClosedEvent(document, cancel);
            parent.RaiseOnBeforeDocumentClosed(parent, e);
            cancel = e.cancel;
        }

        /// <summary>
        /// This uses the same round trip as OnFileCommand, but only cancel is copied back, so
        /// changes a handler makes to e.location are not returned.
        /// </summary>
        public virtual void BeforeDocumentSaved(object document, string location, ref bool cancel)
        {
            _DOfficeViewerEvents_BeforeDocumentSavedEvent e = new _DOfficeViewerEvents_BeforeDocumentSavedEvent(document, location, cancel);
            parent.RaiseOnBeforeDocumentSaved(parent, e);
            cancel = e.cancel;
        }

        public virtual void OnPrintPreviewExit()
        {
            EventArgs empty = new EventArgs();
            parent.RaiseOnOnPrintPreviewExit(parent, empty);
        }

        public virtual void OnSaveCompleted(object document, string docName, string fullFileLocation)
        {
            _DOfficeViewerEvents_OnSaveCompletedEvent e = new _DOfficeViewerEvents_OnSaveCompletedEvent(document, docName, fullFileLocation);
            parent.RaiseOnOnSaveCompleted(parent, e);
        }

        public virtual void NotifyCtrlReady()
        {
            EventArgs empty = new EventArgs();
            parent.RaiseOnNotifyCtrlReady(parent, empty);
        }
    }
}
