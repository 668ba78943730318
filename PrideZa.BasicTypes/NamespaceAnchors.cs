// Callers import this namespace (PrideZa.BasicTypes in 058 and 029) without using a type from it.
// A namespace exists only through a type, so it gets this internal marker and the callers' using
// directives stay as written.
namespace PrideZa.BasicTypes
{
	internal static class NamespaceAnchor
	{
	}
}
