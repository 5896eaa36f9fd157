/*
 * Gives MySQL parameter lists and arrays a set of extension hooks for printing and for reading
 * stored-procedure results, plus internal helpers named as comparators. No method here reads its
 * receiver or its arguments. The print hooks do nothing, and each reader hands back a constant, so
 * call order and shared state play no part. A null list or array is accepted like any other.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;

/// <summary>
/// Extension helpers over MySQL stored-procedure parameters, mirroring the SQL Server helpers;
/// every body here returns a fixed value without reading the array.
/// </summary>
public static class MyMySqlParameterArrayExtensions
{
    #region 打印参数值         
    /// <summary>
    /// Marked NoInlining so each call stays a real call in the stack; the body prints nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PrintCallParams(this List<MySqlParameter> paras, string selection)
    {
    }

    /// <summary>
    /// Array overload of the print hook; like the list version it ignores both the array and the
    /// vis string, so null for either raises no exception.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PrintCallParams(this MySqlParameter[] paras, string vis)
    {
    }
    #endregion

    #region  返回值

    /// <summary>
    /// The default name is the compile-time constant MySqlParameterFactory.ReturnValueParam, so
    /// callers may omit it; the result is true whatever name is passed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool GetReturnBool(this MySqlParameter[] paras, string paramName = MySqlParameterFactory.ReturnValueParam)
    {
        return true;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetErrorInfo(this MySqlParameter[] paras, string paramName = "@sError")
    {
        return null;
    }
    
    /// <summary>
    /// Unlike the SQL Server version, paramName has no default here and must be passed; the result
    /// is 0 for any name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetReturnInt(this MySqlParameter[] paras, string paramName)
    {
        return 0;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetReturnString(this MySqlParameter[] paras, string paramName)
    {
        return null;
    }    
    /// <summary>
    /// The defaultValue argument is not consulted: a caller passing "" or any other fallback still
    /// receives null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetStringParam(this MySqlParameter[] paras, string paramName, string defaultValue = "")
    {
        return null;
    }
    /// <summary>
    /// Yields 0, not the -1 default nor any other fallback the caller supplies.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetInt32Param(this MySqlParameter[] paras, string paramName, int defaultValue = -1)
    {
        return 0;
    }
    /// <summary>
    /// Returns null typed as object, so a caller that unboxes the result straight to a value type
    /// gets a NullReferenceException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static object GetParam(this MySqlParameter[] paras, string paramName)
    {
        return null;
    }
    #endregion

    /// <summary>
    /// The ident_High argument plays no part in the null returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object CustomizeComparator(int ident_High)
    {
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool PrintComparator()
    {
        return true;
    }

    /// <summary>
    /// Both arguments are ignored and the result is null for any pair.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object DeleteComparator(object b, object c)
    {
        return null;
    }

    /// <summary>
    /// Takes no input and returns nothing, so a call has no observable effect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ForgotComparator()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void OrderComparator()
    {
    }
}
