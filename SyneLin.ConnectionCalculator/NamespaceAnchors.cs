// Callers import these namespaces of the family (SyneLin.ConnectionCalculator.Calculators.Bolt and
// .Calculators.Weld in 006, .Rules.Fastener in 119, .CalculationModel in 047) without using a type
// from them. A namespace exists only through a type, so each gets this internal marker and the
// callers' using directives stay as written.
namespace SyneLin.ConnectionCalculator.Calculators.Bolt
{
	internal static class NamespaceAnchor
	{
	}
}

namespace SyneLin.ConnectionCalculator.Calculators.Weld
{
	internal static class NamespaceAnchor
	{
	}
}

namespace SyneLin.ConnectionCalculator.Rules.Fastener
{
	internal static class NamespaceAnchor
	{
	}
}

namespace SyneLin.ConnectionCalculator.CalculationModel
{
	internal static class NamespaceAnchor
	{
	}
}
