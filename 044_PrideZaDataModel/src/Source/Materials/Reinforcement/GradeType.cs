using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.Reinforcement;

/// <summary>
/// Grade type of CSA G30.18 reinforcement (R: regular, W: weldable), parsed from the exchange model's text.
/// </summary>
public enum GradeType
{
    R,
    W,
}
