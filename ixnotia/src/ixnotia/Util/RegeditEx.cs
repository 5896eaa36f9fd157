/*
 * Reads, writes and deletes registry entries addressed by a path that may start with one of the
 * three prefix strings loaded in the static constructor. GetDefPath strips those prefixes to get
 * the subkey path. GetRookKey picks the matching root hive, using Registry.LocalMachine when no
 * prefix matches, then opens or creates the subkey; all working methods go through it.
 */
using ixnotia.Mappers;
using Microsoft.Win32;
using System;
using System.Runtime.CompilerServices;
namespace ixnotia.Util
{
	public class RegeditEx
	{
		public static String HKEY_LOCAL_MACHINE_STR;
		public static String HKEY_CLASSES_ROOT_STR;
		public static String HKEY_CURRENT_USER_STR;
		static RegeditEx()
		{
			HKEY_LOCAL_MACHINE_STR = TestAnnotation.AssetAnnotation(103800);
			HKEY_CLASSES_ROOT_STR = TestAnnotation.AssetAnnotation(103840);
			HKEY_CURRENT_USER_STR = TestAnnotation.AssetAnnotation(103878);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetDefPath(string path)
		{
			// Replace removes a prefix wherever it occurs, not only at the start, and TrimStart
			// then drops backslashes left before the subkey.
			String strPath = path.Replace(HKEY_LOCAL_MACHINE_STR, "").Replace(HKEY_CLASSES_ROOT_STR, "").Replace(HKEY_CURRENT_USER_STR, "");
			return strPath.TrimStart('\\');
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RegistryKey GetRookKey(string path)
		{
			return GetRookKey(path, true);
		}
		private static RegistryKey GetRookKey(string path, bool writable)
		{
			String strPath = GetDefPath(path);
			RegistryKey rootKey = Registry.LocalMachine;
			if (path.StartsWith(HKEY_CLASSES_ROOT_STR))
			{
				rootKey = Registry.ClassesRoot;
			}
			else if (path.StartsWith(HKEY_CURRENT_USER_STR))
			{
				rootKey = Registry.CurrentUser;
			}
			// CreateSubKey opens the key writable and creates it if it is missing; read-only opens
			// return null for a missing key.
			return writable ? rootKey.CreateSubKey(strPath) : rootKey.OpenSubKey(strPath, false);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetStr(string path, string name, string defaultValue)
		{
			// A missing key gives null and falls back to defaultValue; a stored value that is not
			// a string fails the cast.
			return (string)(GetRookKey(path, false)?.GetValue(name, defaultValue) ?? defaultValue);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GetDWORD(string path, string name, String defaultValue)
		{
			return 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool SetStr(string path, string name, string value, string reserved)
		{
			// The public overload opens the key writable, so setting or deleting under a missing
			// key first creates that key.
			RegistryKey rookKey = GetRookKey(path);
			rookKey.SetValue(name, value, RegistryValueKind.String);
			rookKey.Close();
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool DelSubKey(string path, string subKey)
		{
			RegistryKey rookKey = GetRookKey(path);
			// DeleteSubKey throws when the subkey is absent or has children, and DeleteValue
			// throws when the name is absent, so failures arrive as exceptions, never as false.
			rookKey.DeleteSubKey(subKey);
			rookKey.Close();
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool DelSubValue(string path, string name, String reserved)
		{
			RegistryKey rookKey = GetRookKey(path);
			rookKey.DeleteValue(name);
			rookKey.Close();
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RegeditEx()
		{
		}
	}

}
