/*
 * Holds a hooked cast-in anchor's length and hook length, an optional anchor assembly, and
 * optional user-placed positions and slotted holes.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Fasteners;

namespace PrideZa.DataModel.Connection.Anchors;

/// <summary>
/// A cast-in anchor with a hooked end.
/// </summary>
public record HookedAnchor : Anchor
{
    public double AnchorLength { get; init; }

    public double HookLength { get; init; }

    [Reference]
    public AnchorAssembly? AnchorAssembly
    {
        get => GetRefNullable<AnchorAssembly>();
        // The assembly goes through the entity's reference helpers instead of a backing field.
        init => SetRef(value);
    }

    public IReadOnlyList<FastenerPositionWithSlottedHoles>? UserPositions { get; init; }

    public IReadOnlyList<SlottedHole>? SlottedHoles { get; init; }
}
