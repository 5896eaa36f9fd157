// Stand-in for the maker's bstlib library (not available): types that callers only import with `using static`.
namespace bstlib
{
    public enum EQQGroup { }
    public static class XzqhtkDmInfo { }
    public static class Xzqhmc { }
}
