/*
 * Holds the string constant title, whose value equals its name. The static constructor calls
 * UtilsConfigStrategy.PublishProperty and then ManageOrder once, before the type is first used.
 */
using ExcelCmpApp.Strategies;
using ExcelCmpApp.UCModel;

namespace app
{
	public class ConstNameSpace
	{
		static ConstNameSpace()
		{
			UtilsConfigStrategy.PublishProperty();
			ManageOrder();
		}

		internal static void CloneOrder()
		{
		}

		internal static bool ConcatOrder()
		{
			return true;
		}

		internal static ConstNameSpace PublishOrder()
		{
			return null;
		}

		internal static void ManageOrder()
		{
		}

		public const string title = "title";

		internal static ConstNameSpace PrintOrder;
	}
}
