/*
 * Gives .NET code a late-bound view of a COM control's dispatch-only interface. Every call goes
 * through IDispatch by its DispId, not by its place in the list, so the order of members here has
 * no effect, but every DispId must match the control. Members fall into three kinds: command
 * methods (DispIds 40 to 48, plus the about box), get_/set_ pairs that take an index, and plain
 * single-value properties. Callers reach the interface by casting a COM object of the control,
 * which queries it for the IID in the Guid attribute.
 */
namespace FaxManCtrl {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// IID for dispinterface _DFaxMan
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    [GuidAttribute("54679BB1-49A7-11D2-B96B-00A0243D54A2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DFaxMan {
        
        /// <summary>
        /// AutoDetect, ShutdownServer and SendFax take no arguments, so any input they use must
        /// already be held by the control when they are called, for example through the properties
        /// declared further down.
        /// </summary>
        [DispId(40)]
        void AutoDetect();
        
        [DispId(41)]
        void ShutdownServer();
        
        [DispId(42)]
        void SendFax();
        
        /// <summary>
        /// The identifier is passed by value and marked In only, so nothing comes back through it;
        /// the method returns no status either.
        /// </summary>
        [DispId(43)]
        void CancelFax([In()] int dwID);
        
        /// <summary>
        /// Both strings are marshaled as BSTRs. Options passes through as a plain 32-bit integer,
        /// and its meaning is decided entirely on the control's side.
        /// </summary>
        [DispId(44)]
        void ImportFiles([In()] [MarshalAs(UnmanagedType.BStr)] string FaxFile, [In()] [MarshalAs(UnmanagedType.BStr)] string InputFiles, [In()] int Options);
        
        [DispId(45)]
        void DeleteLogEntry([In()] int nLogIndex);
        
        [DispId(46)]
        void AddDevice([In()] short nPort);
        
        [DispId(47)]
        void RemoveDevice([In()] short nPort);
        
        /// <summary>
        /// The result is marshaled as an IDispatch pointer and surfaces as object. No typed
        /// interface is declared for it, so callers must use late binding, such as dynamic or
        /// reflection's InvokeMember, to reach its members.
        /// </summary>
        [DispId(48)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object FindFax([In()] int FaxID);
        
        /// <summary>
        /// get_ColName and set_ColName share DispId 50 because they are the read and write sides of
        /// one indexed property. C# cannot declare named indexed properties, so each side is
        /// written as a method. The index comes first and the setter's new value is the trailing
        /// p1, so set_ColName(2, "x") and get_ColName(2) address the same slot.
        /// </summary>
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ColName([In()] short index);
        
        [DispId(50)]
        void set_ColName([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(51)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Devices([In()] short index);
        
        [DispId(51)]
        void set_Devices([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// The index parameter's CLR type decides the variant type the control receives: a short
        /// travels as VT_I2 and an int as VT_I4. Widening a short index here to int would change
        /// what the control sees, even though the C# call sites would still compile.
        /// </summary>
        [DispId(52)]
        short get_DeviceFlags([In()] short index);
        
        [DispId(52)]
        void set_DeviceFlags([In()] short index, [In()] short p1);
        
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DeviceInit([In()] short index);
        
        [DispId(53)]
        void set_DeviceInit([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DeviceReset([In()] short index);
        
        [DispId(54)]
        void set_DeviceReset([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// Log accessors take an int index, while device, status and column accessors take a short.
        /// A log row can therefore be addressed up to 2,147,483,647, while the short-indexed
        /// members stop at 32,767.
        /// </summary>
        [DispId(55)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogComments([In()] int index);
        
        [DispId(55)]
        void set_LogComments([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(56)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogCompany([In()] int index);
        
        [DispId(56)]
        void set_LogCompany([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogCoverPage([In()] int index);
        
        [DispId(57)]
        void set_LogCoverPage([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(58)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogDate([In()] int index);
        
        [DispId(58)]
        void set_LogDate([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(59)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogToName([In()] int index);
        
        [DispId(59)]
        void set_LogToName([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(60)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogDuration([In()] int index);
        
        [DispId(60)]
        void set_LogDuration([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(61)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogFiles([In()] int index);
        
        [DispId(61)]
        void set_LogFiles([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(62)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogHangupCode([In()] int index);
        
        [DispId(62)]
        void set_LogHangupCode([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// LogID, LogPages, LogPagesSent and LogRetries carry 32-bit integers, while most other log
        /// values are BSTR strings. Dates and times such as LogDate and LogTime arrive as text, so
        /// any parsing is left to the caller.
        /// </summary>
        [DispId(63)]
        int get_LogID([In()] int index);
        
        [DispId(63)]
        void set_LogID([In()] int index, [In()] int p1);
        
        [DispId(64)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogNumber([In()] int index);
        
        [DispId(64)]
        void set_LogNumber([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(65)]
        int get_LogPages([In()] int index);
        
        [DispId(65)]
        void set_LogPages([In()] int index, [In()] int p1);
        
        [DispId(66)]
        int get_LogPagesSent([In()] int index);
        
        [DispId(66)]
        void set_LogPagesSent([In()] int index, [In()] int p1);
        
        [DispId(67)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogRemoteID([In()] int index);
        
        [DispId(67)]
        void set_LogRemoteID([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(68)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogResolution([In()] int index);
        
        [DispId(68)]
        void set_LogResolution([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(69)]
        int get_LogRetries([In()] int index);
        
        [DispId(69)]
        void set_LogRetries([In()] int index, [In()] int p1);
        
        [DispId(70)]
        short get_LogSpeed([In()] int index);
        
        [DispId(70)]
        void set_LogSpeed([In()] int index, [In()] int p1);
        
        [DispId(71)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogStatus([In()] int index);
        
        [DispId(71)]
        void set_LogStatus([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(72)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogSubject([In()] int index);
        
        [DispId(72)]
        void set_LogSubject([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(73)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogTime([In()] int index);
        
        [DispId(73)]
        void set_LogTime([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(74)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogToCompany([In()] int index);
        
        [DispId(74)]
        void set_LogToCompany([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(75)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogUserData([In()] int index);
        
        [DispId(75)]
        void set_LogUserData([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// Status accessors share one short index. StatusConnectSpeed carries an int, while pages,
        /// pages sent and percentage below are shorts, so a caller reading them into int must widen
        /// explicitly when writing back.
        /// </summary>
        [DispId(76)]
        int get_StatusConnectSpeed([In()] short index);
        
        [DispId(76)]
        void set_StatusConnectSpeed([In()] short index, [In()] int p1);
        
        [DispId(77)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StatusDate([In()] short index);
        
        [DispId(77)]
        void set_StatusDate([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(78)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StatusDestination([In()] short index);
        
        [DispId(78)]
        void set_StatusDestination([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(79)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StatusFiles([In()] short index);
        
        [DispId(79)]
        void set_StatusFiles([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(80)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StatusFrom([In()] short index);
        
        [DispId(80)]
        void set_StatusFrom([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(81)]
        int get_StatusID([In()] short index);
        
        [DispId(81)]
        void set_StatusID([In()] short index, [In()] int p1);
        
        [DispId(82)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StatusNumber([In()] short index);
        
        [DispId(82)]
        void set_StatusNumber([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(83)]
        short get_StatusPages([In()] short index);
        
        [DispId(83)]
        void set_StatusPages([In()] short index, [In()] short p1);
        
        [DispId(84)]
        short get_StatusPagesSent([In()] short index);
        
        [DispId(84)]
        void set_StatusPagesSent([In()] short index, [In()] short p1);
        
        [DispId(85)]
        short get_StatusPercentage([In()] short index);
        
        [DispId(85)]
        void set_StatusPercentage([In()] short index, [In()] short p1);
        
        [DispId(86)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StatusRecipient([In()] short index);
        
        [DispId(86)]
        void set_StatusRecipient([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(87)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StatusRemoteID([In()] short index);
        
        [DispId(87)]
        void set_StatusRemoteID([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(88)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StatusResolution([In()] short index);
        
        [DispId(88)]
        void set_StatusResolution([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(89)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Status([In()] short index);
        
        [DispId(89)]
        void set_Status([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(90)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StatusSubject([In()] short index);
        
        [DispId(90)]
        void set_StatusSubject([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(91)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StatusTime([In()] short index);
        
        [DispId(91)]
        void set_StatusTime([In()] short index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// LogFrom has a getter but no setter at DispId 92, so this interface can only read it.
        /// </summary>
        [DispId(92)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogFrom([In()] int index);
        
        /// <summary>
        /// Booleans on a dispatch interface are marshaled as VARIANT_BOOL, where true is all bits
        /// set, not 1. The CLR converts in both directions, so callers simply use bool.
        /// </summary>
        [DispId(93)]
        bool get_DeviceRecv([In()] short index);
        
        [DispId(93)]
        void set_DeviceRecv([In()] short index, [In()] bool p1);
        
        [DispId(94)]
        bool get_DeviceSend([In()] short index);
        
        [DispId(94)]
        void set_DeviceSend([In()] short index, [In()] bool p1);
        
        [DispId(95)]
        bool get_DeviceClass1([In()] short index);
        
        [DispId(95)]
        void set_DeviceClass1([In()] short index, [In()] bool p1);
        
        [DispId(96)]
        bool get_DeviceClass2([In()] short index);
        
        [DispId(96)]
        void set_DeviceClass2([In()] short index, [In()] bool p1);
        
        [DispId(97)]
        bool get_DeviceClass20([In()] short index);
        
        [DispId(97)]
        void set_DeviceClass20([In()] short index, [In()] bool p1);
        
        /// <summary>
        /// DispIds 98 to 104 declare only getters, so the port, retry count, sent date and time,
        /// status index, priority and queue of a log row are read-only through this interface.
        /// </summary>
        [DispId(98)]
        short get_LogPort([In()] int index);
        
        [DispId(99)]
        short get_LogRetryCount([In()] int index);
        
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogSentDate([In()] int index);
        
        [DispId(101)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LogSentTime([In()] int index);
        
        [DispId(102)]
        short get_LogStatusIDX([In()] int index);
        
        [DispId(103)]
        short get_LogPriority([In()] int index);
        
        [DispId(104)]
        short get_LogQueue([In()] int index);
        
        /// <summary>
        /// DeviceQueue is read/write per device and uses the same short index as the other device
        /// members.
        /// </summary>
        [DispId(105)]
        short get_DeviceQueue([In()] short index);
        
        [DispId(105)]
        void set_DeviceQueue([In()] short index, [In()] short p1);
        
        /// <summary>
        /// DeviceIsSending, DeviceIsReceiving and DevicePort have no setters and can only be read.
        /// </summary>
        [DispId(106)]
        bool get_DeviceIsSending([In()] short index);
        
        [DispId(107)]
        bool get_DeviceIsReceiving([In()] short index);
        
        [DispId(108)]
        short get_DevicePort([In()] short index);
        
        /// <summary>
        /// DeviceMaxSpeed is the one device value carried as a 32-bit int; the other numeric device
        /// values are shorts.
        /// </summary>
        [DispId(109)]
        int get_DeviceMaxSpeed([In()] short index);
        
        [DispId(109)]
        void set_DeviceMaxSpeed([In()] short index, [In()] int p1);
        
        [DispId(110)]
        bool get_DeviceClass21([In()] short index);
        
        [DispId(110)]
        void set_DeviceClass21([In()] short index, [In()] bool p1);
        
        [DispId(111)]
        bool get_DeviceClass10([In()] short index);
        
        [DispId(111)]
        void set_DeviceClass10([In()] short index, [In()] bool p1);
        
        /// <summary>
        /// DispId -552 is the standard OLE DISPID_ABOUTBOX, so this member maps to the control's
        /// stock about-box entry, not a custom one.
        /// </summary>
        [DispId(-552)]
        void AboutBox();
        
        /// <summary>
        /// The control's own properties, DispIds 1 to 39, that the fax and log members above read:
        /// the fax to send, the log view, the server option and the grid font.
        /// </summary>
        [DispId(1)]
        string FaxComments { get; set; }
        
        /// <summary>
        /// The plain properties carry no MarshalAs attribute. On a dispatch interface, strings
        /// still marshal as BSTR by default, which matches the explicit attributes on the methods
        /// above.
        /// </summary>
        [DispId(2)]
        string FaxDate { get; set; }
        
        [DispId(3)]
        string FaxFiles { get; set; }
        
        [DispId(4)]
        int FaxLogID { get; set; }
        
        [DispId(5)]
        string FaxNumber { get; set; }
        
        [DispId(6)]
        string FaxName { get; set; }
        
        /// <summary>
        /// FaxResolution and Log use enum types, and the control receives the numeric value of the
        /// chosen member. A value cast from an integer outside the enum's defined members is still
        /// passed through unchanged.
        /// </summary>
        [DispId(7)]
        enumRes FaxResolution { get; set; }
        
        /// <summary>
        /// Retry count and interval are shorts and travel as VT_I2, so values above 32,767 cannot
        /// be expressed here.
        /// </summary>
        [DispId(8)]
        short FaxRetries { get; set; }
        
        [DispId(9)]
        short FaxRetryInterval { get; set; }
        
        [DispId(10)]
        string FaxSubject { get; set; }
        
        [DispId(11)]
        string FaxTime { get; set; }
        
        [DispId(12)]
        string FaxCompany { get; set; }
        
        [DispId(13)]
        string FaxUserData { get; set; }
        
        [DispId(14)]
        string InputFiles { get; set; }
        
        /// <summary>
        /// LogIndex is an int, the same width as the index taken by the per-entry log accessors.
        /// </summary>
        [DispId(15)]
        int LogIndex { get; set; }
        
        [DispId(16)]
        string ServerOption { get; set; }
        
        [DispId(17)]
        short FaxPriority { get; set; }
        
        [DispId(18)]
        short FaxQueue { get; set; }
        
        [DispId(19)]
        short FaxPort { get; set; }
        
        [DispId(20)]
        string FaxBanner { get; set; }
        
        [DispId(21)]
        string FaxCoverPage { get; set; }
        
        [DispId(22)]
        string FaxID { get; set; }
        
        [DispId(23)]
        string UserCompany { get; set; }
        
        [DispId(24)]
        string UserFaxNumber { get; set; }
        
        [DispId(25)]
        string UserName { get; set; }
        
        [DispId(26)]
        string UserVoiceNumber { get; set; }
        
        [DispId(27)]
        int LogSelectedRow { get; set; }
        
        [DispId(28)]
        string LogQuery { get; set; }
        
        [DispId(29)]
        short Action { get; set; }
        
        /// <summary>
        /// DeviceCount is a short, the same type as the index taken by the device accessors, so it
        /// can serve as a loop bound for them without conversion.
        /// </summary>
        [DispId(30)]
        short DeviceCount { get; set; }
        
        [DispId(31)]
        enumLog Log { get; set; }
        
        /// <summary>
        /// LogEntries is an int, matching the int index of the log accessors.
        /// </summary>
        [DispId(32)]
        int LogEntries { get; set; }
        
        /// <summary>
        /// FontName through FontSize expose single font attributes, while the Font property at
        /// DispId -512 exposes a whole font object, so the same font can be reached both ways.
        /// </summary>
        [DispId(33)]
        string FontName { get; set; }
        
        [DispId(34)]
        bool FontBold { get; set; }
        
        [DispId(35)]
        bool FontItalic { get; set; }
        
        [DispId(36)]
        bool FontStrikethru { get; set; }
        
        [DispId(37)]
        bool FontUnderline { get; set; }
        
        /// <summary>
        /// FontSize is a float and travels as VT_R4, a single-precision value, so fractional sizes
        /// are representable.
        /// </summary>
        [DispId(38)]
        float FontSize { get; set; }
        
        [DispId(39)]
        string ServerOptionSetting { get; set; }
        
        /// <summary>
        /// DispId -512 is the standard OLE DISPID_FONT. The property type comes from the stdole
        /// interop assembly, which the project must reference for this interface to compile.
        /// </summary>
        [DispId(-512)]
        stdole.StdFont Font { get; set; }
        
        /// <summary>
        /// ColWidth at DispId 49 is declared after the plain properties, but lookup is by DispId,
        /// so its position has no effect. It pairs with ColName through the same short column
        /// index.
        /// </summary>
        [DispId(49)]
        short get_ColWidth([In()] short index);
        
        [DispId(49)]
        void set_ColWidth([In()] short index, [In()] short p1);
    }
}
