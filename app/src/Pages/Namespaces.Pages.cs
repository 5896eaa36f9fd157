// Namespaces the page files import that hold no type of their own.
namespace ExcelCmpApp.Main界面 { }
namespace DataCollect.Common { }
