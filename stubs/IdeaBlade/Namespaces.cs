// Stand-in for IdeaBlade DevForce: namespaces the project's files import without using any of their
// members. Each needs one type to exist in the assembly.
namespace IdeaBlade.Core { internal static class NamespaceMarker { } }
namespace IdeaBlade.EntityModel { internal static class NamespaceMarker { } }
namespace IdeaBlade.Messaging { internal static class NamespaceMarker { } }
namespace IdeaBlade.Persistence.Common { internal static class NamespaceMarker { } }
namespace IdeaBlade.Persistence.Linq { internal static class NamespaceMarker { } }
namespace IdeaBlade.Persistence.Rdb.Const { internal static class NamespaceMarker { } }
namespace IdeaBlade.Persistence.Rdb.Extensions { internal static class NamespaceMarker { } }
