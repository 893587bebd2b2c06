// Stand-in for DevExpress: namespaces that EntityServices files import without using any of their
// types. Each holds one internal marker so that the using directive resolves; nothing else.
namespace DevExpress.Data.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.About { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Filtering.Internal { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Text.Internal { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Filter.Functions { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Parameters { internal static class NamespaceMarker { } }
