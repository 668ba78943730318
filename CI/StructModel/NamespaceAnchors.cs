// Callers import these namespaces of the structural-model family without using any type from
// them so far (006, 099, 100, 119 and the presenters 066, 078). A namespace exists only through a
// type, so each gets this internal marker and the callers' using directives stay as written.
namespace CI.StructModel.Libraries.Section
{
	/// <summary>
	/// Static and empty, it can be neither created nor given state; only its presence counts, so
	/// deleting it while the namespace holds no other type drops the namespace and breaks every
	/// using directive that names it.
	/// </summary>
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Libraries.CrossSection.SteelCrossSection
{
	/// <summary>
	/// The same class name recurs in each namespace of this file without clashing, because every
	/// full name differs.
	/// </summary>
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Libraries.CrossSection.ThinWall
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Libraries.LoadCase
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.GeometryToolsWrappers
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.StructureExtensions
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Structure.StructureExtensions
{
	/// <summary>
	/// This is a different namespace from CI.StructModel.StructureExtensions above, so each needs
	/// its own marker.
	/// </summary>
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Structure.DStructure
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Structure.CrossSection
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Simple
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Shapes
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.ServicesInput
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Services
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.SectionProfile
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Profile
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Materials
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Mappings
{
	/// <summary>
	/// Once a real type lives in this namespace, that type keeps it in existence and the marker is
	/// no longer what does.
	/// </summary>
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Loading.LoadForce
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Loading.General
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Geometry
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Genetic
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Force
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Conversions
{
	internal static class NamespaceAnchor
	{
	}
}

namespace CI.StructModel.Conversion.ExpandedImport
{
	/// <summary>
	/// Declaring this nested namespace also brings CI.StructModel.Conversion into existence, which
	/// is distinct from CI.StructModel.Conversions.
	/// </summary>
	internal static class NamespaceAnchor
	{
	}
}
