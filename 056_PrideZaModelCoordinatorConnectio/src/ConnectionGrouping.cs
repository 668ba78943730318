using System.Collections.Generic;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity;

/// <summary>
/// The result of the <see cref="SimilarConnections.Group(SyneLin.OpenModel.OpenModel, System.Threading.CancellationToken)"/>:
/// connections of the model arranged into groups of connections of the same geometry and connection points that
/// could not be arranged into groups.
/// </summary>
/// <param name="Groups">The groups of connections of the same geometry.</param>
/// <param name="NotGrouped">The connections that could not be grouped.</param>
public sealed record ConnectionGrouping(
    IReadOnlyList<ConnectionPointGroup> Groups,
    IReadOnlyList<NotGroupedConnectionPoint> NotGrouped);
