/*
 * Concrete of the EN kind, given only by Name and OriginalId.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record ConcreteENMaterialByName : ConcreteMaterialByName;
