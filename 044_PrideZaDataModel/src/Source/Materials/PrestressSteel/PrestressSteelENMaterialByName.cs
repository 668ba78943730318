/*
 * Prestressing steel of the EN kind, known only by its name.
 */
using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.PrestressSteel;

public record PrestressSteelENMaterialByName : PrestressSteelMaterialByName;
