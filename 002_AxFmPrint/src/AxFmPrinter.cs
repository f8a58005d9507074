/*
 * Hosts a COM printer control, reached through FmPrint.IFmPrinter, as a Windows Forms control.
 * AxHost creates the object from the class id, AttachInterfaces stores it in ocx, and CreateSink
 * links an AxFmPrinterEventMulticaster to its _IFmPrinterEvents connection point. On Mono, Attach
 * does both steps by hand. Every property and method forwards to ocx and throws
 * InvalidActiveXStateException while ocx is still null, so nothing can be called before the
 * control exists.
 */
namespace AxFmPrint {
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Marks PrintComplete as the default event, so the forms designer wires it when the control is
    /// double-clicked.
    /// </summary>
    [DefaultEvent("PrintComplete")]
    [AxHost.Clsid("{ce1191a2-543e-4e06-a9d1-adcbfcd5d368}")]
    [DesignTimeVisible(true)]
    public class AxFmPrinter : AxHost {
        
        /// <summary>
        /// The live control seen through its interface; it stays null until AttachInterfaces or
        /// Attach sets it, and every member checks it first.
        /// </summary>
        private FmPrint.IFmPrinter ocx;

        /// <summary>
        /// Receives the control's events; CreateSink and Attach each build a fresh one bound to
        /// this host.
        /// </summary>
        private AxFmPrinterEventMulticaster eventMulticaster;

        /// <summary>
        /// The connection point link made in CreateSink and broken in DetachSink; the Attach path
        /// never sets it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost uses this class id to create the COM object later, when the control is created,
        /// not here.
        /// </summary>
        public AxFmPrinter() : 
                base("ce1191a2-543e-4e06-a9d1-adcbfcd5d368") {
        }

        /// <summary>
        /// Hidden keeps the designer from writing this value into form code, since it can only be
        /// read once the control exists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual bool LogPrinterInstallation {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogPrinterInstallation", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogPrinterInstallation;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogPrinterInstallation", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogPrinterInstallation = value;
            }
        }
        
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PrinterName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PrinterName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrinterName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PrinterName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrinterName = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual int PrintJobCount {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PrintJobCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintJobCount;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual string LastErrorString {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LastErrorString", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastErrorString;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual int LastError {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LastError", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastError;
            }
        }
        
        [DispId(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PrintFilesPath {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PrintFilesPath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintFilesPath;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PrintFilesPath", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrintFilesPath = value;
            }
        }

        public event System.EventHandler PrintComplete;

        public virtual bool IsPrinterInstalled() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsPrinterInstalled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.IsPrinterInstalled();
            return returnValue;
        }
        
        /// <summary>
        /// The parameterless overload goes through reflection so that Missing.Value can be passed,
        /// which interop sends as an omitted optional argument rather than as null.
        /// </summary>
        public virtual bool InstallPrinter() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("InstallPrinter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            Object[] paramsArray = new Object[] {
                    System.Reflection.Missing.Value};
            Type targetType = typeof(FmPrint.IFmPrinter);
            MethodInfo invokee = targetType.GetMethod("InstallPrinter");
            // The boxed result is unboxed to bool; an error thrown by the control arrives wrapped
            // in a TargetInvocationException.
            bool returnValue = ((bool)(invokee.Invoke(this.ocx, paramsArray)));
            return returnValue;
        }
        
        public virtual bool InstallPrinter(object applicationPath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("InstallPrinter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.InstallPrinter(applicationPath);
            return returnValue;
        }
        
        /// <summary>
        /// The result comes back untyped, and the caller must cast it.
        /// </summary>
        public virtual object PrinterDefaults() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PrinterDefaults", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object returnValue = this.ocx.PrinterDefaults();
            return returnValue;
        }
        
        public virtual object GetNextPrintJob() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetNextPrintJob", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object returnValue = this.ocx.GetNextPrintJob();
            return returnValue;
        }
        
        // Mono has no COM, so AxHost never creates the control: a managed one is handed in here in its place,
        // and its PrintComplete is joined to the multicaster as the connection point would join it.
        public void Attach(FmPrint.FmPrinter control) {
            // Setting ocx directly lets all the null guards pass without AxHost ever creating a
            // control.
            this.ocx = control;
            this.eventMulticaster = new AxFmPrinterEventMulticaster(this);
            control.PrintComplete += new FmPrint._IFmPrinterEvents_PrintCompleteEventHandler(this.eventMulticaster.PrintComplete);
        }
        
        /// <summary>
        /// AxHost calls this after the control is created. If building the link fails, the
        /// exception is dropped and PrintComplete is not raised through the connection point.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxFmPrinterEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(FmPrint._IFmPrinterEvents));
            }
            catch (Exception) {
            }
        }
        
        /// <summary>
        /// Undoes CreateSink by releasing the connection point; any failure here is ignored.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (Exception) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the created COM object. If the cast to IFmPrinter fails, ocx stays null
        /// and every member throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((FmPrint.IFmPrinter)(this.GetOcx()));
            }
            catch (Exception) {
            }
        }
        
        /// <summary>
        /// Internal, so other types in this assembly can raise PrintComplete with the original
        /// sender and arguments.
        /// </summary>
        internal void RaiseOnPrintComplete(object sender, System.EventArgs e) {
            // With no subscribers the event field is null, so it is checked before invoking.
            if ((this.PrintComplete != null)) {
                this.PrintComplete(sender, ((System.EventArgs)(e)));
            }
        }
    }
}
