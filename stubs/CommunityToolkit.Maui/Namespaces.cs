// Stand-in for toolkit namespaces that the app imports (using directives) but calls nothing from:
// CommunityToolkit.Maui.Alerts, .Core, .Core.Extensions and .Extensions. Each holds only a marker
// so that the imports resolve.
namespace CommunityToolkit.Maui.Alerts { static class NamespaceMarker { } }
namespace CommunityToolkit.Maui.Core { static class NamespaceMarker { } }
namespace CommunityToolkit.Maui.Core.Extensions { static class NamespaceMarker { } }
namespace CommunityToolkit.Maui.Extensions { static class NamespaceMarker { } }
