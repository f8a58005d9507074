// Stands in for the OLE Automation type library's interop (stdole): only the font type the fax control's
// Font property carries. No COM here, so nothing ever passes a font through it.
namespace stdole
{
	public interface StdFont
	{
	}
}
