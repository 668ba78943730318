using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Materials.Reinforcement;

/// <summary>
/// Ductility class of EN reinforcement.
/// </summary>
public enum Class
{
    A,
    B,
    C,
}
