/*
 * Flags enum of image-list drawing options in which several names share a bit, so formatting a
 * value may show any one of the aliases.
 */
using System;

namespace ixnotia.Win32
{
	[Flags]
	public enum ImageListDrawFlags
	{
		ILD_NORMAL        = 0x00000000,
		ILD_TRANSPARENT   = 0x00000001,
		ILD_BLEND25       = 0x00000002,
		/// <summary>
		/// This shares bit 0x2 with ILD_BLEND25, so the two cannot be told apart.
		/// </summary>
		ILD_FOCUS         = 0x00000002,
		ILD_BLEND50       = 0x00000004,
		ILD_SELECTED      = 0x00000004,
		ILD_BLEND         = 0x00000004,
		ILD_MASK          = 0x00000010,
		ILD_IMAGE         = 0x00000020,
		ILD_ROP           = 0x00000040,
		/// <summary>
		/// This spans bits 8 to 11, a four-bit field rather than a single flag.
		/// </summary>
		ILD_OVERLAYMASK   = 0x00000F00,
		ILD_PRESERVEALPHA = 0x00001000,
		ILD_SCALE         = 0x00002000,
        ILD_DPISCALE      = 0x00004000,
	    ILD_ASYNC         = 0x00008000
	}
}
