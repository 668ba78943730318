/*
 * Steel of the USA kind, known only by Name and OriginalId.
 */
using PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Source.Materials.Steel;

public record SteelUSAMaterialByName : SteelMaterialByName;
