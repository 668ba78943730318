namespace PrideZa.Common.Renderer.Core;

/// <summary>What a visitor of a <see cref="BoundingVolumeHierarchy"/> says of a node's bounds.</summary>
internal enum BvhVisit
{
    /// <summary>Nothing below passes: the subtree is skipped.</summary>
    Exclude,

    /// <summary>Some of what is below may pass: its children are tested.</summary>
    Enter,

    /// <summary>Everything below lies inside the tested volume: its children are entered with the inside flag set.</summary>
    EnterInside,
}

/// <summary>Asked at every node a traversal of a <see cref="BoundingVolumeHierarchy"/> reaches.</summary>
internal interface IBvhVisitor
{
    /// <summary>Whether to go below an interior node, given whether an ancestor was found wholly inside.</summary>
    BvhVisit Enter(in BvhEntry entry, bool inside);

    /// <summary>A leaf holding <paramref name="item"/> was reached.</summary>
    void Leaf(int item, in BvhEntry entry, bool inside);
}
