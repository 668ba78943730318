using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Migrations;

/// <summary>
/// Upgrades a version 2 <see cref="MemberEndNormalizationDto_v2" /> to version 3.
/// </summary>
/// <remarks>
/// Every member carries over unchanged.
/// </remarks>
internal sealed class MemberEndNormalizationDtoV2ToV3Migration : IDtoMigration
{
    /// <inheritdoc />
    /// <inheritdoc />
    public string TypeId => "member-end-normalization";

    /// <inheritdoc />
    /// <inheritdoc />
    public int FromVersion => 2;

    /// <inheritdoc />
    /// <inheritdoc />
    public IVersionedDto Apply(IVersionedDto source, IDtoMigrationSet set)
    {
        // The cast relies on being handed only version 2 member-end-normalization documents, which
        // TypeId and FromVersion select.
        MemberEndNormalizationDto_v2 normalization = (MemberEndNormalizationDto_v2)source;
        // This is a member-for-member copy into the version 3 type, the last step of the chain
        // from version 1.
        return new MemberEndNormalizationDto_v3
        {
            Outcome = normalization.Outcome, Applied = normalization.Applied, Move = normalization.Move, AxisGap = normalization.AxisGap, CounterpartName = normalization.CounterpartName, Limit = normalization.Limit,
        };
    }
}
