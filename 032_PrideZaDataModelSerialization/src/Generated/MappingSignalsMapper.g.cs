#nullable enable
using System;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Generated value-codec mapper for <c>MappingSignals</c> /
    /// <see cref="MappingSignalsDto_v2"/> (<c>mapping-signals</c> v2).
    /// </summary>
    internal sealed class MappingSignalsMapper : IValueDtoMapper<PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MappingSignals, MappingSignalsDto_v2>
    {
        /// <summary>Type identifier this mapper handles.</summary>
        public string TypeId { get { return "mapping-signals"; } }

        /// <summary>The version emitted on write / handled directly on read.</summary>
        public int Version { get { return 2; } }

        /// <inheritdoc/>
        public Type ValueType { get { return typeof(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MappingSignals); } }

        /// <inheritdoc/>
        public Type DtoType { get { return typeof(MappingSignalsDto_v2); } }

        /// <inheritdoc/>
        public MappingSignalsDto_v2 ToDto(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MappingSignals source, IDtoCaptureContext context)
        {
            return new MappingSignalsDto_v2
            {
                StartNodeFound = source.StartNodeFound,
                EndNodeFound = source.EndNodeFound,
                StartValidEndNodeCount = source.StartValidEndNodeCount,
                EndValidEndNodeCount = source.EndValidEndNodeCount,
                StartSignatureMatch = source.StartSignatureMatch,
                EndSignatureMatch = source.EndSignatureMatch,
                HasGap = source.HasGap,
                GapPosition = source.GapPosition,
                UniquenessMargin = source.UniquenessMargin,
                MutualMatch = source.MutualMatch,
                PathFound = source.PathFound,
                Coverage = source.Coverage,
                StartEndType = source.StartEndType,
                EndEndType = source.EndEndType,
                OverhangLength = source.OverhangLength,
                StartNeighborsUnmapped = source.StartNeighborsUnmapped,
                EndNeighborsUnmapped = source.EndNeighborsUnmapped,
                StartEccentricityX = source.StartEccentricityX,
                EndEccentricityX = source.EndEccentricityX,
                AllCollectedOffAxis = source.AllCollectedOffAxis,
            };
        }

        /// <inheritdoc/>
        public PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MappingSignals ToDomain(MappingSignalsDto_v2 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.MappingSignals
            {
                StartNodeFound = source.StartNodeFound,
                EndNodeFound = source.EndNodeFound,
                StartValidEndNodeCount = source.StartValidEndNodeCount,
                EndValidEndNodeCount = source.EndValidEndNodeCount,
                StartSignatureMatch = source.StartSignatureMatch,
                EndSignatureMatch = source.EndSignatureMatch,
                HasGap = source.HasGap,
                GapPosition = source.GapPosition,
                UniquenessMargin = source.UniquenessMargin,
                MutualMatch = source.MutualMatch,
                PathFound = source.PathFound,
                Coverage = source.Coverage,
                StartEndType = source.StartEndType,
                EndEndType = source.EndEndType,
                OverhangLength = source.OverhangLength,
                StartNeighborsUnmapped = source.StartNeighborsUnmapped,
                EndNeighborsUnmapped = source.EndNeighborsUnmapped,
                StartEccentricityX = source.StartEccentricityX,
                EndEccentricityX = source.EndEccentricityX,
                AllCollectedOffAxis = source.AllCollectedOffAxis,
            };
        }
    }
}
