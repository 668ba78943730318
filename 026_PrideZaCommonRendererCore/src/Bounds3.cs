using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// An axis aligned box (an AABB in common graphics speak) in world space; an empty box is represented by inverted
/// bounds (<see cref="Empty" />), and further unions recover from such a start.
/// </summary>
/// <param name="Min">The corner with the smallest coordinates.</param>
/// <param name="Max">The corner with the largest coordinates.</param>
public readonly record struct Bounds3(Vector3 Min, Vector3 Max)
{
    /// <summary>The box holding nothing; unions with anything recover from it.</summary>
    public static Bounds3 Empty { get; } = new(
        new Vector3(float.PositiveInfinity),
        new Vector3(float.NegativeInfinity));

    /// <summary>Whether the box holds nothing.</summary>
    public bool IsEmpty => Min.X > Max.X || Min.Y > Max.Y || Min.Z > Max.Z;

    /// <summary>The midpoint.</summary>
    public Vector3 Center => (Min + Max) * 0.5f;

    /// <summary>The dimensions.</summary>
    public Vector3 Size => Max - Min;

    /// <summary>The tightest box around the points, <see cref="Empty" /> when there are none.</summary>
    public static Bounds3 FromPoints(ReadOnlySpan<Vector3> points)
    {
        // An empty span leaves the bounds inverted, which reads as empty.
        var min = new Vector3(float.PositiveInfinity);
        var max = new Vector3(float.NegativeInfinity);
        foreach (Vector3 point in points)
        {
            min = Vector3.Min(min, point);
            max = Vector3.Max(max, point);
        }

        return new Bounds3(min, max);
    }

    /// <summary>The smallest box holding both; unions with an empty box return the other one unchanged.</summary>
    public Bounds3 Union(Bounds3 other)
    {
        // Checking emptiness first also makes a box inverted on just one axis count as nothing.
        // Min/Max alone would keep its other axes.
        if (this.IsEmpty)
        {
            return other;
        }

        if (other.IsEmpty)
        {
            return this;
        }

        return new Bounds3(Vector3.Min(this.Min, other.Min), Vector3.Max(this.Max, other.Max));
    }

    /// <summary>The corner selected by the index's low three bits, each taking one axis from the minimum or maximum.</summary>
    internal Vector3 Corner(int index) => new(
        (index & 1) == 0 ? this.Min.X : this.Max.X,
        (index & 2) == 0 ? this.Min.Y : this.Max.Y,
        (index & 4) == 0 ? this.Min.Z : this.Max.Z);
}
