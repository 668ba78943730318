/*
 * The base of every reinforcement record, giving each of them a bar surface.
 */
using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Materials.Reinforcement;

/// <summary>
/// Reinforcing steel.
/// </summary>
public abstract record MaterialReinforcement : MaterialBase
{
    public BarSurface BarSurface { get; init; }
}
