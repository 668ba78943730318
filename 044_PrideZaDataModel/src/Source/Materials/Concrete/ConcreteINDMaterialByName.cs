/*
 * Concrete of the IND kind, given only by Name and OriginalId.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record ConcreteINDMaterialByName : ConcreteMaterialByName;
