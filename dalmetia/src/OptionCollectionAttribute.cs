/*
 * A custom attribute that takes any number of objects in its constructor and exposes a list-typed
 * OptionCollection property whose setter is private. Its static constructor wraps two local hooks
 * in the shared RecordRequestMapper restart and map calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace dalmetia
{
	public class OptionCollectionAttribute : Attribute
	{
		private List<object> options;

		internal static OptionCollectionAttribute instance;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptionCollectionAttribute(params object[] objArr)
		{
		}

		public List<object> OptionCollection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static OptionCollectionAttribute()
		{
			// Runs once, before the first instance is made or a static member is read; this
			// restart, hook, map, hook order is also used by RepositoryPlug and SSM.
			Mappers.RecordRequestMapper.RestartConfiguration();
			ChangeError();
			Mappers.RecordRequestMapper.MapConfiguration();
			TestError();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool NewError()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static OptionCollectionAttribute CountError()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ChangeError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TestError()
		{
		}
	}
}
