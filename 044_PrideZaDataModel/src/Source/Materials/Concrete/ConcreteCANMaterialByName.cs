/*
 * Concrete of the CAN kind, given only by Name and OriginalId.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record ConcreteCANMaterialByName : ConcreteMaterialByName;
