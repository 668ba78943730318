/*
 * Maps each operation to a fixed priority number used to order operations before they are applied,
 * lowest first. The number comes from the operation's type and, for cuts, from what they cut by
 * and which member they target.
 */
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Fixed priority for how operations are applied, lowest first.
///
/// A plain member-targeted cut is applied at its <c>CutBy</c> work plane, so it can run against geometry
/// that another operation first removes; because it never merges with anything later, such a cut must
/// come first. Every level below is by type instead of by name, since names carry no such meaning:
/// negative-volume members cut the plate, stiffening members add geometry the plates cut against,
/// plate cuts and the remaining cuts follow the plates created before them, fasteners are placed
/// through that geometry, and welds record the surfaces everything else produced.
/// </summary>
public static class OperationSortOrder
{
  /// <summary>
  /// Arms are tried top to bottom, so the level-0 cut arm must stay above the general CutOperation
  /// arm. A work-plane cut whose Member is a StiffeningMemberTarget falls through to 3, and any
  /// type not listed gets 6.
  /// </summary>
  public static int Get(Operation op) =>
    op switch
    {
      WorkPlaneOperation => 0,
      CutOperation cut when cut.CutBy is WorkPlaneTarget && !CutsAnOperationMember(cut) => 0,

      NegativeVolumeMemberOperation or NegativeVolumePlateOperation => 1,
      StiffeningMemberOperation or StiffeningPlateOperation => 2,
      PlateCutOperation or CutOperation => 3,

      BoltGridOperation or AnchorGridOperation or PinGridOperation => 4,
      WeldOperation => 5,
      _ => 6,
    };

  // Only a cut that targets another cut's operation member has to settle over it, because the two
  // share carrier geometry and a shape-mixing boolean would fragment it. Solid members are excluded:
  // they only exist while their owner is valid, so the owner, not the sort, settles them.
  private static bool CutsAnOperationMember(CutOperation cut) =>
    cut.Member is StiffeningMemberTarget or NegativeVolumeMemberTarget or StubMemberTarget;
}
