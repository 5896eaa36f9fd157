/*
 * Explicit byte layout that stores the channels in memory order blue, green, red, alpha, so
 * reading the struct as a little-endian 32-bit value gives 0xAARRGGBB.
 */
using System.Runtime.InteropServices;

namespace ixnotia.Win32
{
	[StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi, Pack=1)]
	public struct ARGB
	{
		[FieldOffset(0)] public byte Blue;
        [FieldOffset(1)] public byte Green;
		[FieldOffset(2)] public byte Red;
		[FieldOffset(3)] public byte Alpha;

	}
}
