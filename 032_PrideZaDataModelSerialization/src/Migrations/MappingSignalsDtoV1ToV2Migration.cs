using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.Dto.Abstraction;

namespace PrideZa.DataModel.Serialization.Migrations;

/// <summary>
/// v1 to v2 for MappingSignals. No wire-type change, so no primitive transform is
/// needed. <c>PathFound</c> is derived from <c>Coverage &gt; 0</c>.
/// </summary>
internal sealed class MappingSignalsDtoV1ToV2Migration : IDtoMigration
{
    /// <summary>
    /// Runs on version 1 "mapping-signals" records and yields version 2, the current version.
    /// </summary>
    public string TypeId => "mapping-signals";
    public int FromVersion => 1;

    /// <summary>
    /// Copies every v1 member verbatim into a new v2 DTO.
    /// </summary>
    public IVersionedDto Apply(
        IVersionedDto source,
        IDtoMigrationSet set)
    {
        // A direct cast: any other record type throws InvalidCastException.
        MappingSignalsDto_v1 s = (MappingSignalsDto_v1)source;

        // v1 has no PathFound, so it is derived from Coverage. For example, 0.0 gives false and
        // 0.25 gives true; a negative or NaN Coverage also gives false. The nine fractional score
        // fields and the two axial-opposition fields added in v2 are not set. They stay 0, which
        // is the value omitted on write.
        return new MappingSignalsDto_v2
        {
            StartNodeFound = s.StartNodeFound,
            EndNodeFound = s.EndNodeFound,
            StartValidEndNodeCount = s.StartValidEndNodeCount,
            EndValidEndNodeCount = s.EndValidEndNodeCount,
            StartSignatureMatch = s.StartSignatureMatch,
            EndSignatureMatch = s.EndSignatureMatch,
            HasGap = s.HasGap,
            GapPosition = s.GapPosition,
            UniquenessMargin = s.UniquenessMargin,
            MutualMatch = s.MutualMatch,
            PathFound = s.Coverage > 0,
            Coverage = s.Coverage,
            StartEndType = s.StartEndType,
            EndEndType = s.EndEndType,
            OverhangLength = s.OverhangLength,
            StartNeighborsUnmapped = s.StartNeighborsUnmapped,
            EndNeighborsUnmapped = s.EndNeighborsUnmapped,
            StartEccentricityX = s.StartEccentricityX,
            EndEccentricityX = s.EndEccentricityX,
            AllCollectedOffAxis = s.AllCollectedOffAxis,
        };
    }
}
