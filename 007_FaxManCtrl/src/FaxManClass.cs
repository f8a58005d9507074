/*
 * Declares a wrapper class for a COM control in which every member is extern: no managed body
 * runs, and each call is handed by the .NET COM interop layer to the COM object behind the
 * instance. Creating an instance with new makes the runtime create that COM object from the class
 * ID in the Guid attribute, so the component must be registered where the code runs. The members
 * fall into four groups: commands that take no arguments or a single ID, get_ and set_ method
 * pairs that read and write a value per numbered slot, scalar properties, and the standard
 * about-box and font members. The class declares no fields, so every value set through a property
 * or setter is held inside the COM object, and later commands can only use data that was already
 * set on that same instance.
 */
namespace FaxManCtrl
{
    /// <summary>
    /// ComImport marks the class as backed by a COM object, which the runtime creates from the Guid
    /// class ID; an unregistered class surfaces as a COMException. ClassInterface None stops the
    /// runtime generating a class interface, so COM sees only the three listed interfaces.
    /// ComSourceInterfaces gives the outgoing event interface as a list ended by a double null.
    /// TypeLibType 0x26 combines FControl, FLicensed and FCanCreate, so creating the object may
    /// need a license from the component.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("FaxManCtrl._DFaxManEvents\0\0")]
    [global::System.Runtime.InteropServices.TypeLibType((short)0x26)]
    [global::System.Runtime.InteropServices.Guid("54679BB3-49A7-11D2-B96B-00A0243D54A2")]
    public class FaxManClass : _DFaxMan, FaxMan, _DFaxManEvents_Event
    {
        /// <summary>
        /// MethodImpl with InternalCall, together with ComImport on the class, tells the runtime
        /// that this method has no IL body and that calls go to the matching member of the COM
        /// object. AutoDetect takes no arguments and returns nothing, so anything it finds stays
        /// inside the COM object and can only be read back later through other members. Late-bound
        /// callers reach it through dispatch ID 40.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(40)]
        public extern virtual void AutoDetect();

        /// <summary>
        /// Like AutoDetect, this is a void command with no arguments. It gives no return value, so
        /// the caller learns its outcome only by reading state back afterwards. Because the wrapper
        /// holds no state of its own, whether other members still work after this call depends
        /// entirely on the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(41)]
        public extern virtual void ShutdownServer();

        /// <summary>
        /// This command takes no arguments, so anything it acts on can only come from state already
        /// held by the COM object, such as values written beforehand through the scalar properties
        /// lower in the class. Set those values first, on this same instance, because that state
        /// lives in the COM object behind this wrapper and not in managed fields.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(42)]
        public extern virtual void SendFax();

        /// <summary>
        /// The 32-bit dwID is passed by value and marked [In], so it is copied to the COM side and
        /// nothing comes back. An ID the object does not recognise is handled only on the COM side.
        /// The FaxID property at DispId 22 is a string, unlike this int, so a value from that
        /// property cannot be passed here without a conversion.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(43)]
        public extern virtual void CancelFax([global::System.Runtime.InteropServices.In] int dwID);

        /// <summary>
        /// Both strings are marshalled as BSTRs. The marshaller allocates a BSTR copy of each
        /// string for the call and frees it afterwards, so the COM side must not keep those
        /// pointers, and a null string arrives as a null BSTR. Options is a plain 32-bit value
        /// whose accepted values are set by the COM object. The InputFiles argument shares its name
        /// with the InputFiles property at DispId 14, but this call sends the argument value it is
        /// given.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(44)]
        public extern virtual void ImportFiles([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string FaxFile, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string InputFiles, [global::System.Runtime.InteropServices.In] int Options);

        /// <summary>
        /// nLogIndex uses the same 32-bit int type as the index of every get_Log and set_Log
        /// accessor below, and as the LogEntries and LogSelectedRow properties. A value read from
        /// any of those can therefore be passed here with no cast, whereas device, status and
        /// column indexes are short.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(45)]
        public extern virtual void DeleteLogEntry([global::System.Runtime.InteropServices.In] int nLogIndex);

        /// <summary>
        /// nPort is a 16-bit short, so a caller holding an int must cast it, and values above 32767
        /// do not fit: in an unchecked context, (short)40000 gives -25536. The type matches the
        /// short returned by get_DevicePort and get_LogPort and the FaxPort property, so those
        /// values can be passed straight in.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(46)]
        public extern virtual void AddDevice([global::System.Runtime.InteropServices.In] short nPort);

        /// <summary>
        /// This mirrors AddDevice, with the same short port argument, on DispId 47. The device
        /// slots read through the short-indexed Device getters are kept by the COM object, so after
        /// this call re-read DeviceCount instead of relying on a count taken before it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(47)]
        public extern virtual void RemoveDevice([global::System.Runtime.InteropServices.In] short nPort);

        /// <summary>
        /// The return value is marshalled as an IDispatch pointer and reaches managed code as a
        /// plain object wrapped by the runtime. Its members can only be reached by late binding,
        /// for example with dynamic or InvokeMember. A null interface pointer comes back as null,
        /// so check for it before use. The returned wrapper holds a COM reference until it is
        /// collected or released with Marshal.ReleaseComObject.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(48)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public extern virtual object FindFax([global::System.Runtime.InteropServices.In] int FaxID);

        /// <summary>
        /// SpecialName with a get_ prefix, together with a set_ method on the same DispId 50, is
        /// the shape an indexed COM property takes when the language cannot declare it as one. The
        /// shared dispatch ID is what ties the two methods into one property for late-bound
        /// callers. The returned BSTR is copied into a managed string and then freed by the
        /// marshaller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(50)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_ColName([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// The column index is a short, as it is for the ColWidth pair, so column slots range from
        /// -32768 to 32767 on the managed side. p1 is the new value and is passed as a BSTR copy
        /// that is freed after the call. Whether an index outside the COM object's range is
        /// rejected or ignored is decided on the COM side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(50)]
        public extern virtual void set_ColName([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one string per device slot and, like every Device accessor, takes a short index.
        /// DeviceCount, also a short, can bound a loop such as for (short i = 0; i &lt;
        /// DeviceCount; i++), though whether slots start at 0 or 1 is set by the COM object. A null
        /// BSTR comes back as null, not as an empty string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(51)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_Devices([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// This is the setter for DispId 51. Writing a slot here and calling AddDevice or
        /// RemoveDevice with a port are separate operations as far as the wrapper is concerned, and
        /// this class does not decide which one the COM object expects.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(51)]
        public extern virtual void set_Devices([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Returns a signed 16-bit short. If the value is treated as a set of bits, test each bit
        /// with a mask, for example (flags &amp; 0x0004) != 0. A value with the top bit set reads
        /// as negative, so 0x8000 arrives as -32768 and a test such as flags &gt; 0 would miss it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(52)]
        public extern virtual short get_DeviceFlags([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes a short to the DispId 52 slot. To change one bit without disturbing the others,
        /// read the value, combine the bit and write it back, for example set_DeviceFlags(i,
        /// (short)(get_DeviceFlags(i) | 0x0004)). The cast is needed because | applied to shorts
        /// yields an int in C#.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(52)]
        public extern virtual void set_DeviceFlags([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] short p1);

        /// <summary>
        /// Returns a managed copy of one device's DispId 53 string, taken from the BSTR the COM
        /// object returns. A null BSTR becomes a null string, so callers should not assume they get
        /// an empty string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(53)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_DeviceInit([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 53 string for one device, selected by a short index. The text is
        /// copied into a fresh BSTR for the duration of the call, so what the COM object receives
        /// is a snapshot of the argument at call time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(53)]
        public extern virtual void set_DeviceInit([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Pairs with set_DeviceReset on DispId 54, in the same pattern as DeviceInit. When
        /// editing, keep the getter and setter on one DispId, because the shared ID is what links
        /// them as one indexed property for late-bound callers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(54)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_DeviceReset([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Follows the same short index and BSTR value rules as set_DeviceInit. Nothing is
        /// validated in managed code, so an index or string that the COM object rejects is only
        /// reported from the COM side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(54)]
        public extern virtual void set_DeviceReset([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// The Log accessors begin here. Unlike the Device, Status and Col accessors, they take a
        /// 32-bit int index, so entries beyond 32767 can be addressed, and LogEntries, also an int,
        /// gives the count. Each read is a separate call into the COM object, so reading several
        /// fields of one entry costs one call per field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(55)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogComments([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes one log entry's DispId 55 string. Most Log fields from here up to DispId 75 come
        /// in get and set pairs of identical shape, so any change to the index type must be made in
        /// both halves of a pair to keep them matched.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(55)]
        public extern virtual void set_LogComments([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one entry's DispId 56 string. LogToCompany at DispId 74 is a separate member with
        /// its own dispatch ID, so code must choose between the two by DispId rather than by their
        /// similar names.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(56)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogCompany([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 56 string for the entry at the given int index. The value goes to the
        /// COM object as a BSTR copy that the marshaller frees after the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(56)]
        public extern virtual void set_LogCompany([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one entry's DispId 57 string. Like every string getter in this class, it is
        /// marshalled as a BSTR, copied into a managed string and freed on return.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(57)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogCoverPage([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 57 string for one log entry. The wrapper does no checking, so any
        /// value is passed through to the COM object unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(57)]
        public extern virtual void set_LogCoverPage([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// The date comes back as a string, not as a DateTime, so any date arithmetic needs parsing
        /// first. The text format is whatever the COM object produces, so parse with an explicit
        /// format and culture rather than the current culture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(58)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogDate([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// The date is written as text too. The wrapper does no conversion, so a string in a format
        /// the COM object does not accept still reaches it unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(58)]
        public extern virtual void set_LogDate([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one entry's DispId 59 string, selected by a 32-bit int index in the same way as
        /// the other Log getters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(59)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogToName([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 59 string for one entry. The value is sent as a BSTR that exists only
        /// for the length of the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(59)]
        public extern virtual void set_LogToName([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// The duration comes back as text, not as a number or a TimeSpan. Summing durations across
        /// entries therefore means parsing each string in a format the COM object defines.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(60)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogDuration([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 60 text for one entry. No parsing or validation happens in managed
        /// code before the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(60)]
        public extern virtual void set_LogDuration([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one entry's DispId 61 string. The wrapper does not split or interpret its
        /// contents.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(61)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogFiles([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 61 string for one entry. The whole value is passed as a single BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(61)]
        public extern virtual void set_LogFiles([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Returns a string, so compare it as text. The wrapper does no numeric conversion, and a
        /// caller that needs a number must parse it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(62)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogHangupCode([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 62 string for the entry at the given int index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(62)]
        public extern virtual void set_LogHangupCode([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Returns a 32-bit int, the same width as CancelFax's dwID and FindFax's FaxID, so a value
        /// read here can be passed to either with no cast. Whether the COM object treats them as
        /// the same ID is not set by this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(63)]
        public extern virtual int get_LogID([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 63 int for one entry. Both the index and the value are 32-bit and are
        /// passed by value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(63)]
        public extern virtual void set_LogID([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.In] int p1);

        /// <summary>
        /// Reads one entry's DispId 64 string. As a string it keeps any characters the COM object
        /// returns, such as spaces or a leading zero or plus sign, which a number type would drop.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(64)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogNumber([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 64 string for one entry. The wrapper passes the text as given, with no
        /// formatting or checking.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(64)]
        public extern virtual void set_LogNumber([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Returns a 32-bit int page figure for one entry. StatusPages, by contrast, is a short.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(65)]
        public extern virtual int get_LogPages([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 65 int for the entry at the given index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(65)]
        public extern virtual void set_LogPages([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.In] int p1);

        /// <summary>
        /// Like LogPages, this is an int, so a ratio between the two needs floating point. For
        /// example, 3 of 4 pages gives 3 / 4 == 0 in integer arithmetic but 3.0 / 4 == 0.75, and a
        /// page count of zero must be checked before dividing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(66)]
        public extern virtual int get_LogPagesSent([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 66 int for one entry. The wrapper does not compare it against
        /// LogPages.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(66)]
        public extern virtual void set_LogPagesSent([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.In] int p1);

        /// <summary>
        /// Reads one entry's DispId 67 string through the usual BSTR copy.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(67)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogRemoteID([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 67 string for one entry.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(67)]
        public extern virtual void set_LogRemoteID([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// The log keeps resolution as text, while the FaxResolution property uses the enumRes
        /// type, so an assignment from one to the other does not compile without a conversion.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(68)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogResolution([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 68 text for one entry. The value is not checked against enumRes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(68)]
        public extern virtual void set_LogResolution([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Returns an int. The read-only get_LogRetryCount at DispId 99 returns a short; the two
        /// have different dispatch IDs and widths, so they should not be used in place of one
        /// another.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(69)]
        public extern virtual int get_LogRetries([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 69 int for the entry at the given index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(69)]
        public extern virtual void set_LogRetries([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.In] int p1);

        /// <summary>
        /// Returns a short, whose largest value is 32767. StatusConnectSpeed and DeviceMaxSpeed are
        /// ints, so narrowing one of their values to this width wraps in an unchecked cast:
        /// (short)33600 gives -31936.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(70)]
        public extern virtual short get_LogSpeed([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 70 value of one log entry, indexed by int like the other Log members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(70)]
        public extern virtual void set_LogSpeed([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.In] int p1);

        /// <summary>
        /// Returns the DispId 71 text. get_LogStatusIDX at DispId 102 is a separate, read-only
        /// member that returns a short.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(71)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogStatus([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 71 string for one entry.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(71)]
        public extern virtual void set_LogStatus([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one entry's DispId 72 string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(72)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogSubject([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 72 string for one entry. The value is sent as a BSTR copy.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(72)]
        public extern virtual void set_LogSubject([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Time and date come from separate calls, so combining them into one value takes two calls
        /// and parsing both strings. If the entry changes between the two calls, the results can
        /// disagree.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(73)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogTime([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 73 text for one entry. It is independent of set_LogDate.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(73)]
        public extern virtual void set_LogTime([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one entry's DispId 74 string. It is distinct from LogCompany at DispId 56.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(74)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogToCompany([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 74 string for the entry at the given int index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(74)]
        public extern virtual void set_LogToCompany([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one entry's DispId 75 string. The wrapper returns it exactly as the COM object
        /// gives it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(75)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogUserData([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Writes the DispId 75 string with no encoding applied. Any structure inside the text is
        /// up to the callers that write and read it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(75)]
        public extern virtual void set_LogUserData([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// The Status accessors from here up to DispId 91 take a short index, like the Device
        /// accessors, while their values vary in width. This one returns an int, unlike LogSpeed,
        /// which is a short.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(76)]
        public extern virtual int get_StatusConnectSpeed([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 76 int for the status slot at the given short index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(76)]
        public extern virtual void set_StatusConnectSpeed([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] int p1);

        /// <summary>
        /// Returns the DispId 77 text. As with LogDate, it is a string, not a DateTime, so parse it
        /// with an explicit format.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(77)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_StatusDate([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 77 string for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(77)]
        public extern virtual void set_StatusDate([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one status slot's DispId 78 string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(78)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_StatusDestination([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 78 string for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(78)]
        public extern virtual void set_StatusDestination([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one status slot's DispId 79 string, returned as a single value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(79)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_StatusFiles([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 79 string for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(79)]
        public extern virtual void set_StatusFiles([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one status slot's DispId 80 string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(80)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_StatusFrom([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 80 string for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(80)]
        public extern virtual void set_StatusFrom([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Returns an int, the same width as LogID and as CancelFax's dwID, even though the slot
        /// itself is selected by a short index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(81)]
        public extern virtual int get_StatusID([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 81 int for one status slot. The index is short and the value is int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(81)]
        public extern virtual void set_StatusID([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] int p1);

        /// <summary>
        /// Reads one status slot's DispId 82 string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(82)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_StatusNumber([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 82 string for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(82)]
        public extern virtual void set_StatusNumber([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Status page counts are shorts, while LogPages is an int, so copying a log value into a
        /// status slot needs a cast that wraps above 32767.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(83)]
        public extern virtual short get_StatusPages([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 83 short for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(83)]
        public extern virtual void set_StatusPages([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] short p1);

        /// <summary>
        /// Returns a short, the same width as StatusPages, so the two can be compared with no cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(84)]
        public extern virtual short get_StatusPagesSent([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 84 short for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(84)]
        public extern virtual void set_StatusPagesSent([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] short p1);

        /// <summary>
        /// Returns a short. Nothing in the wrapper clamps it, so any value the COM object returns,
        /// including one outside 0 to 100, is passed through as is.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(85)]
        public extern virtual short get_StatusPercentage([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes a short. When computing the value from pages, multiply before dividing: for 3 of
        /// 4 pages, (short)(3 * 100 / 4) gives 75, while 3 / 4 * 100 gives 0 because of integer
        /// division.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(85)]
        public extern virtual void set_StatusPercentage([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] short p1);

        /// <summary>
        /// Reads one status slot's DispId 86 string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(86)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_StatusRecipient([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 86 string for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(86)]
        public extern virtual void set_StatusRecipient([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one status slot's DispId 87 string. It has the same shape as get_LogRemoteID but
        /// uses a short index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(87)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_StatusRemoteID([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 87 string for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(87)]
        public extern virtual void set_StatusRemoteID([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Returns the slot's DispId 88 resolution as text, like LogResolution, not as enumRes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(88)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_StatusResolution([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 88 string for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(88)]
        public extern virtual void set_StatusResolution([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one status slot's DispId 89 string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(89)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_Status([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 89 string for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(89)]
        public extern virtual void set_Status([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Reads one status slot's DispId 90 string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(90)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_StatusSubject([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 90 string for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(90)]
        public extern virtual void set_StatusSubject([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Returns the DispId 91 time as text. It is separate from StatusDate, so each needs its
        /// own call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(91)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_StatusTime([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 91 string for one status slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(91)]
        public extern virtual void set_StatusTime([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.In] string p1);

        /// <summary>
        /// Only a getter is declared for DispId 92, so through this class the value is read-only.
        /// The same holds for the getters at DispIds 98 to 104, 106, 107 and 108.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(92)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogFrom([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// In COM interop a bool defaults to VARIANT_BOOL, a 16-bit value where true is -1 and
        /// false is 0. On return, any nonzero value arrives as true.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(93)]
        public extern virtual bool get_DeviceRecv([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// true is sent as VARIANT_TRUE, which is -1, not 1, and false as 0. The conversion is done
        /// by the marshaller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(93)]
        public extern virtual void set_DeviceRecv([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] bool p1);

        /// <summary>
        /// Returns the DispId 94 bool for one device slot, selected by a short index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(94)]
        public extern virtual bool get_DeviceSend([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 94 bool for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(94)]
        public extern virtual void set_DeviceSend([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] bool p1);

        /// <summary>
        /// Returns the DispId 95 bool for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(95)]
        public extern virtual bool get_DeviceClass1([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 95 bool for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(95)]
        public extern virtual void set_DeviceClass1([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] bool p1);

        /// <summary>
        /// Returns the DispId 96 bool for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(96)]
        public extern virtual bool get_DeviceClass2([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 96 bool for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(96)]
        public extern virtual void set_DeviceClass2([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] bool p1);

        /// <summary>
        /// Returns the DispId 97 bool for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(97)]
        public extern virtual bool get_DeviceClass20([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 97 bool for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(97)]
        public extern virtual void set_DeviceClass20([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] bool p1);

        /// <summary>
        /// Returns a short, the same port type used by AddDevice, RemoveDevice and FaxPort, even
        /// though the log entry itself is selected by an int index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(98)]
        public extern virtual short get_LogPort([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// This is a read-only short, distinct from the int LogRetries at DispId 69.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(99)]
        public extern virtual short get_LogRetryCount([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Returns the DispId 100 date as text. It is separate from LogDate at DispId 58.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(100)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogSentDate([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Returns the DispId 101 time as text. It is separate from LogTime at DispId 73.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(101)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_LogSentTime([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Returns a short. It is a separate member from the string get_LogStatus at DispId 71.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(102)]
        public extern virtual short get_LogStatusIDX([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Returns a short, the same width as the FaxPriority property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(103)]
        public extern virtual short get_LogPriority([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Returns a short, the same width as FaxQueue and DeviceQueue, so values can be compared
        /// with no cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(104)]
        public extern virtual short get_LogQueue([global::System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Reads the DispId 105 short for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(105)]
        public extern virtual short get_DeviceQueue([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 105 short for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(105)]
        public extern virtual void set_DeviceQueue([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] short p1);

        /// <summary>
        /// Each call asks the COM object again, because the wrapper keeps no cached value, so two
        /// reads made close together can return different results.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(106)]
        public extern virtual bool get_DeviceIsSending([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// This read-only bool is fetched fresh from the COM object on every call, like
        /// DeviceIsSending.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(107)]
        public extern virtual bool get_DeviceIsReceiving([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Returns a short port value of the same type that AddDevice and RemoveDevice take.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(108)]
        public extern virtual short get_DevicePort([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Returns an int, wider than the short LogSpeed. Narrowing the value to a short wraps
        /// above 32767.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(109)]
        public extern virtual int get_DeviceMaxSpeed([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 109 int for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(109)]
        public extern virtual void set_DeviceMaxSpeed([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] int p1);

        /// <summary>
        /// Returns the DispId 110 bool for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(110)]
        public extern virtual bool get_DeviceClass21([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 110 bool for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(110)]
        public extern virtual void set_DeviceClass21([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] bool p1);

        /// <summary>
        /// Returns the DispId 111 bool for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(111)]
        public extern virtual bool get_DeviceClass10([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the DispId 111 bool for one device slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(111)]
        public extern virtual void set_DeviceClass10([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] bool p1);

        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX that containers use for a control's about
        /// command. The method takes and returns nothing, so anything it shows is produced by the
        /// COM object, which may hold the calling thread until it returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(-552)]
        public extern virtual void AboutBox();

        /// <summary>
        /// The properties at DispIds 1 to 39, the font and the column widths, in the same extern form.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1)]
        public extern virtual string FaxComments { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The C# property syntax compiles to get_ and set_ accessors that share DispId 2, and each
        /// accessor is forwarded to the COM object. The value is text, so a date written here must
        /// be in a format the COM object reads.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2)]
        public extern virtual string FaxDate { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This string property uses DispId 2's pattern: two extern accessors, each making its own
        /// call to the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(3)]
        public extern virtual string FaxFiles { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// An int property, the same width as LogID and the other 32-bit ID members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(4)]
        public extern virtual int FaxLogID { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This string property is passed as a BSTR in both directions, and a null value travels as
        /// a null BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(5)]
        public extern virtual string FaxNumber { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A string property on DispId 6. Each read and each write is a separate call to the COM
        /// object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(6)]
        public extern virtual string FaxName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Typed with enumRes. An enum in COM interop is marshalled as its underlying integer, so a
        /// value cast from an int that matches no declared member still reaches the COM object
        /// unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(7)]
        public extern virtual enumRes FaxResolution { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A short property, so values above 32767 cannot be stored.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(8)]
        public extern virtual short FaxRetries { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A short property, so its largest value is 32767. The unit is defined by the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(9)]
        public extern virtual short FaxRetryInterval { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A string property on DispId 10, read and written through its own calls to the COM
        /// object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(10)]
        public extern virtual string FaxSubject { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Time kept as text, set separately from FaxDate. Each of the two needs its own
        /// assignment.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(11)]
        public extern virtual string FaxTime { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A string property on DispId 12.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(12)]
        public extern virtual string FaxCompany { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The text passes through the wrapper as given, with no encoding.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(13)]
        public extern virtual string FaxUserData { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This property shares its name with ImportFiles' second argument, but setting it is a
        /// separate call from passing that argument.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(14)]
        public extern virtual string InputFiles { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// An int property, matching the int index used by the Log accessors and by DeleteLogEntry.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(15)]
        public extern virtual int LogIndex { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This string property works with ServerOptionSetting at DispId 39. The wrapper applies
        /// each assignment immediately and on its own, so any required order between the two is up
        /// to the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(16)]
        public extern virtual string ServerOption { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A short property, the same width as get_LogPriority.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(17)]
        public extern virtual short FaxPriority { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A short property, the same width as LogQueue and DeviceQueue.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(18)]
        public extern virtual short FaxQueue { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A short property, matching the nPort argument of AddDevice and RemoveDevice.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(19)]
        public extern virtual short FaxPort { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A string property on DispId 20.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(20)]
        public extern virtual string FaxBanner { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A string property on DispId 21, the same type as get_LogCoverPage.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(21)]
        public extern virtual string FaxCoverPage { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A string property, unlike the int IDs taken by CancelFax and FindFax, so moving a value
        /// between them needs a conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(22)]
        public extern virtual string FaxID { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A string property on DispId 23.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(23)]
        public extern virtual string UserCompany { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A string property on DispId 24.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(24)]
        public extern virtual string UserFaxNumber { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A string property on DispId 25.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(25)]
        public extern virtual string UserName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A string property on DispId 26.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(26)]
        public extern virtual string UserVoiceNumber { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// An int property, the same width as the Log indexes, so its value can be passed to
        /// get_Log accessors with no cast.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(27)]
        public extern virtual int LogSelectedRow { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The query is kept as text, and the wrapper does not parse or check it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(28)]
        public extern virtual string LogQuery { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A short property. Each assignment is a separate call to the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(29)]
        public extern virtual short Action { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A short count, matching the short index of the Device accessors. It has a setter, so the
        /// count is writable through this class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(30)]
        public extern virtual short DeviceCount { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Typed with enumLog, which is marshalled as its underlying integer in the same way as
        /// FaxResolution.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(31)]
        public extern virtual enumLog Log { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// An int count, matching the int Log index. It has a setter, so the count is writable
        /// through this class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(32)]
        public extern virtual int LogEntries { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A string property. FontName and the other Font properties up to DispId 38 are separate
        /// calls from the Font object at DispId -512.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(33)]
        public extern virtual string FontName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A bool property, marshalled as VARIANT_BOOL, so true is -1 on the COM side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(34)]
        public extern virtual bool FontBold { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A bool property on DispId 35, marshalled as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(35)]
        public extern virtual bool FontItalic { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A bool property on DispId 36, marshalled as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(36)]
        public extern virtual bool FontStrikethru { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A bool property on DispId 37, marshalled as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(37)]
        public extern virtual bool FontUnderline { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A 32-bit float, so compare it with a tolerance or with float literals: 10.3f equals
        /// itself but not the double 10.3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(38)]
        public extern virtual float FontSize { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This string property is the partner of ServerOption at DispId 16. Each is set with its
        /// own call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(39)]
        public extern virtual string ServerOptionSetting { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// DispId -512 is the standard DISPID_FONT. The value is an OLE StdFont object passed by
        /// COM reference, and this class does not keep it in step with the separate Font properties
        /// at DispIds 33 to 38.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(-512)]
        public extern virtual stdole.StdFont Font { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This getter sits after the properties, although its DispId of 49 falls between FindFax
        /// at 48 and ColName at 50; the attribute, not the position in the class, sets the dispatch
        /// ID. It returns a short width for a short column index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(49)]
        public extern virtual short get_ColWidth([global::System.Runtime.InteropServices.In] short index);

        /// <summary>
        /// Writes the short width at DispId 49 for the given short column index. There is no check
        /// in managed code, so out-of-range values reach the COM object unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(49)]
        public extern virtual void set_ColWidth([global::System.Runtime.InteropServices.In] short index, [global::System.Runtime.InteropServices.In] short p1);
    }
}
