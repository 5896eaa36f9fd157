// Namespaces the files import that hold no type of their own.
namespace dalmetia.Base { }
namespace dalmetia.Common { }
namespace dalmetia.GridBill { }
namespace dalmetia.Others { }
namespace dalmetia.CommForms { }
namespace dalmetia.Constants { }
namespace dalmetia.Model { }
namespace dalmetia.Utils { }
namespace dalmetia.Protocols { }
namespace dalmetia.UC
{
    internal static class NamespaceMarker { }
}
