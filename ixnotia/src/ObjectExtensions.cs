/// <summary>
/// Tests and converts an object through its ToString text, so a null object throws.
/// </summary>
public static class ObjectExtensions
{
    // object是整型
    public static bool IsInt32(this object o)
    {
        return int.TryParse(o.ToString(), out int _);
    }

    // object转整型
    public static int GetInt32(this object o)
    {
        return o.ToString().ToInt(-9999);
    }
}
