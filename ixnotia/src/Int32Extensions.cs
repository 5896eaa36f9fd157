/// <summary>
/// Row id checks: IsSuccRowId is true for any positive value and IsFailedRowId only for -1, so 0
/// and other negatives match neither.
/// </summary>
public static class Int32Extensions
{
    // int是否操作成功行id
    public static bool IsSuccRowId(this int i)
    {
        if (i > 0)
        {
            return true;
        }
        return false;
    }

    // int是否失败行id
    public static bool IsFailedRowId(this int v)
    {
        return v == -1;
    }

    public static bool IsZero0(this int i){
        return i == 0;
    }

    public static bool IsOne1(this int i)
    {
        return i == 1;
    }
}
