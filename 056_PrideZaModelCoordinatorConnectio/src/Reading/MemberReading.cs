namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Reading;

/// <summary>
/// A joint member as read from the model: the id and the geometry the connection comparison is built on.
/// </summary>
internal sealed class MemberReading
{
    /// <summary>The `memberId` of the member.</summary>
    public required int Id { get; init; }

    /// <summary>The unit vector of the member's axis (Lcs axis x).</summary>
    public required double[] Direction { get; init; }

    /// <summary>The roll vector of the member's Lcs axis y.</summary>
    public required double[] RollY { get; init; }

    /// <summary>The roll vector of the member's Lcs axis z.</summary>
    public required double[] RollZ { get; init; }

    /// <summary>The cross-section shape.</summary>
    public required SectionShape Shape { get; init; }

    /// <summary>The name of the cross-section.</summary>
    public required string Section { get; init; }

    /// <summary>The name of the material.</summary>
    public required string Material { get; init; }

    /// <summary>True if the member is continuous.</summary>
    public required bool Continuous { get; init; }

    /// <summary>A point of the member.</summary>
    public required double[] Point { get; init; }

    /// <summary>A reference point of the member.</summary>
    public required double[] RefPoint { get; init; }

    /// <summary>True if the member's local coordinate system is reversed.</summary>
    public required bool LcsReversed { get; init; }
}
