using System.Runtime.InteropServices;

namespace ixnotia.Win32
{
	/// <summary>
	/// Every field except the 2-byte processor level and revision is a 4-byte uint at a fixed offset,
	/// including the address and mask fields. The offsets therefore hold only where pointers are
	/// 4 bytes wide, as in a 32-bit process.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct CPU_INFO
	{
		/// <summary>
		/// This 4-byte slot covers the whole first DWORD of the native structure.
		/// </summary>
		[FieldOffset(0)] public uint dwOemId;
		[FieldOffset(4)] public uint dwPageSize;
		[FieldOffset(8)] public uint lpMinimumApplicationAddress;
		[FieldOffset(12)] public uint lpMaximumApplicationAddress;
		[FieldOffset(16)] public uint dwActiveProcessorMask;
		[FieldOffset(20)] public uint dwNumberOfProcessors;
        [FieldOffset(24)] public uint dwProcessorType;
        [FieldOffset(28)] public uint dwAllocationGranularity;
        [FieldOffset(32)] public ushort dwProcessorLevel;
        [FieldOffset(34)] public ushort dwProcessorRevision;
	}
}
