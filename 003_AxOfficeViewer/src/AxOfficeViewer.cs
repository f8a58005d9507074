/*
 * Hosts the Office-document viewer in Windows Forms and forwards document calls to the inner
 * control held in ocx, guarding each call with InvalidActiveXStateException while ocx is still
 * null. That control arrives in one of two ways: AxHost's AttachInterfaces casts the created
 * ActiveX object, or Attach takes a managed instance directly. Events run from the control to
 * AxOfficeViewerEventMulticaster, then to RaiseOn*, then to this class's public events. CreateSink
 * wires them through a connection point, or Attach wires them by plain event subscription.
 */
namespace AxOfficeViewer
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Host wrapper of the Office-document viewer control: the methods the callers use, and the control's events,
    /// which reach RaiseOn* through AxOfficeViewerEventMulticaster.
    /// </summary>
    [AxHost.Clsid("{6ba21c22-53a5-463f-bbe8-5cf7ffa0132b}")]
    [DesignTimeVisible(true)]
    public class AxOfficeViewer : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds or Attach runs; the guard in every public method
        /// depends on this.
        /// </summary>
        private global::OfficeViewer._OfficeViewer ocx;

        private AxOfficeViewerEventMulticaster eventMulticaster;

        /// <summary>
        /// Set only by CreateSink; stays null when only Attach wired the events.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The CLSID string matches the Clsid attribute; AxHost uses it to create the ActiveX
        /// control.
        /// </summary>
        public AxOfficeViewer() :
                base("6ba21c22-53a5-463f-bbe8-5cf7ffa0132b")
        {
        }

        public event _DOfficeViewerEvents_OnFileCommandEventHandler OnFileCommand;
        public event _DOfficeViewerEvents_OnDocumentOpenedEventHandler OnDocumentOpened;
        public event EventHandler OnDocumentClosed;
        public event _DOfficeViewerEvents_OnActivationChangeEventHandler OnActivationChange;
        public event _DOfficeViewerEvents_BeforeDocumentClosedEventHandler BeforeDocumentClosed;
        public event _DOfficeViewerEvents_BeforeDocumentSavedEventHandler BeforeDocumentSaved;
        public event EventHandler OnPrintPreviewExit;
        public event _DOfficeViewerEvents_OnSaveCompletedEventHandler OnSaveCompleted;
        public event EventHandler NotifyCtrlReady;

        public virtual void Open(object document)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke);
            // Missing.Value marks an omitted optional COM argument, so only the document is given
            // and the control's own defaults apply to the other three parameters.
            this.ocx.Open(document, Missing.Value, Missing.Value, Missing.Value);
        }

        public virtual void SaveAs(string filePath)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("SaveAs", AxHost.ActiveXInvokeKind.MethodInvoke);
            this.ocx.SaveAs(filePath, Missing.Value);
        }

        public virtual void Close()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
            this.ocx.Close();
        }

        public virtual void PrintOut(object promptUser, object printerName, object copies, object fromPage, object toPage, object outputFile)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException("PrintOut", AxHost.ActiveXInvokeKind.MethodInvoke);
            // All six arguments pass through as objects unchanged; a caller that wants to omit one
            // passes Missing.Value itself.
            this.ocx.PrintOut(promptUser, printerName, copies, fromPage, toPage, outputFile);
        }

        /// <summary>
        /// Mono has no COM, so AxHost never creates the control: a managed one is handed in here in its place,
        /// and its events are joined to the multicaster as the connection point would join them.
        /// </summary>
        public void Attach(global::OfficeViewer.OfficeViewer control)
        {
            this.ocx = control;
            // Call Attach once per control. A second call subscribes a new multicaster beside the
            // first, and every event then reaches the public events twice.
            this.eventMulticaster = new AxOfficeViewerEventMulticaster(this);
            control.OnFileCommand += this.eventMulticaster.OnFileCommand;
            control.OnDocumentOpened += this.eventMulticaster.OnDocumentOpened;
            control.OnDocumentClosed += this.eventMulticaster.OnDocumentClosed;
            control.OnActivationChange += this.eventMulticaster.OnActivationChange;
            control.BeforeDocumentClosed += this.eventMulticaster.BeforeDocumentClosed;
            control.BeforeDocumentSaved += this.eventMulticaster.BeforeDocumentSaved;
            control.OnPrintPreviewExit += this.eventMulticaster.OnPrintPreviewExit;
            control.OnSaveCompleted += this.eventMulticaster.OnSaveCompleted;
            control.NotifyCtrlReady += this.eventMulticaster.NotifyCtrlReady;
        }

        protected override void CreateSink()
        {
            // AxHost calls this once the control exists; the cookie advises the multicaster on the
            // control's _DOfficeViewerEvents connection point. Any exception is dropped, which
            // leaves cookie null and the control usable but without events.
            try
            {
                this.eventMulticaster = new AxOfficeViewerEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(global::OfficeViewer._DOfficeViewerEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // After a failed CreateSink, or when events came through Attach, cookie is null,
                // and the NullReferenceException from this call is dropped by the catch.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // If the cast fails, the exception is dropped and ocx stays null, so later method
                // calls throw InvalidActiveXStateException instead.
                this.ocx = (global::OfficeViewer._OfficeViewer)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        internal void RaiseOnOnFileCommand(object sender, _DOfficeViewerEvents_OnFileCommandEvent e)
        {
            // Each RaiseOn* method does nothing when there are no subscribers; otherwise it passes
            // sender and e on unchanged.
            if (this.OnFileCommand != null)
                this.OnFileCommand(sender, e);
        }

        internal void RaiseOnOnDocumentOpened(object sender, _DOfficeViewerEvents_OnDocumentOpenedEvent e)
        {
            if (this.OnDocumentOpened != null)
                this.OnDocumentOpened(sender, e);
        }

        internal void RaiseOnOnDocumentClosed(object sender, EventArgs e)
        {
            if (this.OnDocumentClosed != null)
                this.OnDocumentClosed(sender, e);
        }

        internal void RaiseOnOnActivationChange(object sender, _DOfficeViewerEvents_OnActivationChangeEvent e)
        {
            if (this.OnActivationChange != null)
                this.OnActivationChange(sender, e);
        }

        internal void RaiseOnBeforeDocumentClosed(object sender, _DOfficeViewerEvents_BeforeDocumentClosedEvent e)
        {
            if (this.BeforeDocumentClosed != null)
                this.BeforeDocumentClosed(sender, e);
        }

        internal void RaiseOnBeforeDocumentSaved(object sender, _DOfficeViewerEvents_BeforeDocumentSavedEvent e)
        {
            if (this.BeforeDocumentSaved != null)
                this.BeforeDocumentSaved(sender, e);
        }

        internal void RaiseOnOnPrintPreviewExit(object sender, EventArgs e)
        {
            if (this.OnPrintPreviewExit != null)
                this.OnPrintPreviewExit(sender, e);
        }

        internal void RaiseOnOnSaveCompleted(object sender, _DOfficeViewerEvents_OnSaveCompletedEvent e)
        {
            if (this.OnSaveCompleted != null)
                this.OnSaveCompleted(sender, e);
        }

        internal void RaiseOnNotifyCtrlReady(object sender, EventArgs e)
        {
            if (this.NotifyCtrlReady != null)
                this.NotifyCtrlReady(sender, e);
        }
    }
}
