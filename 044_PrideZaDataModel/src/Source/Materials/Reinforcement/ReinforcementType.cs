using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.Reinforcement;

/// <summary>
/// The values follow the exchange model's enum, cast by number.
/// </summary>
public enum ReinforcementType
{
    Bars,
    Wires,
    Mesh,
}
