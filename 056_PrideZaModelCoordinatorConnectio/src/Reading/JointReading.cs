using System.Collections.Generic;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Reading;

/// <summary>
/// A joint as read from the model: its members and whatever was found wrong about it.
/// </summary>
internal sealed class JointReading
{
    /// <summary>The `connectionId` of the joint.</summary>
    public required int Id { get; init; }

    /// <summary>The connection's Name.</summary>
    public required string Name { get; init; }

    /// <summary>The members of the joint.</summary>
    public required List<MemberReading> Members { get; init; }

    /// <summary>What was found wrong about the joint.</summary>
    public required List<Problem> Problems { get; init; }
}
