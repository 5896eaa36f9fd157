/*
 * Tests a file name's extension against a fixed one; each public method passes Path.GetExtension's
 * result, dot included, to _IsComm.
 */
using ixnotia.Mappers;
using System;
using System.IO;
using System.Runtime.CompilerServices;
namespace ixnotia.Util
{
	public class SaveFileType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsXLSX(string fileName)
		{
			return _IsComm(Path.GetExtension(fileName), ".xlsx");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsXLS(string fileName)
		{
			return _IsComm(Path.GetExtension(fileName), ".xls");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsTXT(string fileName)
		{
			return _IsComm(Path.GetExtension(fileName), ".txt");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsDAT(string fileName)
		{
			return _IsComm(Path.GetExtension(fileName), ".dat");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsCSV(string fileName)
		{
			return _IsComm(Path.GetExtension(fileName), ".CSV");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsHTML(string fileName)
		{
			return _IsComm(Path.GetExtension(fileName), ".html");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool _IsComm(string extension, string expected)
		{
			// The comparison is ordinal and ignores case, so "a.csv" matches ".CSV". The whole
			// extension must match, so "book.xlsx" is not XLS and "page.htm" is not HTML; a null
			// extension never matches.
			return String.Equals(extension, expected, StringComparison.OrdinalIgnoreCase);
		}
	}

}
