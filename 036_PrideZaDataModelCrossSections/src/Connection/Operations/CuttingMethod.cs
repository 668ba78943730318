/*
 * Values of CutOperation.CuttingMethod. None comes first, so an unset cut reads as None; the rest
 * are in alphabetical order.
 */
namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How a cut is made.
/// </summary>
public enum CuttingMethod
{
    None,
    Angular,
    Blanking,
    Center,
    Cut,
    CutByFirst,
    CutBySecond,
    Grinded,
    HollowCut,
    JustToCutFirstElementType,
    JustToCutSecondElementType,
    KeepSection,
    LowerSegment,
    Perpendicular,
    Rectangular,
    Rolled,
    TwoPoints,
    UpperSegment,
    Vertical,
    Web,
}
