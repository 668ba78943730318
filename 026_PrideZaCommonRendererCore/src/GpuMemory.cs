namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Device memory at the allocations the engine can recompute its size from — never from the
/// driver, which counts differently per API and would move with the backend rather than with what
/// the scene holds.
/// </summary>
public readonly record struct GpuMemory
{
    /// <summary>The mesh library's two buffers — vertices and indices.</summary>
    public long Meshes { get; init; }

    /// <summary>What every visible model's record table, struct buffer and BVH node table occupies.</summary>
    public long InstanceBuffers { get; init; }

    /// <summary>Only the frames that exist: every attached host surface and the fixed ones.</summary>
    public long Targets { get; init; }

    /// <summary>The weighted-blended transparency set.</summary>
    public long TransparencyTargets { get; init; }

    /// <summary>Uploaded draw lists and what each record references.</summary>
    public long DrawLists { get; init; }

    /// <summary>The ID target per frame that has one.</summary>
    public long Picking { get; init; }

    /// <summary>
    /// Labels, Text, Overlays and Materials count toward Total but not toward Geometry, so they
    /// change the budget figure without changing the scene's size.
    /// </summary>
    public long Labels { get; init; }

    public long Text { get; init; }

    public long Overlays { get; init; }

    /// <summary>
    /// Every sub-total here must also appear in Total; one left out of that sum would be reported
    /// yet never compared against the budget.
    /// </summary>
    public long Materials { get; init; }

    /// <summary>Everything that rounds into the scene's size — meshes and the instance data built from them.</summary>
    public long Geometry => Meshes + InstanceBuffers;

    /// <summary>The sum; what the host's memory budget is compared against.</summary>
    public long Total => Geometry + Targets + TransparencyTargets + DrawLists + Picking + Labels + Text + Overlays + Materials;
}
