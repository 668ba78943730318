namespace PrideZa.ModelCoordinator.ConnectionSimilarity;

/// <summary>
/// A connection that could not be arranged into a group.
/// </summary>
/// <param name="ConnectionPointId">The `connectionId` of the connection.</param>
/// <param name="Reason">Why the connection could not be arranged into a group.</param>
/// <param name="Message">A human-readable description of the problem.</param>
public sealed record NotGroupedConnectionPoint(
    int ConnectionPointId,
    NotGroupedReason Reason,
    string Message);
