/*
 * Exposes a COM printer object to .NET and turns its PrintComplete notifications into .NET
 * delegate calls. FmPrinterClass and IFmPrinter declare members bound to dispatch IDs, and the
 * runtime supplies their bodies by calling into the COM object. The event provider wraps the
 * object's IConnectionPointContainer and looks up the connection point only when the first handler
 * is added. It then advises one sink helper per handler and keeps each helper with its cookie.
 * When the COM object fires PrintComplete on a sink, the sink runs its stored delegate. Removing
 * the last handler, or disposing, unadvises the sinks and releases the connection point, so a
 * later add starts again with a fresh lookup.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace FmPrint
{
    /// <summary>
    /// One instance exists per subscribed handler, and the COM object calls PrintComplete on it
    /// through the connection point; the cookie stays 0 until Advise returns.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFmPrinterEvents_SinkHelper : _IFmPrinterEvents
    {
        public _IFmPrinterEvents_PrintCompleteEventHandler m_PrintCompleteDelegate;

        /// <summary>
        /// Cookie returned by Advise and later passed to Unadvise to disconnect exactly this sink.
        /// </summary>
        public int m_dwCookie;

        internal _IFmPrinterEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PrintCompleteDelegate = null;
        }

        /// <summary>
        /// A null delegate makes this a no-op, which matters because the add accessor advises the
        /// sink before it assigns the delegate, so an event fired in that gap reaches a sink with
        /// no handler.
        /// </summary>
        public void PrintComplete()
        {
            if (this.m_PrintCompleteDelegate != null)
            {
                this.m_PrintCompleteDelegate();
                return;
            }
            return;
        }
    }
    /// <summary>
    /// ComSourceInterfaces names _IFmPrinterEvents as the outgoing interface whose PrintComplete is
    /// surfaced as the .NET event declared at the end of the class.
    /// </summary>
    [ComImport]
    [Guid("CE1191A2-543E-4E06-A9D1-ADCBFCD5D368")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("FmPrint._IFmPrinterEvents\0\0")]
    public class FmPrinterClass : IFmPrinter, FmPrinter, _IFmPrinterEvents_Event
    {
        /// <summary>
        /// These extern members have no managed body; with InternalCall and Runtime, each call is
        /// forwarded to the COM object, and DispId fixes the dispatch identifier used by late-bound
        /// callers. ApplicationPath is marshalled as a VARIANT and may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        public virtual extern bool InstallPrinter([Optional][In][MarshalAs(UnmanagedType.Struct)] object ApplicationPath);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern bool IsPrinterInstalled();

        /// <summary>
        /// The job comes back as an IDispatch pointer typed as object, so callers must cast it or
        /// use late binding to reach its members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetNextPrintJob();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object PrinterDefaults();

        [DispId(4)]
        public virtual extern bool LogPrinterInstallation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

        [DispId(5)]
        public virtual extern string PrinterName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

        [DispId(6)]
        public virtual extern int PrintJobCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        [DispId(8)]
        public virtual extern string LastErrorString { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        [DispId(9)]
        public virtual extern int LastError { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        [DispId(10)]
        public virtual extern string PrintFilesPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

        public virtual extern event _IFmPrinterEvents_PrintCompleteEventHandler PrintComplete;
    }
    /// <summary>
    /// A dual interface can be called through its vtable or through IDispatch by DispId; for a
    /// ComImport interface the declaration order sets the vtable slots, so reordering members would
    /// call the wrong methods.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("98C1D998-7B4E-4403-9CED-CE4B9B2D80D2")]
    public interface IFmPrinter
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        bool InstallPrinter([Optional][In][MarshalAs(UnmanagedType.Struct)] object ApplicationPath);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        bool IsPrinterInstalled();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(7)]
        object GetNextPrintJob();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object PrinterDefaults();

        [DispId(4)]
        bool LogPrinterInstallation { get; set; }

        [DispId(5)]
        string PrinterName { get; set; }

        [DispId(6)]
        int PrintJobCount { get; }

        [DispId(8)]
        string LastErrorString { get; }

        [DispId(9)]
        int LastError { get; }

        [DispId(10)]
        string PrintFilesPath { get; set; }
    }
    /// <summary>
    /// Implicit values continue from the first member: Portrait 1, Landscape 2.
    /// </summary>
    public enum Orientations
    {
        Portrait = 1,
        Landscape
    }
    /// <summary>
    /// Letter 1, A4 2, Legal 3.
    /// </summary>
    public enum PaperSizes
    {
        Letter = 1,
        A4,
        Legal
    }
    /// <summary>
    /// Only this enum starts at 0: OK 0, Failed 1.
    /// </summary>
    public enum PrintJobStatus
    {
        OK = 0,
        Failed
    }
    /// <summary>
    /// Low 1, High 2.
    /// </summary>
    public enum Resolutions
    {
        Low = 1,
        High
    }
    /// <summary>
    /// An IDispatch-only interface, so the COM object fires events by DispId 1; PreserveSig keeps
    /// the void signature free of HRESULT translation.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("98C1D999-7B4E-4403-9CED-CE4B9B2D80D2")]
    public interface _IFmPrinterEvents
    {
        [DispId(1)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PrintComplete();
    }
    [ComVisible(false)]
    public delegate void _IFmPrinterEvents_PrintCompleteEventHandler();
    /// <summary>
    /// All state changes happen under a lock on this instance, so adds, removes and Dispose from
    /// different threads do not interleave.
    /// </summary>
    sealed class _IFmPrinterEvents_EventProvider : IDisposable, _IFmPrinterEvents_Event
    {
        /// <summary>
        /// Null until the first add, and null again after the last handler is removed or after
        /// Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// A null value means the lookup has not been done or the point was released; the add
        /// accessor uses it to decide whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private IConnectionPointContainer m_ConnectionPointContainer;

        public _IFmPrinterEvents_EventProvider(object objIConnectionPointContainer_0)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)objIConnectionPointContainer_0;
        }

        /// <summary>
        /// The byte array is the interface identifier passed to FindConnectionPoint; if the lookup
        /// throws, m_ConnectionPoint stays null and the next add tries again.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid temp = new Guid(new byte[] { 0x99, 0xd9, 0xc1, 0x98, 0x4e, 0x7b, 0x03, 0x44, 0x9c, 0xed, 0xce, 0x4b, 0x9b, 0x2d, 0x80, 0xd2 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref temp, out connectionPoint);
            this.m_ConnectionPoint = (IConnectionPoint)connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event _IFmPrinterEvents_PrintCompleteEventHandler PrintComplete
        {
            // Advise runs before the helper is stored, so if it throws, the list does not keep a
            // sink without a cookie.
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    _IFmPrinterEvents_SinkHelper iFmPrinterEvents_SinkHelper = new _IFmPrinterEvents_SinkHelper();
                    int num = 0;
                    this.m_ConnectionPoint.Advise(iFmPrinterEvents_SinkHelper, out num);
                    iFmPrinterEvents_SinkHelper.m_dwCookie = num;
                    iFmPrinterEvents_SinkHelper.m_PrintCompleteDelegate = value;
                    this.m_aEventSinkHelpers.Add(iFmPrinterEvents_SinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            // Only the first sink whose delegate equals value is removed, so a handler added twice
            // needs two removes. Example: with A and B added, removing A sees count 2 and keeps B;
            // removing B then sees count 1 and releases the connection point.
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IFmPrinterEvents_SinkHelper item = (_IFmPrinterEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (item.m_PrintCompleteDelegate != null && item.m_PrintCompleteDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(item.m_dwCookie);
                                // count was taken before RemoveAt, so 1 means the list is now
                                // empty.
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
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
                return;
            }
        }

        public void Dispose()
        {
            // Unadvises every sink still connected and releases the connection point; the class has no finalizer.
            Monitor.Enter(this);
            try
            {
                // A null value means there is nothing to unadvise, so a second Dispose, or Dispose
                // before any add, does nothing.
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_IFmPrinterEvents_SinkHelper item in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(item.m_dwCookie);
                    // Once released and nulled, a later add on this provider runs Init again
                    // against the same container.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            GC.SuppressFinalize(this);
        }
    }
}
