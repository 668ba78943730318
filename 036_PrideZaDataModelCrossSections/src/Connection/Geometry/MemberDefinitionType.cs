/*
 * Values of Member.DefinedBy; left unset, a member is TwoPoints.
 */
namespace PrideZa.DataModel.Connection.Geometry;

public enum MemberDefinitionType
{
    TwoPoints,
    DirAndLength,
    Projecting,
    ByAngle,
    ByStartOffset,
    ByEndOffset,
}
