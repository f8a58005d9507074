using System.Runtime.InteropServices;

namespace FmPrint
{
    /// <summary>
    /// The coclass interface: the printer's methods and its event, as FmPrinterClass implements them.
    /// </summary>
    [ComImport]
    [Guid("98C1D998-7B4E-4403-9CED-CE4B9B2D80D2")]
    [CoClass(typeof(FmPrinterClass))]
    public interface FmPrinter : IFmPrinter, _IFmPrinterEvents_Event
    {
    }

    /// <summary>
    /// The event of _IFmPrinterEvents as a .NET event; the event provider joins it to the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IFmPrinterEvents), typeof(_IFmPrinterEvents_EventProvider))]
    [ComVisible(false)]
    public interface _IFmPrinterEvents_Event
    {
        event _IFmPrinterEvents_PrintCompleteEventHandler PrintComplete;
    }
}
