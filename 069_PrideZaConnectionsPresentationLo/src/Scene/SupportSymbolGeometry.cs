/*
 * Builds the 2D outline regions of a support symbol for a segment end type, inside a
 * width-by-height box centred on the origin; unknown end types and non-positive sizes give an
 * empty list.
 */
using SyneLin.Connections.Model;
using PrideZa.Geometry;
using System;
using System.Collections.Generic;

namespace PrideZa.Connections.PresentationLogic.Scene;

public static class SupportSymbolGeometry
{
    public static IReadOnlyList<Region2D> CreateRegions(BeamSegmentEndFlags endType, double width, double height)
    {
        // At maps unit coordinates in [-0.5, 0.5] onto the box; for example, width 10 turns x =
        // -0.4 into -4, so each bar below is one tenth of the box wide.
        Point2D At(double x, double y) => new Point2D(x * width, y * height);
        static PolyLine2D Quad(Point2D first, Point2D second, Point2D third, Point2D fourth)
        {
            return new PolyLine2DBuilder()
                .AddLine(first, second)
                .AddLine(second, third)
                .AddLine(third, fourth)
                .AddLine(fourth, first)
                .Build();
        }

        if (width <= 0 || height <= 0)
        {
            return Array.Empty<Region2D>();
        }

        PolyLine2D frame = Quad(At(-0.5, 0.5), At(-0.5, -0.5), At(0.5, -0.5), At(0.5, 0.5));
        // Pinned fills the whole box, Vertical and Horizontal are two edge bars each, Fixed is the
        // outer square with an inner square from -0.4 to 0.4 passed with it, and NodalSupport is a
        // cross of two bars 0.2 units wide.
        return endType switch
        {
            BeamSegmentEndFlags.Pinned => new[] { new Region2D(frame) },
            BeamSegmentEndFlags.Vertical => new[]
            {
                new Region2D(Quad(At(-0.5, 0.5), At(-0.5, -0.5), At(-0.4, -0.5), At(-0.4, 0.5))),
                new Region2D(Quad(At(0.4, 0.5), At(0.4, -0.5), At(0.5, -0.5), At(0.5, 0.5))),
            },
            BeamSegmentEndFlags.Horizontal => new[]
            {
                new Region2D(Quad(At(-0.5, 0.5), At(-0.5, 0.4), At(0.5, 0.4), At(0.5, 0.5))),
                new Region2D(Quad(At(-0.5, -0.4), At(-0.5, -0.5), At(0.5, -0.5), At(0.5, -0.4))),
            },
            BeamSegmentEndFlags.Fixed => new[]
            {
                new Region2D(frame, new[]
                {
                    Quad(At(-0.4, 0.4), At(0.4, 0.4), At(0.4, -0.4), At(-0.4, -0.4)),
                }),
            },
            BeamSegmentEndFlags.NodalSupport => new[]
            {
                new Region2D(Quad(At(-0.1, -0.5), At(0.1, -0.5), At(0.1, 0.5), At(-0.1, 0.5))),
                new Region2D(Quad(At(-0.5, -0.1), At(0.5, -0.1), At(0.5, 0.1), At(-0.5, 0.1))),
            },
            _ => Array.Empty<Region2D>(),
        };
    }
}
