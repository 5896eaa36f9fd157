/*
 * A StringConverter that tells the System.ComponentModel type descriptor framework, as used by
 * property grids, that a property offers a fixed list of string choices. Editors ask
 * GetStandardValuesSupported and GetStandardValuesExclusive first, and fetch the list itself from
 * GetStandardValues.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace dalmetia
{
	public class OptionValuesTypeConvertor : StringConverter
	{
		internal static OptionValuesTypeConvertor instance;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetStandardValuesSupported(ITypeDescriptorContext config)
		{
			// True tells editors to ask GetStandardValues for a list of choices.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext config)
		{
			// True restricts the value to the list, so editors show a drop-down that accepts no
			// free text.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext init)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptionValuesTypeConvertor()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static OptionValuesTypeConvertor()
		{
			// Unlike the other types here, this static constructor calls RestartConfiguration
			// without a following MapConfiguration before its three hooks.
			Mappers.RecordRequestMapper.RestartConfiguration();
			VisitError();
			FlushError();
			AwakeError();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RestartError(object a, object b)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool LogoutError()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static OptionValuesTypeConvertor SelectError()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FlushError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AssetError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void VisitError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AwakeError()
		{
		}
	}
}
