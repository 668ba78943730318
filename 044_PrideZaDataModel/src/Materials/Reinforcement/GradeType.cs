using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Materials.Reinforcement;

/// <summary>
/// Grade type of CSA G30.18 reinforcement (R: regular, W: weldable).
/// </summary>
public enum GradeType
{
    R,
    W,
}
