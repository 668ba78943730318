// 119 (CodeBridgeCHN) imports SyneLin.Connections.Model.Helpers without using a type from it. A
// namespace exists only through a type, so it gets this internal marker and the caller's using
// directive stays as written.
namespace SyneLin.Connections.Model.Helpers
{
	internal static class NamespaceAnchor
	{
	}
}
