/*
 * Handler signature for OnFileCommand; a value set in e.cancel goes back to the caller.
 */
namespace AxOfficeViewer
{
    public delegate void _DOfficeViewerEvents_OnFileCommandEventHandler(object sender, _DOfficeViewerEvents_OnFileCommandEvent e);
}
