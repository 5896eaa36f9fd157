namespace ixnotia.Mappers
{
    /// <summary>Start-up calls left by the obfuscator: nothing to do.</summary>
    internal static class TestAnnotation
    {
        internal static void DisableAnnotation() { }
        internal static void CreateAnnotation() { }
        internal static void IncludeAnnotation() { }
        /// <summary>Hidden string: the number as text.</summary>
        internal static string AssetAnnotation(int n) => n.ToString();
    }

    internal static class ReponseTestMapper
    {
        internal static void ExcludeItem() { }
    }
}

namespace ixnotia.Common { }
namespace ixnotia.PO { }
namespace ixnotia.Security { }
