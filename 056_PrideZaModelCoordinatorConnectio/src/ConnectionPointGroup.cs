using System.Collections.Generic;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity;

/// <summary>
/// A group of connections of the same geometry.
/// </summary>
/// <param name="ReferenceId">
/// The `connectionId` of the group's reference connection.
/// </param>
/// <param name="ConnectionPointIds">
/// The `connectionId`s of the connections of the group, ordered ascending.
/// </param>
public sealed record ConnectionPointGroup(
    int ReferenceId,
    IReadOnlyList<int> ConnectionPointIds);
