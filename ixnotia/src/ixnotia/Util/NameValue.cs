/*
 * Holds one name and one string value as a plain mutable pair. Both properties store and return
 * their backing fields directly, with no checks, so either value can be null. The static
 * constructor runs DisableAnnotation, then SelectPrototype, MapPrototype and PrintPrototype, once
 * before first use.
 */
namespace ixnotia.Util
{
	/// <summary>
	/// 描述: NameValue用于存储工程变量的名称和变量的值
	/// </summary>
	public class NameValue
	{
		private string _name;
		private string _value;
		internal static NameValue StartPrototype;
		/// <summary>
		/// The setter accepts any string, including null or empty, and no uniqueness of names is
		/// enforced.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		public string Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  NameValue()
		{
		}

		/// <summary>
		/// An exception in any of these calls makes NameValue throw TypeInitializationException on
		/// every later use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static NameValue()
		{
			Mappers.TestAnnotation.DisableAnnotation();
			SelectPrototype();
			MapPrototype();
			PrintPrototype();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool ListPrototype()
		{
			// Returns true in every case.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static NameValue UpdatePrototype()
		{
			// Returns null, so no instance comes back.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void MapPrototype()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void AddPrototype()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void SelectPrototype()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void PrintPrototype()
		{
		}
	}
}
