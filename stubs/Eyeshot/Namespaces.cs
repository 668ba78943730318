// Stand-in for devDept Eyeshot: namespaces the renderers import but take no type from.
namespace devDept.Eyeshot.Control { internal static class NamespaceMarker { } }
namespace devDept.Eyeshot.Translators { internal static class NamespaceMarker { } }
namespace devDept.Eyeshot.Labels { internal static class NamespaceMarker { } }
