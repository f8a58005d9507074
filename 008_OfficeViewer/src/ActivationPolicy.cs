/*
 * Activation policy values, numbered 0, 1, 2 and 4.
 */
namespace OfficeViewer
{
	public enum ActivationPolicy
	{
		DefaultBehavior,
		KeepUIActiveOnAppDeactive,
		CompDeactivateOnLostFocus = 2,
		IPDeactivateOnCompDeactive = 4
	}
}
