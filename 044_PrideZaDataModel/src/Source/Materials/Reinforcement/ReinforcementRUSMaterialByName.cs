/*
 * Reinforcement of the RUS kind, given only by Name and OriginalId.
 */
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.Reinforcement;

public record ReinforcementRUSMaterialByName : ReinforcementMaterialByName;
