/*
 * Frame hook settings numbered 0 to 2, with DisableHook set to -1.
 */
namespace OfficeViewer
{
	public enum FrameHookPolicy
	{
		NormalBehavior,
		SetOnFirstOpen,
		ResetNow,
		DisableHook = -1
	}
}
