/*
 * Concrete of the CHN kind, given only by Name and OriginalId.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record ConcreteCHNMaterialByName : ConcreteMaterialByName;
