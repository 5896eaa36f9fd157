/*
 * Groups log-configuration helpers as static members. ReadConf reports true for any argument, and
 * the other static members return fixed values or have empty bodies. The static constructor runs
 * once before first use. It calls Mappers.TestAnnotation.DisableAnnotation, then ExcludePrototype,
 * then Mappers.TestAnnotation.CreateAnnotation, then StopPrototype, so the two annotation calls
 * bracket ExcludePrototype.
 */
using Newtonsoft.Json;

namespace ixnotia.Util
{
	/// <summary>
	/// 日志配置工具类，读取
	/// </summary>
	public class LogConfer
	{
		private static LogConfer CallPrototype;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ReadConf(string def)
		{
			// Returns true without reading def, so a true result does not show that any
			// configuration was loaded.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LogConfer()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ExcludePrototype()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void StopPrototype()
		{
		}
		
		/// <summary>
		/// The four calls run in a fixed order. An exception in any of them makes every later use
		/// of LogConfer throw TypeInitializationException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static LogConfer()
		{
			Mappers.TestAnnotation.DisableAnnotation();
			ExcludePrototype();
			Mappers.TestAnnotation.CreateAnnotation();
			StopPrototype();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool DestroyPrototype(bool isv)
		{
			// Returns true for either value of isv.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPrototype(int config_offset)
		{
			// Returns null for any offset.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object RatePrototype(object b)
		{
			// Returns null for any b.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool RunPrototype(bool acceptinstance)
		{
			// Returns true for either value of acceptinstance.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object DefinePrototype(object b)
		{
			// Returns null for any b.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CalculatePrototype(object b)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AwakePrototype()
		{
			// Returns true in every case.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static LogConfer IncludePrototype()
		{
			// Returns null, so no instance comes back.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void OrderPrototype()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CalcPrototype()
		{
		}
	}
}
