/*
 * Defines the string constants Key, A, B, C and EMPTY, each equal to its suffix. The static
 * constructor calls UtilsConfigStrategy.PublishProperty and then SetRole before first use.
 */
using DataCollect.CCL;
using DataCollect.Models;
using ExcelCmpApp.Strategies;
using ExcelCmpApp.UCModel;

namespace app
{
	public class OutFileTypeNameSpace
	{
		static OutFileTypeNameSpace()
		{
			UtilsConfigStrategy.PublishProperty();
			SetRole();
		}

		internal static void ResolveRole()
		{
		}

		internal static void InterruptRole()
		{
		}

		internal static bool GetRole()
		{
			return true;
		}

		internal static OutFileTypeNameSpace SortRole()
		{
			return null;
		}

		internal static void SetRole()
		{
		}

		/// <summary>
		/// Because these are const, their values are compiled into callers, so changing one
		/// requires rebuilding every assembly that reads it.
		/// </summary>
		public const string OutFileType_Key = "Key";

		public const string OutFileType_A = "A";

		public const string OutFileType_B = "B";

		public const string OutFileType_C = "C";

		public const string OutFileType_EMPTY = "EMPTY";

		internal static OutFileTypeNameSpace PopRole;
	}
}
