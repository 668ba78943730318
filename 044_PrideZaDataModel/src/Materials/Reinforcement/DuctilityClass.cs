using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Materials.Reinforcement;

/// <summary>
/// Ductility class of AS/NZS 4671 reinforcement.
/// </summary>
public enum DuctilityClass
{
    L,
    N,
}
