// Callers import this namespace of the family (CI.Connections.CalculationModel.Generic in 119's
// AISC and AUS code bridges) without using a type from it. A namespace exists only through a type,
// so it gets this internal marker and the callers' using directives stay as written.
namespace CI.Connections.CalculationModel.Generic
{
	internal static class NamespaceAnchor
	{
	}
}
