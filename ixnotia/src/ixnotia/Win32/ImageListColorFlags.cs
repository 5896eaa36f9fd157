/*
 * uint color constants where CLR_DEFAULT and CLR_HILIGHT share 0xFF000000, so the two compare
 * equal.
 */
namespace ixnotia.Win32
{
	public enum ImageListColorFlags : uint
	{
		CLR_NONE = 0xFFFFFFFF,
		CLR_DEFAULT = 0xFF000000,
		CLR_HILIGHT = 0xFF000000
	}
}
