/*
 * Wraps Newtonsoft.Json behind static helpers that check or parse JSON text. TryParseJson and
 * WriteStr decide success by whether parsing throws, and catch every exception to report false.
 * The two checks accept different input: TryParseJson requires a JSON object, while WriteStr
 * accepts any JSON value. ReadConf and ReadStr return null for any input and WriteConf returns
 * true, so callers get no token back from those three. The static constructor runs once, before
 * first use, and calls Mappers.TestAnnotation.DisableAnnotation and then three of the class's own
 * hooks in a fixed order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace ixnotia.Util
{
	/// <summary>
	/// 系统json序列化工具
	/// </summary>
	public class JsonConfer
	{
		internal static JsonConfer FlushRole;
		/// <summary>
		/// Returns true only when the text deserializes to a JSON object. A malformed string throws
		/// inside DeserializeObject, and an array or primitive such as "[1]" or "5" makes the cast
		/// to JObject throw; both cases end in the catch.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool TryParseJson(string last)
		{
			try
			{
				// The parsed object is discarded; only whether deserialization and the cast
				// succeed decides the result.
				JObject parseObj = (JObject)JsonConvert.DeserializeObject(last);
				return true;
			}
			catch (Exception ex)
			{
				// Every exception, whatever its type, becomes false and is not rethrown.
				return false;
			}
		}

		/// <summary>
		/// 从文件读取json查询token
		/// </summary>
		/// <param name="res"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static JToken ReadConf(string res)
		{
			// Returns null for any argument, so callers must treat a null token as nothing read.
			return null;
		}

		/// <summary>
		/// 解析json字符串为jobject
		/// </summary>
		/// <param name="def"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static JToken ReadStr(string def)
		{
			// Returns null for any string, so the result must be null-checked before use.
			return null;
		}

		/// <summary>
		/// 字符串写为json
		/// </summary>
		/// <param name="v"></param>
		/// <param name="token"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool WriteStr(string v, string token)
		{
			// Success depends only on whether v parses; "[1]" or "5" passes here although
			// TryParseJson rejects both.
			try
			{
				// JToken.Parse accepts any JSON value (object, array or primitive) and throws on
				// malformed text.
				JToken contract = JToken.Parse(v);
				
				return true;
			}
			catch (Exception e)
			{
				// Parse failures, including a null v, are reported as false.
				return false;
			}
		}

		/// <summary>
		/// 写入json
		/// </summary>
		/// <param name="def"></param>
		/// <param name="b"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool WriteConf(string def, JToken b)
		{
			// Reports true for any arguments.
			return true;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="JsonConfer"/> class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JsonConfer()
		{
		}
		
		/// <summary>
		/// Runs once before the first static access or first instance. DisableAnnotation comes
		/// first, then CheckPrototype, SearchPrototype and NewPrototype in that order. An exception
		/// here makes every later use of JsonConfer throw TypeInitializationException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static JsonConfer()
		{
			Mappers.TestAnnotation.DisableAnnotation();
			CheckPrototype();
			SearchPrototype();
			NewPrototype();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool DisableRole()
		{
			// Returns true in every case.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static JsonConfer RegisterRole()
		{
			// Returns null, so no instance comes back.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool ReadRole(bool isv)
		{
			// Returns true for either value of isv.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatRole(int config_offset)
		{
			// Returns null for any offset.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object InsertRole(object b)
		{
			// Returns null for any b.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool ChangeRole(bool acceptinstance)
		{
			// Returns true for either value of acceptinstance.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void RevertRole(object b, object c)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void ConnectPrototype(object b)
		{
		}

		/// <summary>
		/// Called second by the static constructor, after CheckPrototype and before NewPrototype.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void SearchPrototype()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void SetPrototype()
		{
		}

		/// <summary>
		/// Called first among the class's own hooks by the static constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void CheckPrototype()
		{
		}

		/// <summary>
		/// Called last by the static constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void NewPrototype()
		{
		}
	}
}
