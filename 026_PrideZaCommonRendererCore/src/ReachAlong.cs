/*
 * Defines a callback that takes an origin and read-only directions and writes its results into
 * caller-supplied reach and farthest spans.
 */
using System;
using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

public delegate void ReachAlong(Point3D origin, ReadOnlySpan<Vector3> directions, Span<float> reach,
    Span<Vector3> farthest);
