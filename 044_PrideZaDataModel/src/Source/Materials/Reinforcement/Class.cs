using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.Reinforcement;

/// <summary>
/// Ductility class of EN reinforcement; the values follow the exchange model's enum, cast by number.
/// </summary>
public enum Class
{
    A,
    B,
    C,
}
