/*
 * Surface that every reinforcement record inherits; an unset one reads Smooth.
 */
using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Materials.Reinforcement;

public enum BarSurface
{
    Smooth,
    Ribbed,
}
