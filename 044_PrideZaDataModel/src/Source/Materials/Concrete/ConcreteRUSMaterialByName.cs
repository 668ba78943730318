/*
 * Concrete of the RUS kind, given only by Name and OriginalId.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record ConcreteRUSMaterialByName : ConcreteMaterialByName;
