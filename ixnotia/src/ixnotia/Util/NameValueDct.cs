/*
 * Stores string values keyed by name, in one dictionary per instance. Add inserts or overwrites,
 * so each name holds at most one value. The indexer reads and writes directly, GetValue reads only
 * when visitor is empty, and Length reports how many names are stored. Reading an unknown name
 * through the indexer, or through GetValue with the default visitor, throws KeyNotFoundException,
 * so check Exist first. The static constructor calls DisableAnnotation and three hooks once before
 * first use.
 */
using System.Collections.Generic;

namespace ixnotia.Util
{
	/// <summary>
	/// 描述: NameValueDct用于一个或多个变量值的存储,并支持相关的列表操作
	/// </summary>
	public class NameValueDct
	{
		private Dictionary<string,string> _values;
		private static NameValueDct ForgotPrototype;
		//var寄存器声明结束
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  NameValueDct()
		{
			_values = new Dictionary<string, string>();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Add(string name, string value)
		{
			// Add("a", "1") followed by Add("a", "2") leaves one entry "a" = "2", and Length is 1.
			// A null name throws ArgumentNullException.
			if (this._values.ContainsKey(name))
			{
				this._values[name] = value;
			}
			else
			{
				this._values.Add(name, value);
			}
		}
		public  string this[string name]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Throws KeyNotFoundException for an unknown name instead of returning null.
				return _values[name];
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Adds a new name or replaces the existing value, the same as Add.
				_values[name] = value;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  bool Exist(string name)
		{
			return this._values.ContainsKey(name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  string GetValue(string name, string visitor = "")
		{
			string result = default(string);
			
			// Any visitor other than "" skips the lookup and returns null, so GetValue("a", "x")
			// is null even when "a" exists. A null visitor is not equal to "", so it also returns
			// null.
			if(visitor=="")
			{
				// With the default visitor, an unknown name throws KeyNotFoundException rather
				// than returning null.
				result = this._values[name];
			}
			
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Clear()
		{
			_values.Clear();
		}

		public  int Length
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Counts every stored name, including those whose value is null.
				return _values.Count;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Print()
		{
		}
		
		
		/// <summary>
		/// Runs once before first use, in the order DisableAnnotation, ReflectPrototype,
		/// ClonePrototype, PreparePrototype. An exception here makes NameValueDct throw
		/// TypeInitializationException on every later use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static NameValueDct()
		{
			Mappers.TestAnnotation.DisableAnnotation();
			ReflectPrototype();
			ClonePrototype();
			PreparePrototype();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void ClonePrototype()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool SetupPrototype()
		{
			// Returns true in every case.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static NameValueDct EnablePrototype()
		{
			// Returns null, so no instance comes back.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void SortPrototype(object b)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void ReflectPrototype()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void PreparePrototype()
		{
		}
	}
}
