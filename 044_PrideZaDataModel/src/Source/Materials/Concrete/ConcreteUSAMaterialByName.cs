/*
 * Concrete of the USA kind, given only by Name and OriginalId.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record ConcreteUSAMaterialByName : ConcreteMaterialByName;
