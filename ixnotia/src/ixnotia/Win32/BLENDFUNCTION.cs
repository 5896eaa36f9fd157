/*
 * Four one-byte fields at offsets 0 to 3, packed into four bytes to match the Win32 BLENDFUNCTION
 * layout.
 */
using System.Runtime.InteropServices;

namespace ixnotia.Win32
{
	[StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode, Pack=1)]
	public struct BLENDFUNCTION
	{
		[FieldOffset(0)] public byte BlendOp;
        [FieldOffset(1)] public byte BlendFlags;
        /// <summary>
        /// In Win32 blending this byte scales the whole source, from 255 (opaque) down to 0 (fully
        /// transparent).
        /// </summary>
        [FieldOffset(2)] public byte SourceConstantAlpha;
        [FieldOffset(3)] public byte AlphaFormat;
	}
}
