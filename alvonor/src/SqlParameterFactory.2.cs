/*
 * Holds the SQL Server-side names for a return-value parameter and an error-text parameter,
 * matching the MySQL factory's layout but with different names. Its static helpers take no
 * arguments and touch no state. Each one does nothing, returns true or returns null, so call order
 * has no effect. AddComparator is static, so all callers share one reference, which stays null
 * until assigned.
 */
using System.Data.SqlClient;

public class SqlParameterFactory
{
    public const string ReturnValueParam = "@returnValue";
    public const string ErrorInfo = "@ErrorInfo";

    internal static SqlParameterFactory AddComparator;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CloneComparator()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CollectComparator()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool RestartComparator()
    {
        return true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static SqlParameterFactory RegisterComparator()
    {
        // Returns null, not the AddComparator field.
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void StopComparator()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SqlParameterFactory()
    {}

}
