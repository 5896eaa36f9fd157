/*
 * Counts how often each name string is added, using one dictionary per instance, and also offers
 * one shared instance through GetRef. Add increments an existing count or starts a new one at 1.
 * ClearName resets an existing count to 0 but keeps the key. GetCount, Exist and GetTotalCount
 * read the counts. The static constructor creates the lock that GetRef needs, so the lock exists
 * before GetRef can run; only creation of the shared instance is locked, and the counting methods
 * are not synchronized.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace ixnotia.Util
{
	/// <summary>
	/// 变量字符串计数
	/// </summary>
	public class NameCounter
	{
		/// <summary>
		/// Maps each name to its count. Keys survive ClearName, so Exist can be true while GetCount
		/// returns 0.
		/// </summary>
		private Dictionary<string, int> _counts;
		private object _tag;
		/// <summary>
		/// Shared instance, created on the first GetRef call.
		/// </summary>
		private static NameCounter _instance;
		/// <summary>
		/// Lock object guarding the creation of _instance; the static constructor assigns it.
		/// </summary>
		private static object _instanceLock;
		private static NameCounter ValidatePrototype;
		
		//域结束
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NameCounter()
		{
			_counts = new Dictionary<string, int>();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static NameCounter GetRef()
		{
			// The check and the creation both happen inside the lock, so concurrent first calls
			// share one instance instead of each creating one.
			lock(_instanceLock)
			{
				if (_instance == null)
				{
					_instance = new NameCounter();
				}
			}
			return _instance;
		}
		/// <summary>
		/// Returns the live dictionary, not a copy, so edits made through it change this counter
		/// directly.
		/// </summary>
		public Dictionary<string,int> DictObj
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _counts;
			}
		}

		/**
		 * 添加变量信息
		 */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Add(string name)
		{
			// Calling Add("x") twice leaves {"x": 2}. A null name makes ContainsKey throw
			// ArgumentNullException.
			if (_counts.ContainsKey(name))
			{
				_counts[name] += 1;
			}
			else
			{
				_counts.Add(name, 1);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Clear()
		{
			_counts.Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void ClearName(string name)
		{
			if (_counts.ContainsKey(name))
			{
				// Sets the count to 0 and keeps the key, so a later Add("x") gives 1 and
				// Exist("x") stays true; unknown names are ignored.
				_counts[name] = default(int);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  int GetCount(string name)
		{
			// A missing name reads as 0, the same as a cleared one; use Exist to tell the two
			// apart.
			if (_counts.ContainsKey(name))
			{
				return _counts[name];
			}
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  bool Exist(string name)
		{
			return _counts.ContainsKey(name);
		}

		/**
		 * 获取变量总量计数
		 */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  int GetTotalCount()
		{
			// {"a": 2, "b": 3} sums to 5, and an empty counter gives 0. Enumerable.Sum over ints
			// throws OverflowException when the total passes int.MaxValue.
			return _counts.Sum(pair => pair.Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Print()
		{
		}
		
		/// <summary>
		/// Runs once before first use: DisableAnnotation and four hooks run first, then _instance
		/// and _instanceLock are set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static NameCounter()
		{
			Mappers.TestAnnotation.DisableAnnotation();
			InitPrototype();
			MovePrototype();
			FillPrototype();
			PatchPrototype();
			_instance = null;
			// The lock is created here, at the end of type initialization, so it is already set
			// before any call to GetRef.
			_instanceLock = new object();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void MovePrototype()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool ResolvePrototype()
		{
			// Returns true in every case.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static NameCounter CreatePrototype()
		{
			// Returns null, so no instance comes back.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool CountPrototype(bool isv)
		{
			// Returns true for either value of isv.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void ManagePrototype(object b)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void CustomizePrototype(object b)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void InitPrototype()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void FillPrototype()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void PatchPrototype()
		{
		}
	}
}
