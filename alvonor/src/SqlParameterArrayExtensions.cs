/*
 * Supplies SQL Server parameter-array readers whose default names come from constants on
 * SqlParameterFactory, plus a static constructor that runs before the type is first used. That
 * constructor calls two Specification methods and then this class's CalculateComparator and
 * RunComparator, whose bodies are empty. The readers share no state with the constructor and
 * return constants.
 */
using System.Data.SqlClient;

/// <summary>
/// SQL Server counterpart of the MySQL helpers; every reader returns a fixed value without reading
/// the array.
/// </summary>
public static class SqlParameterArrayExtensions
{
    #region  返回值

    /// <summary>
    /// SqlParameterFactory.ReturnValueParam must be a compile-time constant to serve as this
    /// default; the result is true for any name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool GetReturnBool(this SqlParameter[] paras, string paramName = SqlParameterFactory.ReturnValueParam)
    {
        return true;
    }
    
    /// <summary>
    /// Unlike the MySQL version, paramName is optional here and defaults to the return-value
    /// parameter; the result is 0 either way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetReturnInt(this SqlParameter[] paras, string paramName = SqlParameterFactory.ReturnValueParam)
    {
        return 0;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetReturnString(this SqlParameter[] paras, string paramName = SqlParameterFactory.ReturnValueParam)
    {
        return null;
    }

    /// <summary>
    /// The default name is SqlParameterFactory.ErrorInfo, yet null comes back for it and for any
    /// other name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetErrorInfo(this SqlParameter[] paras, string paramName = SqlParameterFactory.ErrorInfo)
    {
        return null;
    }

    /// <summary>
    /// Runs once, on first access to any member; if a call here throws, that use and every later
    /// use of the class raise TypeInitializationException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SqlParameterArrayExtensions()
    {
        // The Specification calls run before the local ones; keep this order when editing.
        alvonor.Attributes.Specification.PrintSetter();
        alvonor.Attributes.Specification.FindSetter();
        CalculateComparator();
        RunComparator();
    }
    
    /// <summary>
    /// Not part of the constructor's sequence; it returns true without any side effect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool SetupComparator()
    {
        return true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object SelectComparator(int ident_High)
    {
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CalculateComparator()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void RunComparator()
    {
    }

    /// <summary>
    /// The defaultValue is ignored; null comes back even when a fallback such as "" is given.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetStringParam(this SqlParameter[] paras, string paramName, string defaultValue = "")
    {
        return null;
    }

    /// <summary>
    /// Yields 0 rather than the -1 default.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetInt32Param(this SqlParameter[] paras, string paramName, int defaultValue = -1)
    {
        return 0;
    }
    #endregion

    /// <summary>
    /// Sits outside the region of readers but behaves the same way, returning null for any name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static object GetParam(this SqlParameter[] paras, string paramName)
    {
        return null;
    }
}
