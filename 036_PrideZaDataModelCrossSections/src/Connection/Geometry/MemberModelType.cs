/*
 * Values of MemberBase.ModelType; left unset, a member is Beam.
 */
namespace PrideZa.DataModel.Connection.Geometry;

public enum MemberModelType
{
    Beam,
    Column,
    BoltedMember,
    WithThickness,
    BarNode,
    BarMassNode,
    BarBuckling,
    BarRigid,
}
