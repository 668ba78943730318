namespace PrideZa.Common.Renderer.Core;

using PrideZa.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

/// <summary>The clip planes a view carries: changing them raises <see cref="Changed"/>, from whichever thread did that.</summary>
public sealed class ClipPlanes {
    /// <summary>The most planes a view takes.</summary>
    public const int MaxCount = 6;

    /// <summary>
    /// Replaced whole and never changed in place, so a reader holding the list keeps one consistent
    /// set.
    /// </summary>
    private IReadOnlyList<Plane3D> _planes;

    /// <summary>No planes: nothing is cut off.</summary>
    public ClipPlanes() : this([]) { }

    /// <summary>The given planes, checked the same way <see cref="Set"/> checks them.</summary>
    /// <exception cref="ArgumentException">There are too many of them or one has no normal.</exception>
    public ClipPlanes(IReadOnlyList<Plane3D> planes) {
        _planes = Validated(planes);
    }

    /// <summary>The planes in force, in model coordinates: a point on the visible side of every one is drawn and the rest are left out.</summary>
    public IReadOnlyList<Plane3D> Planes => Volatile.Read(in _planes);

    /// <summary>
    ///     Raised once a change is complete, from the thread that made it.
    /// </summary>
    public event Action<ClipPlanes>? Changed;

    /// <summary>
    ///     Replaces the planes, raising Changed once.
    /// </summary>
    /// <exception cref="ArgumentException">There are too many of them or one has no normal.</exception>
    public void Set(IReadOnlyList<Plane3D> planes) {
        // Validated throws before the write, so a refused set leaves the old planes in force and
        // raises nothing. Concurrent calls take no lock: the last write stays, and each call
        // raises the event.
        Volatile.Write(ref _planes, Validated(planes));
        Changed?.Invoke(this);
    }

    /// <summary>Throws when <paramref name="count"/> planes are more than a view takes.</summary>
    internal static void ThrowIfTooMany(int count, string parameterName) {
        if (count > MaxCount) {
            throw new ArgumentException($"A view takes at most {6} clip planes, not {count}.", parameterName);
        }
    }

    // What Set promises: a view has at most the count it carries, and every plane has a finite point and a normal that is not zero.
    private static IReadOnlyList<Plane3D> Validated(IReadOnlyList<Plane3D> planes) {
        ArgumentNullException.ThrowIfNull(planes);

        // Copied first, so the checks and the stored planes see the same items, and later changes
        // to the caller's list do not reach them.
        Plane3D[] copy = planes.ToArray();
        ThrowIfTooMany(copy.Length, nameof(planes));

        foreach (Plane3D plane in copy) {
            Point3D point = plane.Point;
            bool usable =
                double.IsFinite(point.X) &&
                double.IsFinite(point.Y) &&
                double.IsFinite(point.Z) &&
                plane.Normal.MagnitudeSquared > 0.0;
            if (!usable) {
                throw new ArgumentException("A clip plane needs a finite point and a finite normal that is not zero.", nameof(planes));
            }
        }

        return Array.AsReadOnly(copy);
    }
}
