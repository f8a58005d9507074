/*
 * Handler signature for OnActivationChange, which receives the fGoingActive flag in e.
 */
namespace AxOfficeViewer
{
    public delegate void _DOfficeViewerEvents_OnActivationChangeEventHandler(object sender, _DOfficeViewerEvents_OnActivationChangeEvent e);
}
