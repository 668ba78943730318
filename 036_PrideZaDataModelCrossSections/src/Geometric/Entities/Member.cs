using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Geometric.Entities;

/// <summary>
/// A structural member of the geometric model: a chain of segments.
/// </summary>
public record Member : Entity
{
    public string Name { get; init; }

    [Aggregate]
    public EntityList<MemberSegment> Segments
    {
        get => GetRefList<MemberSegment>();
        init => SetRefList(value);
    }

    /// <summary>
    /// Rotation of the member about its own x axis [rad].
    /// </summary>
    public double RotationX { get; init; }

    public bool MirrorY { get; init; }

    /// <summary>
    /// What the end normalization did to the start of the member; null when no normalization ran.
    /// </summary>
    public MemberEndNormalization? StartNormalization { get; init; }

    /// <summary>
    /// What the end normalization did to the end of the member; null when no normalization ran.
    /// </summary>
    public MemberEndNormalization? EndNormalization { get; init; }
}
