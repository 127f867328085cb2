// Stand-in for FarPoint Spread for WinForms (see Win.cs): namespaces that the project names in using lines but
// takes no type from. Each holds one internal marker so that the namespace exists.
namespace FarPoint { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Spread.UndoRedo { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Spread.Print { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Spread.UI { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Spread.Fill { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Spread.CellTypes { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Spread.CellType.DynamicCellType { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Spread.ConditionalFormatting { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Spread.EditCell { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Spread.EditingControls { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Chart { internal static class NamespaceMarker { } }
namespace FarPoint.CalcEngine { internal static class NamespaceMarker { } }
namespace FarPoint.PluginCalendar.WinForms.CellType { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Spread.Excel8 { internal static class NamespaceMarker { } }
namespace FarPoint.Win.Spread.DefaultEditor { internal static class NamespaceMarker { } }
