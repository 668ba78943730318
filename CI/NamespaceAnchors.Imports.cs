// The open-model generator (078) imports these namespaces of the CI family without using any type
// from them. A namespace exists only through a type, so each gets this internal marker and the
// caller's using directives stay as written.
namespace CI.ServicesCommon
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.ServicesCommon.Connection
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.ServicesCommon.CheckMember
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.Conversion
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.Conversion.Common
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructuralElements
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.SM.Connections.BasicIntf
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.CodeBackEnd.DataTransformations.Shapes
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.OpenModelImport.AbstractConversionParts
{
	internal static class NamespaceAnchor
	{
	}
}
