// Callers import these namespaces of the part (PrideZa.ConnectionBasicTypes.SteelTypes and
// .SharedSettings.Models.RUS in 119's code bridges, .BasicData.Materials in 114) without using a
// type from them. A namespace exists only through a type, so each gets this internal marker and the
// callers' using directives stay as written.
namespace PrideZa.ConnectionBasicTypes.SteelTypes
{
	internal static class NamespaceAnchor
	{
	}
}

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.RUS
{
	internal static class NamespaceAnchor
	{
	}
}

namespace PrideZa.ConnectionBasicTypes.BasicData.Materials
{
	internal static class NamespaceAnchor
	{
	}
}
