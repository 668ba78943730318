// Callers import this namespace of the family (SyneLin.Connections.Extentions in 058) without using
// a type from it. A namespace exists only through a type, so it gets this internal marker and the
// callers' using directives stay as written.
namespace SyneLin.Connections.Extentions
{
	internal static class NamespaceAnchor
	{
	}
}
