namespace PrideZa.DataModel.Common.Enums;

/// <summary>
/// Where an element lies relative to the axis it is placed on.
/// </summary>
public enum Alignment
{
    CenterOfGravity,
    AboveAxis,
    BelowAxis,
    LeftOfAxis,
    RightOfAxis,
    LeftTopCorner,
    RightTopCorner,
    MidLeft,
    MidRight,
}
