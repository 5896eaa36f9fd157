/*
 * Static factory methods that each return a DevExpress repository editor item for grid or form
 * cells. They cover money, integer, decimal and string text edits, a combo box and a popup memo
 * edit. Several take an optional count argument, whose default differs per method. No instance
 * state is shared: instance is never read in this class.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Runtime.CompilerServices;

namespace dalmetia
{
	public class RepositoryPlug
	{
		private static RepositoryPlug instance;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RepositoryItemTextEdit GetMoneyPlug(int info_max = 2)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RepositoryItemTextEdit GetIntPlug()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RepositoryItemTextEdit GetDecimalPlug(int nextv = 3)
		{
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RepositoryItemTextEdit GetStringPlug(int mean_reference = 0)
		{
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RepositoryItemComboBox GetComboBoxPlug(ButtonPredefines item = (ButtonPredefines)9, int polhigh = 0)
		{
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RepositoryItemPopupContainerEdit GetMemoEditPlug(int i_max)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RepositoryPlug()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static RepositoryPlug()
		{
			// Runs once on first use of the type, keeping the same restart, hook, map, hook order
			// as the other static constructors here.
			Mappers.RecordRequestMapper.RestartConfiguration();
			InvokeError();
			Mappers.RecordRequestMapper.MapConfiguration();
			StartError();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OrderError(int info_ID)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitError(object a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CalcError()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RepositoryPlug RegisterError()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrepareError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RateError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartError()
		{
		}
	}
}
