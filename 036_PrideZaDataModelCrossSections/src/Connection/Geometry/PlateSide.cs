/*
 * Sides used by MemberPlateReference.Side and by the operations' PlateSide; an unset value reads
 * as Start, the first member.
 */
namespace PrideZa.DataModel.Connection.Geometry;

public enum PlateSide
{
    Start,
    End,
    Top,
    Bottom,
    Left,
    Right,
    Front,
    FrontSide,
    Back,
    Rear,
    Both,
    Middle,
    Line,
    Rectangular,
    PlateSideTopFlange,
    PlateSideBottomFlange,
    PlateSideWeb,
    PlateSideBoth,
}
