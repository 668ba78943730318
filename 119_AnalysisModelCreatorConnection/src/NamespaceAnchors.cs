// The RUS code bridge imports PrideZa.GeneralModel.Materials.SteelTypes without using a type from
// it, and no part holds that family. A namespace exists only through a type, so it gets this
// internal marker and the using directive stays as written.
namespace PrideZa.GeneralModel.Materials.SteelTypes
{
	internal static class NamespaceAnchor
	{
	}
}
