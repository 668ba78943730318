/*
 * Concrete of the HKG kind, given only by Name and OriginalId.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record ConcreteHKGMaterialByName : ConcreteMaterialByName;
