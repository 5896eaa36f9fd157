// Stand-in for the DevExpress.XtraSpreadsheet.Commands/Localization/Menu namespaces, which the program only imports.
namespace DevExpress.XtraSpreadsheet.Commands { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSpreadsheet.Localization { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSpreadsheet.Menu { internal static class NamespaceMarker { } }
