/*
 * Handler signature for OnDocumentOpened, which receives the file string and document object.
 */
namespace AxOfficeViewer
{
    public delegate void _DOfficeViewerEvents_OnDocumentOpenedEventHandler(object sender, _DOfficeViewerEvents_OnDocumentOpenedEvent e);
}
