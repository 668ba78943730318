// Callers import these foundation namespaces (CI.BasicTypes in 047, 058, 066, 071; CI.Geometry in
// 058, 066; CI.Tools in 066; CI.Geometry3D.CoordinateSystem in 066; CI.Geometry3D.LCS in 119;
// CI.Result and CI.CrossSection.Shapes in 058)
// without using any type from them. A namespace exists only through a type, so each gets this
// internal marker and the callers' using directives stay as written.
namespace CI.BasicTypes
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.Geometry
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.Tools
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.Geometry3D.CoordinateSystem
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.Geometry3D.LCS
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.Result
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.CrossSection.Shapes
{
	internal static class NamespaceAnchor
	{
	}
}
