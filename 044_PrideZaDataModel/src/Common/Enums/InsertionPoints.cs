namespace PrideZa.DataModel.Common.Enums;

/// <summary>
/// The point of a cross-section that lies on the member's reference line.
/// </summary>
public enum InsertionPoints
{
    CenterMiddle,
    LeftBottom,
    LeftMiddle,
    LeftTop,
    MiddleBottom,
    MiddleTop,
    RightBottom,
    RightMiddle,
    RightTop,
    Top21,
    Top22,
    Top23,
    Top31,
    Top32,
}
