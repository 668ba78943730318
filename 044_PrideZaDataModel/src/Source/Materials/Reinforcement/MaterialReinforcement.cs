using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.Reinforcement;

/// <summary>
/// A source reinforcing steel given by its values.
/// </summary>
public abstract record MaterialReinforcement : MaterialParametricBase
{
    public BarSurface BarSurface { get; init; }
}
