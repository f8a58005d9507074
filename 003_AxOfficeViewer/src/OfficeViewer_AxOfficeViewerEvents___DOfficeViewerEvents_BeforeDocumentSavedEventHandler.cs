/*
 * Handler signature for BeforeDocumentSaved; only e.cancel is returned to the caller.
 */
namespace AxOfficeViewer
{
    public delegate void _DOfficeViewerEvents_BeforeDocumentSavedEventHandler(object sender, _DOfficeViewerEvents_BeforeDocumentSavedEvent e);
}
