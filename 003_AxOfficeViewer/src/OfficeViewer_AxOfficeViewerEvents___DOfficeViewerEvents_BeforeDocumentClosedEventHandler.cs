/*
 * Handler signature for BeforeDocumentClosed; the value of e.cancel is returned to the callback's
 * ref flag.
 */
namespace AxOfficeViewer
{
    public delegate void _DOfficeViewerEvents_BeforeDocumentClosedEventHandler(object sender, _DOfficeViewerEvents_BeforeDocumentClosedEvent e);
}
