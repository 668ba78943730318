namespace PrideZa.Common.Renderer.Core;

using System;
using System.Collections.Generic;
using System.Linq;


/// <summary>A view's meshes from the finest to the coarsest, each standing to within a number of pixels.</summary>
/// <remarks>
///     A step back to a finer mesh (<see cref="DetailChain.Choose" />) is taken only once the size is past where it takes over by the hysteresis,
///     so the view does not swap back and forth around a threshold.
/// </remarks>
public sealed class DetailChain {
    /// <summary>A finer step is taken again only once the size is this much past where it takes over, so noise around it does not swap between them.</summary>
    private const float Hysteresis = 1.15f;
    /// <summary>
    /// Above every real level, so in Choose a dropped result always counts as coarser.
    /// </summary>
    internal const int Dropped = int.MaxValue;
    public DetailChain(IReadOnlyList<DetailStep> steps) {
        ArgumentNullException.ThrowIfNull(steps);
        int count = steps.Count;
        if (count > byte.MaxValue || count == 0) {
            throw new ArgumentException($"A chain needs 1 to {byte.MaxValue} steps, not {steps.Count}.", nameof(steps));
        }

        for (int level = 0; level < steps.Count; level++) {
            float below = steps[level].BelowPixels;
            // Thresholds must strictly fall from the finest step to the coarsest. NaN fails the
            // check above zero.
            bool finer = level > 0 && !(below < steps[level - 1].BelowPixels);
            if (!(below > 0.0f) || float.IsPositiveInfinity(below) || finer) {
                throw new ArgumentException($"Step {level} takes over below {below} px. Each step needs a finite size above zero, smaller than the step before it.", nameof(steps));
            }

            if (steps[level].Mesh == null && level != steps.Count - 1) {
                throw new ArgumentException($"Step {level} has no mesh. Only the last step may be nothing.", nameof(steps));
            }
        }

        Steps = new ReadOnlyArray<DetailStep>(steps.ToArray());
        // Holds every step's mesh, one fewer than the steps when the last step is nothing.
        Meshes = [.. steps.Where(step => step.Mesh is not null).Select(step => step.Mesh!)];
        MeshBounds = Meshes.Aggregate(Bounds3.Empty, (bounds, mesh) => bounds.Union(mesh.Data.Bounds));
        NothingBelowPixels = steps[steps.Count - 1].Mesh is null ? steps[steps.Count - 1].BelowPixels : 0.0f;
    }

    public IReadOnlyList<DetailStep> Steps { get; }
    internal Mesh[] Meshes { get; }

    /// <summary>Below this many pixels the whole chain is left out rather than standing for its coarsest step.</summary>
    internal float NothingBelowPixels { get; }

    /// <summary>The bounds of every mesh in the chain.</summary>
    internal Bounds3 MeshBounds { get; }

    /// <summary>What <paramref name="chain" />, measured at <paramref name="size" />, is drawn as: its meshes from the finest to the coarsest, from <c>0</c> to
    /// the count of them, or nothing at <see cref="Dropped" />.</summary>
    /// <remarks>
    ///     <paramref name="previous" /> is the step taken last. A step to something coarser is taken at once; a step back to something finer only
    ///     once the size is past the step's own threshold by the hysteresis.
    /// </remarks>
    internal static int Choose(DetailChain? chain, float dropBelowPixels, float size, int previous) {
        int coarsest = chain?.Meshes.Length ?? 0;
        // A previous level past the end is clamped to the coarsest, and Dropped is kept.
        if (previous > coarsest && previous != Dropped) {
            previous = coarsest;
        }

        int level = LevelAt(chain, dropBelowPixels, size, 1.0f);
        if (level >= previous) {
            // Coarser, or holding still: nothing to count against.
            return level;
        }

        // With steps at 100 and 50 pixels, a view at level 1 and a size of 105 stays at 1, since
        // 105 is under 115. It goes to 0 only at 115. A dropped chain likewise returns only at
        // 1.15 times the drop size.
        return Math.Min(previous, LevelAt(chain, dropBelowPixels, size, Hysteresis));
    }

    // The step <paramref name="size" /> falls in, with every threshold grown by <paramref name="scale" />.
    private static int LevelAt(DetailChain? chain, float dropBelowPixels, float size, float scale) {
        if (size < dropBelowPixels * scale) {
            return Dropped;
        }

        int level = 0;
        // Thresholds fall with each step, so the last one the size is under decides the level. A
        // null chain gives 0 unless the size is dropped.
        for (int count = 0; chain is not null && count < chain.Meshes.Length; count++) {
            if (size < chain.Steps[count].BelowPixels * scale) {
                level = count + 1;
            }
        }

        return level;
    }
}

/// <summary>A mesh and the size below which it stands in for what is coarser than it, in pixels on screen.</summary>
public readonly record struct DetailStep(Mesh? Mesh, float BelowPixels);
