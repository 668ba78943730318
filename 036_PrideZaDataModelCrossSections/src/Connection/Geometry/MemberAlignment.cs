/*
 * Values of Member.Align; an unset member reads as None, the first value.
 */
namespace PrideZa.DataModel.Connection.Geometry;

public enum MemberAlignment
{
    None,
    Above,
    Below,
    OnPlate,
}
