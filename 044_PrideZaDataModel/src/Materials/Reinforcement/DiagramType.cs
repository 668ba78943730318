using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Materials.Reinforcement;

/// <summary>
/// Stress-strain diagram of reinforcing (and prestressing) steel.
/// </summary>
public enum DiagramType
{
    BilinearWithInclinedTopBranch,
    BilinearWithHorizontalTopBranch,
    UserDefined,
}
