/*
 * Holds the MySQL-side names for a return-value parameter and an error-text parameter, along with
 * a static instance slot and static helpers. The helpers take no arguments and share no state.
 * Each one does nothing, returns true or returns null, so the order of calls has no effect.
 * NoInlining keeps every helper, and the constructor, a real call.
 */
using MySql.Data.MySqlClient;
using MySql.Data.Types;

public class MySqlParameterFactory
{
    public const string ReturnValueParam = "@nReturn";
    public const string ErrorInfo = "@sError";

    internal static MySqlParameterFactory LogoutComparator;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ConnectComparator()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void QueryComparator()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool SetComparator()
    {
        return true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static MySqlParameterFactory EnableComparator()
    {
        // Returns null rather than the value held in LogoutComparator.
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void LoginComparator()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public MySqlParameterFactory()
    {}
}
