using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Migrations;

/// <summary>
/// Upgrades a version 1 <see cref="MemberEndNormalizationDto_v1" /> to version 2.
/// </summary>
/// <remarks>
/// Every member carries over unchanged.
/// </remarks>
internal sealed class MemberEndNormalizationDtoV1ToV2Migration : IDtoMigration
{
    /// <inheritdoc />
    /// <inheritdoc />
    public string TypeId => "member-end-normalization";

    /// <inheritdoc />
    /// <inheritdoc />
    public int FromVersion => 1;

    /// <inheritdoc />
    /// <inheritdoc />
    public IVersionedDto Apply(IVersionedDto source, IDtoMigrationSet set)
    {
        // The cast relies on being handed only version 1 member-end-normalization documents, which
        // TypeId and FromVersion select.
        MemberEndNormalizationDto_v1 normalization = (MemberEndNormalizationDto_v1)source;
        // Even though nothing changes, a new object is built because a DTO's version is given by
        // its type. Without this step a version 1 document could never reach version 3.
        return new MemberEndNormalizationDto_v2
        {
            Outcome = normalization.Outcome, Applied = normalization.Applied, Move = normalization.Move, AxisGap = normalization.AxisGap, CounterpartName = normalization.CounterpartName, Limit = normalization.Limit,
        };
    }
}
