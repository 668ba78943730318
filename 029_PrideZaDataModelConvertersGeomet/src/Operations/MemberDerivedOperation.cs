/*
 * Pairs a connection operation with the SourceId of the member it was derived from.
 */
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Single source of truth for building a <see cref="ConnectionDesignOperation"/> from a TBM member.
/// It tags every member derived operation with its <see cref="ConnectionDesignOperation.SourceId"/>, so the
/// 3D membership pass can attach those targets to the member's operation paths.
/// </summary>
public static class MemberDerivedOperation
{
  /// <summary>
  /// Only the member's SourceId is kept, not the member itself, and the operation is stored as
  /// passed.
  /// </summary>
  public static ConnectionDesignOperation Of(DataModel.Connection.Operations.Operation operation, Member member) =>
    new() { Operation = operation, SourceId = member.SourceId };
}
