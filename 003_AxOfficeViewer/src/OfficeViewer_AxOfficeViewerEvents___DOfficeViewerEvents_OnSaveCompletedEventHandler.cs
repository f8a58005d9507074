/*
 * Handler signature for OnSaveCompleted, which receives document, docName and fullFileLocation.
 */
namespace AxOfficeViewer
{
    public delegate void _DOfficeViewerEvents_OnSaveCompletedEventHandler(object sender, _DOfficeViewerEvents_OnSaveCompletedEvent e);
}
