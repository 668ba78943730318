/*
 * Runs connection detection through a strategy chosen up front. The factory builds one strategy
 * per algorithm from a single set of tolerances. The service holds one strategy and forwards each
 * detection call to it, filling in the default end positions.
 */
using System;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.Converters.Geometric.Position;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.ConnectionDetection;

/// <summary>
/// Detects the connections of a physical model with the strategy it was given.
/// </summary>
public sealed class ConnectionDetectionService
{
    /// <summary>
    /// Fixed at construction, so every Detect call on one service uses the same algorithm.
    /// </summary>
    private readonly IConnectionDetectionStrategy _strategy;

    public ConnectionDetectionService(IConnectionDetectionStrategy strategy)
    {
        // A null strategy fails here, at construction, rather than on the first Detect call.
        _strategy = strategy ?? throw new ArgumentNullException(nameof(strategy));
    }

    /// <inheritdoc cref="IConnectionDetectionStrategy.Detect(SourceModelPhysical, MemberEndPositions, Func{int, ConnectedElementRole?}, SegmentPositions)"/>
    public ConnectionMapping Detect(SourceModelPhysical model, MemberEndPositions endPositions, Func<int, ConnectedElementRole?> decidedRoleOf = null, SegmentPositions positions = null)
    {
        ArgumentNullException.ThrowIfNull(model);
        // A null endPositions falls back to the ends as modelled; decidedRoleOf and positions are
        // passed on as given, null included.
        return _strategy.Detect(model, endPositions ?? MemberEndPositions.AsModelled, decidedRoleOf, positions);
    }
}

/// <summary>
/// Creates the strategy of each <see cref="ConnectionDetectionAlgorithm"/> with one set of tolerances.
/// </summary>
public sealed class ConnectionDetectionStrategyFactory(double epsilonLoad, double epsilonGeom, double angleTolerance, IConnectionDetectionLogger logger = null)
    : IConnectionDetectionStrategyFactory
{
    /// <summary>
    /// The bounding-box strategy takes no angle tolerance because it never splits a joint; an enum
    /// value with no case throws.
    /// </summary>
    public IConnectionDetectionStrategy Create(ConnectionDetectionAlgorithm algorithm) => algorithm switch
    {
        ConnectionDetectionAlgorithm.AttachmentGraph => new AttachmentGraphConnectionDetection(epsilonLoad, epsilonGeom, angleTolerance, logger),
        ConnectionDetectionAlgorithm.AttachmentCluster => new AttachmentClusterConnectionDetection(epsilonLoad, epsilonGeom, angleTolerance, logger),
        ConnectionDetectionAlgorithm.BoundingBox => new BoundingBoxConnectionDetection(epsilonLoad, epsilonGeom, logger),
        _ => throw new ArgumentOutOfRangeException(nameof(algorithm), algorithm, null),
    };
}
