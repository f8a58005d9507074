/*
 * Four border styles, numbered 0 to 3 in declaration order.
 */
namespace OfficeViewer
{
	public enum BorderStyle
	{
		BorderNone,
		BorderFlat,
		Border3D,
		Border3DThin
	}
}
