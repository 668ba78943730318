/*
 * AaC comes first, so an unset value is AaC. Inserting a new name anywhere shifts the numeric
 * values of every name after it.
 */
namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How an operation joins its items.
/// </summary>
public enum ConnectionType
{
    AaC,
    AddedMember,
    Beam,
    Bolted,
    Bolts,
    BottomSplice,
    Column,
    Cylindrical,
    ExistingMember,
    FilletWeld,
    FilletWelds,
    Group,
    H,
    InsideWeld,
    NonSymmetric,
    Rectangular,
    Single,
    SlipResistantConnectionToBeam,
    StatV,
    StiffenedPlate,
    Symmetric,
    TopSplice,
    V,
    Weld,
    WeldToBeam,
    Welded,
}
