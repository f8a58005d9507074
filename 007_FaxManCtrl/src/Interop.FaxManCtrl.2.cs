/*
 * Declares the COM interop surface of an ActiveX fax control: a dispatch-only event sink
 * interface, one delegate per sink method, the coclass interface that joins the control interface
 * with the event interface, and two enums. The control raises events by calling sink methods
 * through IDispatch, and the delegate types give .NET handlers matching signatures.
 */
namespace FaxManCtrl
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control calls these methods by the DispId numbers, not by name or declaration order, so
    /// the numbers must match the control's type library.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("54679BB2-49A7-11D2-B96B-00A0243D54A2")]
    public interface _DFaxManEvents
    {
        [DispId(1)]
        void ColWidthChanged(ref short Column);
        /// <summary>
        /// Both parameters are by reference, so a handler that assigns RecvFilename or Status
        /// passes the new value back to the control.
        /// </summary>
        [DispId(2)]
        void FaxReceived([MarshalAs(UnmanagedType.BStr)] ref string RecvFilename, ref short Status);
        /// <summary>
        /// Device and Status are also by reference, so a handler's changes travel back to the
        /// control.
        /// </summary>
        [DispId(3)]
        void FaxStatus(ref short Device, ref short Status);
        [DispId(4)]
        void ClickRow(int Row);
        [DispId(5)]
        void FaxLogAdd(short LogType, int FaxID, int LogIndex);
        [DispId(6)]
        void ConfigurationDone();
        [DispId(7)]
        void FaxLogRemove(int FaxID);
        /// <summary>
        /// The negative ids are the standard OLE stock event ids: -605 is mouse down, -606 mouse
        /// move, -607 mouse up, -600 click and -601 double click. X and Y are pixel positions.
        /// </summary>
        [DispId(-605)]
        void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);
        [DispId(-606)]
        void MouseMove(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);
        [DispId(-607)]
        void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);
        [DispId(-600)]
        void Click();
        [DispId(-601)]
        void DblClick();
    }

    /// <summary>
    /// Each delegate repeats the parameters of the sink method with the same name.
    /// ComVisible(false) keeps the delegates out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DFaxManEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _DFaxManEvents_ClickRowEventHandler(int Row);

    [ComVisible(false)]
    public delegate void _DFaxManEvents_ColWidthChangedEventHandler(ref short Column);

    [ComVisible(false)]
    public delegate void _DFaxManEvents_ConfigurationDoneEventHandler();

    [ComVisible(false)]
    public delegate void _DFaxManEvents_DblClickEventHandler();

    [ComVisible(false)]
    public delegate void _DFaxManEvents_FaxLogAddEventHandler(short LogType, int FaxID, int LogIndex);

    [ComVisible(false)]
    public delegate void _DFaxManEvents_FaxLogRemoveEventHandler(int FaxID);

    /// <summary>
    /// The BStr marshaling is kept so that the signature matches FaxReceived exactly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DFaxManEvents_FaxReceivedEventHandler([MarshalAs(UnmanagedType.BStr)] ref string RecvFilename, ref short Status);

    [ComVisible(false)]
    public delegate void _DFaxManEvents_FaxStatusEventHandler(ref short Device, ref short Status);

    [ComVisible(false)]
    public delegate void _DFaxManEvents_MouseDownEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

    [ComVisible(false)]
    public delegate void _DFaxManEvents_MouseMoveEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

    [ComVisible(false)]
    public delegate void _DFaxManEvents_MouseUpEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);

    // The coclass interface that FaxManClass is created through.
    [ComImport, Guid("54679BB1-49A7-11D2-B96B-00A0243D54A2"), CoClass(typeof(FaxManClass))]
    public interface FaxMan : _DFaxMan, _DFaxManEvents_Event
    {
    }

    // The events interface, joined to its provider. It declares no events: FaxManClass implements it
    // without any, and the provider offers them as add_/remove_ methods.
    [ComEventInterface(typeof(_DFaxManEvents), typeof(_DFaxManEvents_EventProvider)), ComVisible(false)]
    public interface _DFaxManEvents_Event
    {
    }

    /// <summary>
    /// The values are written explicitly, so reordering the members does not change them.
    /// </summary>
    public enum enumLog
    {
        Pending = 0,
        Sending = 1,
        Completed = 2,
        Failed = 3,
        Received = 4,
        Query = 5,
    }

    public enum enumRes
    {
        Low = 0,
        High = 1,
    }
}
