/*
 * Concrete of the AUS kind, given only by Name and OriginalId.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record ConcreteAUSMaterialByName : ConcreteMaterialByName;
