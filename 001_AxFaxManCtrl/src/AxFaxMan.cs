/*
 * Hosts an ActiveX control in a Windows Forms AxHost and exposes the control's properties, indexed
 * accessors, methods and events to .NET code. The base class creates the COM object from the CLSID
 * passed in the constructor, then calls the AttachInterfaces override, which stores the control's
 * dispatch interface in ocx, and the CreateSink override, which joins an event sink to the
 * control's connection point; AttachControl does both steps by hand for a control created
 * elsewhere. Apart from Font, each property and forwarding method checks ocx first and throws
 * InvalidActiveXStateException while it is null, so callers must wait until the control is
 * attached. Events run the other way: the internal RaiseOn methods re-raise a notification, with
 * its sender and arguments, on this wrapper.
 */
namespace AxFaxManCtrl {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using FaxManCtrl;
    using stdole;
    
    
    /// <summary>
    /// DefaultEvent makes the designer wire ColWidthChanged when the control is double-clicked on a
    /// form, and DesignTimeVisible lets the designer show it. The class-id attribute carries the
    /// same CLSID as the string the constructor passes to the base class, so the two must change
    /// together or the designer and the runtime would name different COM classes.
    /// </summary>
    [DefaultEvent("ColWidthChanged")]  
    [DesignTimeVisible(true)]
    [ClsidAttribute("{54679bb3-49a7-11d2-b96b-00a0243d54a2}")] 
    public class AxFaxMan : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Dispatch interface of the hosted control. It stays null until AttachInterfaces or
        /// AttachControl assigns it, and every property and forwarding method tests it before use.
        /// If the cast in AttachInterfaces fails, it remains null for good, so the wrapper still
        /// appears on the form but each member call throws.
        /// </summary>
        private FaxManCtrl._DFaxMan ocx;
        
        /// <summary>
        /// Sink object joined to the control's connection point. It is constructed with a reference
        /// to this wrapper so notifications can be routed back to it. CreateSink and AttachControl
        /// each build a fresh instance, replacing whatever was stored before.
        /// </summary>
        private AxFaxManEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection made by CreateSink and the only one DetachSink disconnects. This is the only
        /// field that CreateSink alone assigns, so it stays null when that method fails or was
        /// never run.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The CLSID here is written without braces; AxHost uses it to create the COM object later,
        /// not inside this constructor, so ocx is still null when the constructor returns.
        /// </summary>
        public AxFaxMan() : 
                base("54679bb3-49a7-11d2-b96b-00a0243d54a2") {
            // Registers AboutBox as the handler AxHost offers for its About command. That method
            // throws InvalidActiveXStateException if it is invoked before the control is attached.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }
        
        /// <summary>
        /// Hidden serialization keeps the designer from writing this value into generated form
        /// code, so it exists only inside the control at run time. DispId 1 ties the member to the
        /// control's dispatch member of that number. Each property from here down to
        /// ServerOptionSetting follows the same guard-and-forward pattern, differing only in its
        /// type and DispId.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual string FaxComments {
            // Each read goes straight to the control; nothing is cached in the wrapper, so the
            // value reflects the control's state at the moment of the call.
            get {
                // While ocx is null, the guard throws InvalidActiveXStateException naming the
                // member and PropertyGet instead of a NullReferenceException. Example: if the cast
                // in AttachInterfaces failed, ocx stays null and every read of FaxComments ends in
                // this branch.
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxComments", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The string the control returns is handed back as is; an empty or null result is
                // not replaced with anything here.
                return this.ocx.FaxComments;
            }
            // Writes are forwarded without validation, so any length, format or range rule is
            // enforced, if at all, by the control itself.
            set {
                if ((this.ocx == null)) {
                    // The same guard reports PropertySet, so the exception tells the caller
                    // whether a read or a write was attempted on the unattached control.
                    throw new AxHost.InvalidActiveXStateException("FaxComments", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxComments = value;
            }
        }
        
        /// <summary>
        /// A date held as a string, so no DateTime parsing or culture handling happens in this
        /// wrapper; the text passes between caller and control unchanged in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual string FaxDate {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxDate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxDate;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxDate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxDate = value;
            }
        }
        
        /// <summary>
        /// A single string: the wrapper neither splits, joins nor checks file paths, and an empty
        /// or null value reaches the control untouched.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual string FaxFiles {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxFiles", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxFiles;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxFiles", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxFiles = value;
            }
        }
        
        /// <summary>
        /// A 32-bit integer with DispId 4. Any int, negative or zero included, is forwarded with no
        /// range check.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual int FaxLogID {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxLogID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxLogID;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxLogID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxLogID = value;
            }
        }
        
        /// <summary>
        /// A string forwarded in both directions with no normalisation of digits, spaces or
        /// symbols; whatever the caller sets is what the control receives.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual string FaxNumber {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxNumber;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxNumber = value;
            }
        }
        
        /// <summary>
        /// A string forwarded as is. Reading it back returns what the control holds, which is not
        /// necessarily the exact text last written, since the wrapper keeps no copy.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual string FaxName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxName = value;
            }
        }
        
        /// <summary>
        /// Typed by the control's enumRes enumeration. C# allows any integer to be cast to an enum,
        /// so an undefined value cast to enumRes still reaches the control, where it is accepted or
        /// rejected.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual FaxManCtrl.enumRes FaxResolution {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxResolution", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxResolution;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxResolution", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxResolution = value;
            }
        }
        
        /// <summary>
        /// Declared as short, so a caller holding an int needs an explicit cast. An int above 32767
        /// is truncated by an unchecked cast, or throws OverflowException in a checked context,
        /// before it ever reaches this setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual short FaxRetries {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxRetries", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxRetries;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxRetries", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxRetries = value;
            }
        }
        
        /// <summary>
        /// A short like FaxRetries. The unit of the interval is defined by the control; the wrapper
        /// adds no conversion.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual short FaxRetryInterval {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxRetryInterval", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxRetryInterval;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxRetryInterval", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxRetryInterval = value;
            }
        }
        
        /// <summary>
        /// A string with DispId 10, forwarded unchanged; no trimming or length limit is applied
        /// here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual string FaxSubject {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxSubject", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxSubject;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxSubject", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxSubject = value;
            }
        }
        
        /// <summary>
        /// A time held as a string. Together with FaxDate it is passed through untouched, so any
        /// combined schedule is interpreted only by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual string FaxTime {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxTime", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxTime;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxTime", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxTime = value;
            }
        }
        
        /// <summary>
        /// A string with DispId 12. It is forwarded like the other Fax text fields and is separate
        /// from UserCompany further down.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual string FaxCompany {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxCompany", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxCompany;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxCompany", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxCompany = value;
            }
        }
        
        /// <summary>
        /// Free text passed to and from the control unchanged; the wrapper attaches no meaning to
        /// its contents.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual string FaxUserData {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxUserData", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxUserData;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxUserData", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxUserData = value;
            }
        }
        
        /// <summary>
        /// A single string distinct from FaxFiles (DispId 14 against 3). The wrapper never copies
        /// one into the other, so the two are set independently.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual string InputFiles {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InputFiles", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InputFiles;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InputFiles", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InputFiles = value;
            }
        }
        
        /// <summary>
        /// An int, so it can address log positions beyond the short range used by the device and
        /// status accessors. It is forwarded without bounds checking against LogEntries.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual int LogIndex {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogIndex", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogIndex;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogIndex", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogIndex = value;
            }
        }
        
        /// <summary>
        /// One of two option strings; the other is ServerOptionSetting, with DispId 39. Each is
        /// forwarded separately, and setting one does not touch the other in this wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual string ServerOption {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ServerOption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ServerOption;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ServerOption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ServerOption = value;
            }
        }
        
        /// <summary>
        /// A short with DispId 17. An int value needs an explicit cast, and the control decides
        /// which values are valid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual short FaxPriority {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxPriority", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxPriority;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxPriority", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxPriority = value;
            }
        }
        
        /// <summary>
        /// A short. It has the same type as get_DeviceQueue's result, but the wrapper does not link
        /// this property to any device's queue.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(18)]
        public virtual short FaxQueue {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxQueue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxQueue;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxQueue", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxQueue = value;
            }
        }
        
        /// <summary>
        /// A short with DispId 19. It is not checked against the values that get_DevicePort returns
        /// for installed devices.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public virtual short FaxPort {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxPort;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxPort = value;
            }
        }
        
        /// <summary>
        /// A text value forwarded unchanged; any placeholders inside it are interpreted, if at all,
        /// by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
        public virtual string FaxBanner {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxBanner", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxBanner;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxBanner", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxBanner = value;
            }
        }
        
        /// <summary>
        /// A string with DispId 21, passed through without checking that any file or name it holds
        /// exists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(21)]
        public virtual string FaxCoverPage {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxCoverPage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxCoverPage;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxCoverPage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxCoverPage = value;
            }
        }
        
        /// <summary>
        /// A string, unlike FaxLogID, which is an int, so the two cannot be assigned to each other
        /// without conversion.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(22)]
        public virtual string FaxID {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FaxID;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FaxID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FaxID = value;
            }
        }
        
        /// <summary>
        /// One of four User* strings (DispIds 23 to 26), each forwarded independently with no
        /// validation.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(23)]
        public virtual string UserCompany {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UserCompany", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UserCompany;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UserCompany", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UserCompany = value;
            }
        }
        
        /// <summary>
        /// A string rather than a number, so leading zeros and symbols survive the round trip
        /// through this wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(24)]
        public virtual string UserFaxNumber {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UserFaxNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UserFaxNumber;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UserFaxNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UserFaxNumber = value;
            }
        }
        
        /// <summary>
        /// A string with DispId 25. Note that Control has no UserName member, so this adds a new
        /// name rather than hiding an inherited one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(25)]
        public virtual string UserName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UserName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UserName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UserName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UserName = value;
            }
        }
        
        /// <summary>
        /// A string with DispId 26, forwarded exactly like UserFaxNumber.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(26)]
        public virtual string UserVoiceNumber {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UserVoiceNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UserVoiceNumber;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UserVoiceNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UserVoiceNumber = value;
            }
        }
        
        /// <summary>
        /// An int row position. Whether it follows user clicks, which the ClickRow event reports,
        /// is up to the control, because the wrapper neither updates nor reads it on its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(27)]
        public virtual int LogSelectedRow {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogSelectedRow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogSelectedRow;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogSelectedRow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogSelectedRow = value;
            }
        }
        
        /// <summary>
        /// A query string sent as is; the wrapper performs no escaping or parsing, so its syntax is
        /// whatever the control accepts.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(28)]
        public virtual string LogQuery {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogQuery", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogQuery;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogQuery", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogQuery = value;
            }
        }
        
        /// <summary>
        /// A settable short. The setter returns when the control's property put returns, and any
        /// effect of the assignment happens inside the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(29)]
        public virtual short Action {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Action", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Action;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Action", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Action = value;
            }
        }
        
        /// <summary>
        /// Writable here as well as readable. The wrapper does not tie it to the index bound of
        /// get_Devices or the other device accessors; any such link exists only inside the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(30)]
        public virtual short DeviceCount {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DeviceCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DeviceCount;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DeviceCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DeviceCount = value;
            }
        }
        
        /// <summary>
        /// Typed by enumLog. As with FaxResolution, an integer cast to the enum passes through
        /// unchecked.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(31)]
        public virtual FaxManCtrl.enumLog Log {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Log", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Log;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Log", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Log = value;
            }
        }
        
        /// <summary>
        /// An int count. Nothing in the wrapper uses it to bound the int index taken by the get_Log
        /// and set_Log accessors.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(32)]
        public virtual int LogEntries {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogEntries", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogEntries;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogEntries", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogEntries = value;
            }
        }
        
        /// <summary>
        /// First of the individual font members (DispIds 33 to 38). These are forwarded one by one
        /// and are separate from the Font override below, which exchanges a whole
        /// System.Drawing.Font.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(33)]
        public virtual string FontName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontName = value;
            }
        }
        
        /// <summary>
        /// A bool forwarded without conversion in the wrapper; it is independent of Font.Bold on
        /// the overridden Font property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(34)]
        public virtual bool FontBold {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontBold", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontBold;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontBold", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontBold = value;
            }
        }
        
        /// <summary>
        /// A bool like FontBold. Changing it does not update base.Font, which the Font setter keeps
        /// in the managed control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(35)]
        public virtual bool FontItalic {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontItalic", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontItalic;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontItalic", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontItalic = value;
            }
        }
        
        /// <summary>
        /// A bool style flag with DispId 36, forwarded directly to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(36)]
        public virtual bool FontStrikethru {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontStrikethru", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontStrikethru;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontStrikethru", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontStrikethru = value;
            }
        }
        
        /// <summary>
        /// A bool style flag with DispId 37, forwarded directly to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(37)]
        public virtual bool FontUnderline {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontUnderline", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontUnderline;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontUnderline", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontUnderline = value;
            }
        }
        
        /// <summary>
        /// A float, so fractional sizes such as 10.5 pass through; the wrapper neither rounds the
        /// value nor converts its units.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(38)]
        public virtual float FontSize {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontSize;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FontSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontSize = value;
            }
        }
        
        /// <summary>
        /// The second option string. It is kept separate from ServerOption, and how the two
        /// interact is decided inside the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(39)]
        public virtual string ServerOptionSetting {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ServerOptionSetting", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ServerOptionSetting;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ServerOptionSetting", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ServerOptionSetting = value;
            }
        }
        
        /// <summary>
        /// Overrides Control.Font. DispId -512 is the standard OLE stock font property, and
        /// ComAliasName records that the COM type is stdole.StdFont, so AxHost and the designer
        /// treat this as the control's font. Browsable keeps it in the property grid.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-512)]
        [ComAliasName("stdole.StdFont")]
        public override System.Drawing.Font Font {
            get {
                // The control's font is read only when the control is attached and PropsValid
                // reports its property state usable. Otherwise the getter falls back to base.Font,
                // so unlike the other properties it never throws while ocx is null.
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    // GetFontFromIFont converts the COM font object returned by the control into a
                    // System.Drawing.Font.
                    return GetFontFromIFont(ocx.Font);
                }
                return base.Font;
            }
            set {
                // The font is stored on the base first, so it is kept and reported by the getter's
                // fallback even while ocx is null; the control itself is not updated in that case.
                base.Font = value;
                if ((this.ocx != null)) {
                    // GetIFontFromFont builds a COM font from the managed one, and the cast yields
                    // the StdFont type that the control's Font member accepts.
                    this.ocx.Font = ((StdFont)(GetIFontFromFont(value)));
                }
            }
        }
        
        /// <summary>
        /// The events use the control's own delegate and argument types. Handlers run on whatever
        /// thread calls the matching RaiseOn method, and only the handlers subscribed at that
        /// moment are called.
        /// </summary>
        public event _DFaxManEvents_ColWidthChangedEventHandler ColWidthChanged;

        /// <summary>
        /// Re-raised through RaiseOnFaxReceived, with the control's FaxReceived argument object
        /// passed through unchanged.
        /// </summary>
        public event _DFaxManEvents_FaxReceivedEventHandler FaxReceived;

        /// <summary>
        /// Re-raised through RaiseOnFaxStatus. Its arguments are the control's own event class, not
        /// a System.EventArgs subclass defined here.
        /// </summary>
        public event _DFaxManEvents_FaxStatusEventHandler FaxStatus;

        /// <summary>
        /// Re-raised through RaiseOnClickRow. It is not linked to LogSelectedRow by this wrapper.
        /// </summary>
        public event _DFaxManEvents_ClickRowEventHandler ClickRow;

        /// <summary>
        /// Raised through RaiseOnFaxLogAdd. The wrapper keeps no copy of the log, so handlers read
        /// any changed data back through the get_Log accessors.
        /// </summary>
        public event _DFaxManEvents_FaxLogAddEventHandler FaxLogAdd;

        /// <summary>
        /// A plain EventHandler, so the notification carries nothing beyond an EventArgs.
        /// </summary>
        public event System.EventHandler ConfigurationDone;

        /// <summary>
        /// Raised through RaiseOnFaxLogRemove, with the control's own argument class.
        /// </summary>
        public event _DFaxManEvents_FaxLogRemoveEventHandler FaxLogRemove;

        /// <summary>
        /// The Event suffix keeps these members apart from the MouseDown, MouseMove, MouseUp and
        /// Click events inherited from Control. Subscribe here to get the control's own
        /// notifications with its argument types.
        /// </summary>
        public event _DFaxManEvents_MouseDownEventHandler MouseDownEvent;

        /// <summary>
        /// Raised only by RaiseOnMouseMoveEvent, never by Control's OnMouseMove, so handlers on the
        /// inherited MouseMove do not see these notifications.
        /// </summary>
        public event _DFaxManEvents_MouseMoveEventHandler MouseMoveEvent;

        /// <summary>
        /// The counterpart of MouseDownEvent, carrying the control's MouseUp argument class.
        /// </summary>
        public event _DFaxManEvents_MouseUpEventHandler MouseUpEvent;

        /// <summary>
        /// A plain EventHandler, kept separate from Control.Click by its suffix.
        /// </summary>
        public event System.EventHandler ClickEvent;

        /// <summary>
        /// Needs no suffix, because Control names its event DoubleClick, not DblClick.
        /// </summary>
        public event System.EventHandler DblClick;

        /// <summary>
        /// C# cannot declare a named property with parameters, so the control's indexed properties
        /// appear as get_ and set_ method pairs. The int index selects a log entry and is forwarded
        /// unchecked, so an out-of-range index is handled, or rejected, by the control. The
        /// exception reports MethodInvoke for these.
        /// </summary>
        public virtual string get_LogSentTime(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogSentTime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogSentTime(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Read-only in this wrapper: no set_LogStatusIDX is exposed. It returns a short, whereas
        /// get_LogStatus returns the text form.
        /// </summary>
        public virtual short get_LogStatusIDX(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogStatusIDX", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_LogStatusIDX(index);
            return _ret_val;
        }
        
        /// <summary>
        /// A short per log entry, read-only here, while FaxPriority sets the value for the current
        /// fax.
        /// </summary>
        public virtual short get_LogPriority(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogPriority", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_LogPriority(index);
            return _ret_val;
        }
        
        /// <summary>
        /// A read-only short per log entry with an int index.
        /// </summary>
        public virtual short get_LogQueue(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogQueue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_LogQueue(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The device accessors take a short index, unlike the int index of the log accessors, so a
        /// loop using an int counter needs a cast on each call.
        /// </summary>
        public virtual short get_DeviceQueue(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceQueue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_DeviceQueue(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The index comes first and the new value, param0, last, matching the control's indexed
        /// property put; the same order holds for every set_ method below.
        /// </summary>
        public virtual void set_DeviceQueue(short index, short param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceQueue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceQueue(index, param0);
        }
        
        /// <summary>
        /// A read-only bool per device slot. The wrapper keeps no state, so each call asks the
        /// control again.
        /// </summary>
        public virtual bool get_DeviceIsSending(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceIsSending", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _ret_val = this.ocx.get_DeviceIsSending(index);
            return _ret_val;
        }
        
        /// <summary>
        /// A read-only bool like get_DeviceIsSending, with the same short index.
        /// </summary>
        public virtual bool get_DeviceIsReceiving(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceIsReceiving", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _ret_val = this.ocx.get_DeviceIsReceiving(index);
            return _ret_val;
        }
        
        /// <summary>
        /// A read-only short per slot. The wrapper does not match it against the port numbers given
        /// to AddDevice or RemoveDevice.
        /// </summary>
        public virtual short get_DevicePort(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DevicePort", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_DevicePort(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Returns an int, wider than most device values, for the given short index.
        /// </summary>
        public virtual int get_DeviceMaxSpeed(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceMaxSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _ret_val = this.ocx.get_DeviceMaxSpeed(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Forwards an int value for one device slot; no range check is applied here.
        /// </summary>
        public virtual void set_DeviceMaxSpeed(short index, int param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceMaxSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceMaxSpeed(index, param0);
        }
        
        /// <summary>
        /// A bool flag per device, forming a get/set pair with set_DeviceClass21.
        /// </summary>
        public virtual bool get_DeviceClass21(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceClass21", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _ret_val = this.ocx.get_DeviceClass21(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the bool flag for one slot; the other DeviceClass flags are not touched by this
        /// call.
        /// </summary>
        public virtual void set_DeviceClass21(short index, bool param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceClass21", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceClass21(index, param0);
        }
        
        /// <summary>
        /// A bool flag per device slot with a short index.
        /// </summary>
        public virtual bool get_DeviceClass10(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceClass10", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _ret_val = this.ocx.get_DeviceClass10(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter for the flag read by get_DeviceClass10.
        /// </summary>
        public virtual void set_DeviceClass10(short index, bool param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceClass10", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceClass10(index, param0);
        }
        
        /// <summary>
        /// Also reached through the delegate registered in the constructor, so the About command
        /// throws InvalidActiveXStateException until the control is attached.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// The setter half of get_LogRemoteID, which appears near the end of the class; both use an
        /// int entry index.
        /// </summary>
        public virtual void set_LogRemoteID(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogRemoteID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogRemoteID(index, param0);
        }
        
        /// <summary>
        /// Returns the entry's resolution as a string, whereas the FaxResolution property uses the
        /// enumRes type.
        /// </summary>
        public virtual string get_LogResolution(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogResolution", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogResolution(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the string form for one entry; it is not converted to or from enumRes.
        /// </summary>
        public virtual void set_LogResolution(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogResolution", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogResolution(index, param0);
        }
        
        /// <summary>
        /// An int per entry. It is separate from get_LogRetryCount, which returns a short and has
        /// no setter.
        /// </summary>
        public virtual int get_LogRetries(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogRetries", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _ret_val = this.ocx.get_LogRetries(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes an int retry value for one entry, with no range check.
        /// </summary>
        public virtual void set_LogRetries(int index, int param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogRetries", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogRetries(index, param0);
        }
        
        /// <summary>
        /// Returns a short, while set_LogSpeed takes an int, so a caller storing the read value
        /// needs a short or a widening.
        /// </summary>
        public virtual short get_LogSpeed(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_LogSpeed(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter's value parameter is an int, wider than the short that get_LogSpeed returns.
        /// </summary>
        public virtual void set_LogSpeed(int index, int param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogSpeed(index, param0);
        }
        
        /// <summary>
        /// The text status of an entry. get_LogStatusIDX exposes a short form of it with no setter.
        /// </summary>
        public virtual string get_LogStatus(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogStatus(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes status text for one entry, forwarded unchanged.
        /// </summary>
        public virtual void set_LogStatus(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogStatus(index, param0);
        }
        
        /// <summary>
        /// A per-entry string, forwarded like FaxSubject but addressed by entry index.
        /// </summary>
        public virtual string get_LogSubject(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogSubject", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogSubject(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the subject string of the entry at the given index.
        /// </summary>
        public virtual void set_LogSubject(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogSubject", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogSubject(index, param0);
        }
        
        /// <summary>
        /// A per-entry time string. It differs from get_LogSentTime, which is read-only.
        /// </summary>
        public virtual string get_LogTime(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogTime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogTime(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the time string for one entry; no parsing is done here.
        /// </summary>
        public virtual void set_LogTime(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogTime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogTime(index, param0);
        }
        
        /// <summary>
        /// A per-entry string with an int index.
        /// </summary>
        public virtual string get_LogToCompany(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogToCompany", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogToCompany(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_LogToCompany.
        /// </summary>
        public virtual void set_LogToCompany(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogToCompany", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogToCompany(index, param0);
        }
        
        /// <summary>
        /// Per-entry free text, forwarded as is.
        /// </summary>
        public virtual string get_LogUserData(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogUserData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogUserData(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the user-data string for one entry.
        /// </summary>
        public virtual void set_LogUserData(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogUserData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogUserData(index, param0);
        }
        
        /// <summary>
        /// Status accessors take a short index like the device ones. This one returns an int.
        /// </summary>
        public virtual int get_StatusConnectSpeed(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusConnectSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _ret_val = this.ocx.get_StatusConnectSpeed(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes an int value into the status row at the given short index.
        /// </summary>
        public virtual void set_StatusConnectSpeed(short index, int param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusConnectSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusConnectSpeed(index, param0);
        }
        
        /// <summary>
        /// A status-row date as a string, with no DateTime conversion.
        /// </summary>
        public virtual string get_StatusDate(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusDate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_StatusDate(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the date text for one status row.
        /// </summary>
        public virtual void set_StatusDate(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusDate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusDate(index, param0);
        }
        
        /// <summary>
        /// A string per status row.
        /// </summary>
        public virtual string get_StatusDestination(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusDestination", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_StatusDestination(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_StatusDestination.
        /// </summary>
        public virtual void set_StatusDestination(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusDestination", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusDestination(index, param0);
        }
        
        /// <summary>
        /// Per-row file text, forwarded without splitting or checking.
        /// </summary>
        public virtual string get_StatusFiles(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusFiles", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_StatusFiles(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the files string of one status row.
        /// </summary>
        public virtual void set_StatusFiles(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusFiles", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusFiles(index, param0);
        }
        
        /// <summary>
        /// A string per status row.
        /// </summary>
        public virtual string get_StatusFrom(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusFrom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_StatusFrom(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_StatusFrom.
        /// </summary>
        public virtual void set_StatusFrom(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusFrom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusFrom(index, param0);
        }
        
        /// <summary>
        /// Returns an int id per row. The wrapper does not relate it to CancelFax or FindFax, both
        /// of which also take an int.
        /// </summary>
        public virtual int get_StatusID(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _ret_val = this.ocx.get_StatusID(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes an int id into one status row.
        /// </summary>
        public virtual void set_StatusID(short index, int param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusID(index, param0);
        }
        
        /// <summary>
        /// A string per status row.
        /// </summary>
        public virtual string get_StatusNumber(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_StatusNumber(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_StatusNumber.
        /// </summary>
        public virtual void set_StatusNumber(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusNumber(index, param0);
        }
        
        /// <summary>
        /// Returns a short, while get_LogPages returns an int, so page counts from the two sources
        /// have different types.
        /// </summary>
        public virtual short get_StatusPages(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusPages", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_StatusPages(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes a short page count for one row.
        /// </summary>
        public virtual void set_StatusPages(short index, short param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusPages", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusPages(index, param0);
        }
        
        /// <summary>
        /// A short per status row.
        /// </summary>
        public virtual short get_StatusPagesSent(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusPagesSent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_StatusPagesSent(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_StatusPagesSent.
        /// </summary>
        public virtual void set_StatusPagesSent(short index, short param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusPagesSent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusPagesSent(index, param0);
        }
        
        /// <summary>
        /// A short, so it can carry any value from -32768 to 32767; the wrapper does not clamp it
        /// to 0 to 100.
        /// </summary>
        public virtual short get_StatusPercentage(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusPercentage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_StatusPercentage(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Forwards the short unchanged; no clamping happens here.
        /// </summary>
        public virtual void set_StatusPercentage(short index, short param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusPercentage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusPercentage(index, param0);
        }
        
        /// <summary>
        /// A string per status row.
        /// </summary>
        public virtual string get_StatusRecipient(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusRecipient", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_StatusRecipient(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_StatusRecipient.
        /// </summary>
        public virtual void set_StatusRecipient(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusRecipient", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusRecipient(index, param0);
        }
        
        /// <summary>
        /// A string per row, parallel to get_LogRemoteID but with a short index.
        /// </summary>
        public virtual string get_StatusRemoteID(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusRemoteID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_StatusRemoteID(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the remote id text for one status row.
        /// </summary>
        public virtual void set_StatusRemoteID(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusRemoteID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusRemoteID(index, param0);
        }
        
        /// <summary>
        /// A string per row, separate from FaxResolution's enum.
        /// </summary>
        public virtual string get_StatusResolution(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusResolution", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_StatusResolution(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_StatusResolution.
        /// </summary>
        public virtual void set_StatusResolution(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusResolution", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusResolution(index, param0);
        }
        
        /// <summary>
        /// The base status text of a row, named without the Status prefix used by the other row
        /// accessors.
        /// </summary>
        public virtual string get_Status(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_Status", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_Status(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the status text for the row at the given index.
        /// </summary>
        public virtual void set_Status(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_Status", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_Status(index, param0);
        }
        
        /// <summary>
        /// A string per status row.
        /// </summary>
        public virtual string get_StatusSubject(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusSubject", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_StatusSubject(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_StatusSubject.
        /// </summary>
        public virtual void set_StatusSubject(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusSubject", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusSubject(index, param0);
        }
        
        /// <summary>
        /// A time string per status row.
        /// </summary>
        public virtual string get_StatusTime(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_StatusTime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_StatusTime(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_StatusTime.
        /// </summary>
        public virtual void set_StatusTime(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_StatusTime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_StatusTime(index, param0);
        }
        
        /// <summary>
        /// Read-only in this wrapper: there is no set_LogFrom.
        /// </summary>
        public virtual string get_LogFrom(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogFrom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogFrom(index);
            return _ret_val;
        }
        
        /// <summary>
        /// A bool per device slot.
        /// </summary>
        public virtual bool get_DeviceRecv(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceRecv", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _ret_val = this.ocx.get_DeviceRecv(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the bool for one device slot.
        /// </summary>
        public virtual void set_DeviceRecv(short index, bool param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceRecv", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceRecv(index, param0);
        }
        
        /// <summary>
        /// A bool per device slot, separate from get_DeviceIsSending.
        /// </summary>
        public virtual bool get_DeviceSend(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceSend", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _ret_val = this.ocx.get_DeviceSend(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_DeviceSend.
        /// </summary>
        public virtual void set_DeviceSend(short index, bool param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceSend", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceSend(index, param0);
        }
        
        /// <summary>
        /// One of the DeviceClass bool flags, with a short index.
        /// </summary>
        public virtual bool get_DeviceClass1(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceClass1", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _ret_val = this.ocx.get_DeviceClass1(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes one flag and leaves the other DeviceClass flags of the slot alone.
        /// </summary>
        public virtual void set_DeviceClass1(short index, bool param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceClass1", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceClass1(index, param0);
        }
        
        /// <summary>
        /// A bool flag per device slot.
        /// </summary>
        public virtual bool get_DeviceClass2(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceClass2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _ret_val = this.ocx.get_DeviceClass2(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_DeviceClass2.
        /// </summary>
        public virtual void set_DeviceClass2(short index, bool param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceClass2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceClass2(index, param0);
        }
        
        /// <summary>
        /// A bool flag per device slot.
        /// </summary>
        public virtual bool get_DeviceClass20(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceClass20", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _ret_val = this.ocx.get_DeviceClass20(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_DeviceClass20.
        /// </summary>
        public virtual void set_DeviceClass20(short index, bool param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceClass20", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceClass20(index, param0);
        }
        
        /// <summary>
        /// A read-only short per log entry, with an int index.
        /// </summary>
        public virtual short get_LogPort(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogPort", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_LogPort(index);
            return _ret_val;
        }
        
        /// <summary>
        /// A read-only short, distinct from get_LogRetries, which returns an int and has a setter.
        /// </summary>
        public virtual short get_LogRetryCount(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogRetryCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_LogRetryCount(index);
            return _ret_val;
        }
        
        /// <summary>
        /// A read-only date string, with no DateTime conversion.
        /// </summary>
        public virtual string get_LogSentDate(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogSentDate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogSentDate(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Takes no arguments, so any input it uses comes from state the control already holds.
        /// </summary>
        public virtual void AutoDetect() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AutoDetect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AutoDetect();
        }
        
        /// <summary>
        /// After it returns, ocx is still set, so later calls are still forwarded to the control
        /// rather than rejected by the null guard.
        /// </summary>
        public virtual void ShutdownServer() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShutdownServer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShutdownServer();
        }
        
        /// <summary>
        /// Takes no arguments, so anything it sends must already be set on the control, such as
        /// through the properties above.
        /// </summary>
        public virtual void SendFax() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SendFax", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendFax();
        }
        
        /// <summary>
        /// The id is forwarded as is; the wrapper does not check it against get_LogID, get_StatusID
        /// or FaxLogID.
        /// </summary>
        public virtual void CancelFax(int dwID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CancelFax", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CancelFax(dwID);
        }
        
        /// <summary>
        /// The three arguments are forwarded in order. options is a plain int, so its meaning and
        /// any flag combinations are defined by the control.
        /// </summary>
        public virtual void ImportFiles(string faxFile, string inputFiles, int options) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ImportFiles", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ImportFiles(faxFile, inputFiles, options);
        }
        
        /// <summary>
        /// Takes an int index like the log accessors. The wrapper keeps no copy of the log, so
        /// nothing here needs refreshing afterwards.
        /// </summary>
        public virtual void DeleteLogEntry(int nLogIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DeleteLogEntry", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteLogEntry(nLogIndex);
        }
        
        /// <summary>
        /// Forwards a single short. The wrapper holds no device list, so DeviceCount and the device
        /// accessors show the change only as far as the control reports it.
        /// </summary>
        public virtual void AddDevice(short nPort) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddDevice(nPort);
        }
        
        /// <summary>
        /// Forwards a single short like AddDevice; no device state in the wrapper is changed.
        /// </summary>
        public virtual void RemoveDevice(short nPort) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RemoveDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveDevice(nPort);
        }
        
        /// <summary>
        /// Returns the control's result as a plain object with no conversion, so callers must cast
        /// or inspect it; a null result is passed through.
        /// </summary>
        public virtual object FindFax(int faxID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("FindFax", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object _ret_val = this.ocx.FindFax(faxID);
            return _ret_val;
        }
        
        /// <summary>
        /// Column accessors take a short index. This one returns a short width.
        /// </summary>
        public virtual short get_ColWidth(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_ColWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_ColWidth(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes one column width. ColWidthChanged is raised only if the control sends it, since
        /// this wrapper fires nothing itself.
        /// </summary>
        public virtual void set_ColWidth(short index, short param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_ColWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ColWidth(index, param0);
        }
        
        /// <summary>
        /// A column heading string per short index.
        /// </summary>
        public virtual string get_ColName(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_ColName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_ColName(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_ColName.
        /// </summary>
        public virtual void set_ColName(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_ColName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ColName(index, param0);
        }
        
        /// <summary>
        /// A string per device slot, with no check against DeviceCount.
        /// </summary>
        public virtual string get_Devices(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_Devices", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_Devices(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes one device entry string.
        /// </summary>
        public virtual void set_Devices(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_Devices", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_Devices(index, param0);
        }
        
        /// <summary>
        /// A short flag value per device; any bit meanings are the control's.
        /// </summary>
        public virtual short get_DeviceFlags(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceFlags", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short _ret_val = this.ocx.get_DeviceFlags(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the whole short flag value for one slot, replacing it rather than combining bits.
        /// </summary>
        public virtual void set_DeviceFlags(short index, short param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceFlags", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceFlags(index, param0);
        }
        
        /// <summary>
        /// A string per device slot, forwarded unchanged.
        /// </summary>
        public virtual string get_DeviceInit(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceInit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_DeviceInit(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_DeviceInit.
        /// </summary>
        public virtual void set_DeviceInit(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceInit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceInit(index, param0);
        }
        
        /// <summary>
        /// A string per device slot.
        /// </summary>
        public virtual string get_DeviceReset(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_DeviceReset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_DeviceReset(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_DeviceReset.
        /// </summary>
        public virtual void set_DeviceReset(short index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_DeviceReset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_DeviceReset(index, param0);
        }
        
        /// <summary>
        /// A per-entry string with an int index.
        /// </summary>
        public virtual string get_LogComments(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogComments", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogComments(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the comments string of one entry.
        /// </summary>
        public virtual void set_LogComments(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogComments", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogComments(index, param0);
        }
        
        /// <summary>
        /// A per-entry string, separate from get_LogToCompany.
        /// </summary>
        public virtual string get_LogCompany(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogCompany", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogCompany(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_LogCompany.
        /// </summary>
        public virtual void set_LogCompany(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogCompany", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogCompany(index, param0);
        }
        
        /// <summary>
        /// A per-entry string.
        /// </summary>
        public virtual string get_LogCoverPage(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogCoverPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogCoverPage(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_LogCoverPage.
        /// </summary>
        public virtual void set_LogCoverPage(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogCoverPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogCoverPage(index, param0);
        }
        
        /// <summary>
        /// A per-entry date string. It differs from get_LogSentDate, which has no setter.
        /// </summary>
        public virtual string get_LogDate(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogDate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogDate(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the date text for one entry.
        /// </summary>
        public virtual void set_LogDate(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogDate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogDate(index, param0);
        }
        
        /// <summary>
        /// A per-entry string.
        /// </summary>
        public virtual string get_LogToName(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogToName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogToName(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_LogToName.
        /// </summary>
        public virtual void set_LogToName(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogToName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogToName(index, param0);
        }
        
        /// <summary>
        /// A duration held as a string, so no TimeSpan conversion happens here.
        /// </summary>
        public virtual string get_LogDuration(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogDuration", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogDuration(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the duration text for one entry.
        /// </summary>
        public virtual void set_LogDuration(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogDuration", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogDuration(index, param0);
        }
        
        /// <summary>
        /// A per-entry file string, not split by the wrapper.
        /// </summary>
        public virtual string get_LogFiles(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogFiles", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogFiles(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_LogFiles.
        /// </summary>
        public virtual void set_LogFiles(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogFiles", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogFiles(index, param0);
        }
        
        /// <summary>
        /// Returned as a string, not a number, so callers compare it as text.
        /// </summary>
        public virtual string get_LogHangupCode(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogHangupCode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogHangupCode(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes the hangup code text for one entry.
        /// </summary>
        public virtual void set_LogHangupCode(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogHangupCode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogHangupCode(index, param0);
        }
        
        /// <summary>
        /// Returns an int id, the same type as FaxLogID and the CancelFax argument.
        /// </summary>
        public virtual int get_LogID(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _ret_val = this.ocx.get_LogID(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes an int id into one log entry.
        /// </summary>
        public virtual void set_LogID(int index, int param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogID(index, param0);
        }
        
        /// <summary>
        /// A per-entry string.
        /// </summary>
        public virtual string get_LogNumber(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogNumber(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_LogNumber.
        /// </summary>
        public virtual void set_LogNumber(int index, string param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogNumber(index, param0);
        }
        
        /// <summary>
        /// Returns an int, wider than the short returned by get_StatusPages.
        /// </summary>
        public virtual int get_LogPages(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogPages", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _ret_val = this.ocx.get_LogPages(index);
            return _ret_val;
        }
        
        /// <summary>
        /// Writes an int page count for one entry.
        /// </summary>
        public virtual void set_LogPages(int index, int param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogPages", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogPages(index, param0);
        }
        
        /// <summary>
        /// An int per log entry.
        /// </summary>
        public virtual int get_LogPagesSent(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogPagesSent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _ret_val = this.ocx.get_LogPagesSent(index);
            return _ret_val;
        }
        
        /// <summary>
        /// The setter paired with get_LogPagesSent.
        /// </summary>
        public virtual void set_LogPagesSent(int index, int param0) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_LogPagesSent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LogPagesSent(index, param0);
        }
        
        /// <summary>
        /// The getter for the value set_LogRemoteID writes, with the same int entry index.
        /// </summary>
        public virtual string get_LogRemoteID(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_LogRemoteID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _ret_val = this.ocx.get_LogRemoteID(index);
            return _ret_val;
        }
        
        /// <summary>
        /// AxHost calls this override to connect events. The ConnectionPointCookie advises the sink
        /// on the control's connection point for the _DFaxManEvents interface. Any failure,
        /// including a null ocx, is swallowed, and the wrapper then raises no control events.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The sink is created before the cookie so that the connection has an object to
                // call.
                this.eventMulticaster = new AxFaxManEventMulticaster(this);
                // Passing typeof(_DFaxManEvents) selects the source interface. If the control has
                // no such connection point, the constructor throws and the catch below discards
                // the exception, leaving cookie unset.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_DFaxManEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this override to stop events. Disconnect ends the connection made in
        /// CreateSink. Any exception is swallowed, including the one raised when cookie was never
        /// set, so teardown continues.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the created COM object, and the cast asks it for _DFaxMan. A failed cast
        /// is swallowed and leaves ocx null, so the failure surfaces later as
        /// InvalidActiveXStateException from the first member call rather than here.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((FaxManCtrl._DFaxMan)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        // Where no COM runtime creates the control (Mono), a caller hands it in here: it is attached as
        // AttachInterfaces would, and its events are joined through its connection point as CreateSink would.
        public void AttachControl(FaxManCtrl._DFaxMan control) {
            // Replaces any control stored earlier, with no null check. A null argument passes the
            // cast on the interface below but fails with NullReferenceException when
            // FindConnectionPoint is called.
            this.ocx = control;
            // A new sink bound to this wrapper. Any earlier sink object is dropped from the field,
            // but it is not unadvised here.
            this.eventMulticaster = new AxFaxManEventMulticaster(this);
            // The GUID of the source interface type tells the container which connection point to
            // return.
            System.Guid iid = typeof(_DFaxManEvents).GUID;
            // The next line throws InvalidCastException if the control is not a connection-point
            // container, and FindConnectionPoint throws if the control lacks that connection
            // point. Unlike in CreateSink, nothing here is caught, so these failures reach the
            // caller.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint point;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(control)).FindConnectionPoint(ref iid, out point);
            int sinkCookie;
            // Advise subscribes the sink, after which the control can call it; this connection is
            // made outside the cookie field that DetachSink disconnects.
            point.Advise(this.eventMulticaster, out sinkCookie);
        }
        
        /// <summary>
        /// Internal, so code in this assembly, such as the sink built with this wrapper, can fire
        /// the public event. The null test skips the call when no handler is subscribed, because
        /// invoking a null delegate would throw. Sender and arguments are passed through unchanged.
        /// </summary>
        internal void RaiseOnColWidthChanged(object sender, _DFaxManEvents_ColWidthChangedEvent e) {
            if ((this.ColWidthChanged != null)) {
                this.ColWidthChanged(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern as above: nothing happens when FaxReceived has no subscribers.
        /// </summary>
        internal void RaiseOnFaxReceived(object sender, _DFaxManEvents_FaxReceivedEvent e) {
            if ((this.FaxReceived != null)) {
                this.FaxReceived(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards the control's status argument object to every FaxStatus handler in subscription
        /// order.
        /// </summary>
        internal void RaiseOnFaxStatus(object sender, _DFaxManEvents_FaxStatusEvent e) {
            if ((this.FaxStatus != null)) {
                this.FaxStatus(sender, e);
            }
        }
        
        /// <summary>
        /// Re-raises ClickRow with the sender and arguments exactly as received.
        /// </summary>
        internal void RaiseOnClickRow(object sender, _DFaxManEvents_ClickRowEvent e) {
            if ((this.ClickRow != null)) {
                this.ClickRow(sender, e);
            }
        }
        
        /// <summary>
        /// Fires FaxLogAdd only when at least one handler is attached.
        /// </summary>
        internal void RaiseOnFaxLogAdd(object sender, _DFaxManEvents_FaxLogAddEvent e) {
            if ((this.FaxLogAdd != null)) {
                this.FaxLogAdd(sender, e);
            }
        }
        
        /// <summary>
        /// Takes a plain EventArgs because ConfigurationDone carries no data.
        /// </summary>
        internal void RaiseOnConfigurationDone(object sender, EventArgs e) {
            if ((this.ConfigurationDone != null)) {
                this.ConfigurationDone(sender, e);
            }
        }
        
        /// <summary>
        /// Fires FaxLogRemove only when at least one handler is attached.
        /// </summary>
        internal void RaiseOnFaxLogRemove(object sender, _DFaxManEvents_FaxLogRemoveEvent e) {
            if ((this.FaxLogRemove != null)) {
                this.FaxLogRemove(sender, e);
            }
        }
        
        /// <summary>
        /// Fires MouseDownEvent only; Control.OnMouseDown is not called, so handlers on the
        /// inherited MouseDown never see these notifications.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, _DFaxManEvents_MouseDownEvent e) {
            if ((this.MouseDownEvent != null)) {
                this.MouseDownEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Routes to MouseMoveEvent, not to Control's MouseMove.
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, _DFaxManEvents_MouseMoveEvent e) {
            if ((this.MouseMoveEvent != null)) {
                this.MouseMoveEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Routes to MouseUpEvent, not to Control's MouseUp.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, _DFaxManEvents_MouseUpEvent e) {
            if ((this.MouseUpEvent != null)) {
                this.MouseUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires ClickEvent only, leaving Control.Click unraised.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, System.EventArgs e) {
            if ((this.ClickEvent != null)) {
                this.ClickEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires DblClick, which is separate from Control's DoubleClick event.
        /// </summary>
        internal void RaiseOnDblClick(object sender, System.EventArgs e) {
            if ((this.DblClick != null)) {
                this.DblClick(sender, e);
            }
        }
    }
}
