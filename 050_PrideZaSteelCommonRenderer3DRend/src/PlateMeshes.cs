using System;
using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using PrideZa.Geometry;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Point2D = PrideZa.Geometry.Point2D;
using Vector2D = PrideZa.Geometry.Vector2D;
using Circle2D = PrideZa.Geometry.Circle2D;
using Vector3D = devDept.Geometry.Vector3D;
using Line = devDept.Eyeshot.Entities.Line;
using Mesh = devDept.Eyeshot.Entities.Mesh;

namespace PrideZa.SteelCommon.Renderer3D.Renderers
{
    /// <summary>
    /// Builds plate solids by extruding a 2D outline, with its openings, along Z.
    /// </summary>
    internal static class PlateMeshes
    {
        /// <summary>Maximum angle between two facets of a facetted arc (5 degrees).</summary>
        private const double MaxFacetAngle = 0.08726646259971647;

        /// <summary>
        /// Tolerance that keeps a facet-count quotient lying a floating-point crumb above an
        /// exact integer from being rounded up to the next integer.
        /// </summary>
        private const double FacetCountTolerance = 1e-9;

        private const double ChordTolerance = 0.1;

        public static Mesh Create(Region2D geometry, double thickness)
        {
            // Zero or negative thickness, or an outline that yields no curve, gives a null mesh.
            if (thickness <= 0 || ToClosedCurve(geometry.Outline) is not {} outline)
            {
                return null;
            }

            var region = new Region(outline);
            foreach (var opening in geometry.Openings)
            {
                // An opening that yields no curve is dropped, and the plate is built without it.
                if (ToClosedCurve(opening) is {} curve)
                {
                    region.ContourList.Add(curve);
                }
            }

            // Shifting by half the thickness centres the plate on Z = 0, e.g. thickness 20 spans
            // -10 to 10.
            region.Translate(new Vector3D(0, 0, -thickness / 2));
            var extrusion = new Vector3D(0, 0, thickness);
            Mesh mesh;
            try
            {
                mesh = region.ExtrudeAsMesh(extrusion, ChordTolerance, MaxFacetAngle, Mesh.natureType.ColorSmooth);
            }
            catch (NullReferenceException)
            {
                // Fallback for when mesh extrusion throws. If the B-rep extrusion returns null,
                // mesh stays null.
                mesh = region.ExtrudeAsBrep(extrusion, 0, ChordTolerance)?.ConvertToMesh(ChordTolerance, MaxFacetAngle, Mesh.natureType.ColorSmooth, true);
            }
            if (mesh != null)
            {
                mesh.SmoothingAngle = 0.79;
            }
            return mesh;
        }

        /// <summary>
        /// Facets the arc segments of <paramref name="polyLine"/>: a sweep of theta radians gets
        /// ceiling(theta / MaxFacetAngle) equal-angle chords, so no facet subtends more than
        /// MaxFacetAngle. A sweep within MaxFacetAngle becomes the two chords meeting at the
        /// arc's intermediate point.
        /// </summary>
        /// <param name="polyLine">The profile outline or an opening.</param>
        internal static PolyLine2D Facet(PolyLine2D polyLine)
        {
            // The closed tolerance of the source is kept.
            var builder = new PolyLine2DBuilder { ClosedTolerance = polyLine.ClosedTolerance };
            // Segments that are not arcs are copied unchanged.
            foreach (var segment in polyLine.Segments)
            {
                if (segment is not ArcSegment2D arc)
                {
                    builder.Add(segment);
                    continue;
                }
                // When no centre is found, the arc is replaced by its straight chord.
                if (!Circle2D.TryArcCentre(arc, out var centre))
                {
                    builder.AddLine(arc.StartPoint, arc.EndPoint);
                    continue;
                }
                AddChords(builder, arc, centre);
            }
            return builder.Build();
        }

        private static void AddChords(
            PolyLine2DBuilder builder,
            ArcSegment2D arc,
            Point2D centre)
        {
            // Atan2 gives angles in (-PI, PI], so the raw sweep needs the normalisation below.
            var startAngle = Math.Atan2(arc.StartPoint.Y - centre.Y, arc.StartPoint.X - centre.X);
            var endAngle = Math.Atan2(arc.EndPoint.Y - centre.Y, arc.EndPoint.X - centre.X);
            // The intermediate point fixes the side the arc is swept over.
            var counterClockwise = Vector2D.CrossProduct(
                    arc.IntermedPoint - arc.StartPoint,
                    arc.EndPoint - arc.StartPoint) >
                0;
            // The sweep is normalised into (0, 2PI] for counter-clockwise arcs - equal start and
            // end angles give a full circle - and into (-2PI, 0) otherwise.
            var sweep = endAngle - startAngle;
            if (counterClockwise)
            {
                while (sweep <= 0)
                {
                    sweep += 2 * Math.PI;
                }
            }
            else while (sweep >= 0)
            {
                sweep -= 2 * Math.PI;
            }
            // The tolerance keeps a quotient a nudge above an exact integer from gaining an extra facet.
            var count = (int)Math.Ceiling(Math.Abs(sweep) / MaxFacetAngle - FacetCountTolerance);
            // A 90-degree sweep gives 18 facets. A very small sweep can give 0 here, which is
            // treated like 1.
            if (count <= 1)
            {
                builder
                    .AddLine(arc.StartPoint, arc.IntermedPoint)
                    .AddLine(arc.IntermedPoint, arc.EndPoint);
                return;
            }

            var step = sweep / count;
            var previous = arc.StartPoint;
            // Only interior points are computed. The chords start at arc.StartPoint and the last
            // one ends exactly at arc.EndPoint, so neighbouring segments stay joined despite trig
            // rounding.
            for (var index = 1; index < count; index++)
            {
                var angle = startAngle + (step * index);
                var point = new Point2D(
                    centre.X + (arc.CircumRadius * Math.Cos(angle)),
                    centre.Y + (arc.CircumRadius * Math.Sin(angle)));
                builder.AddLine(previous, point);
                previous = point;
            }
            builder.AddLine(previous, arc.EndPoint);
        }

        private static CompositeCurve ToClosedCurve(PolyLine2D polyLine)
        {
            // A null curve fails the pattern below and is returned as null.
            var curve = Facet(polyLine).ToCurve();
            if (curve is {IsClosed: false})
            {
                // An open outline gets a straight line from its end back to its start, so the
                // region always receives a closed contour.
                curve.CurveList.Add(new Line(curve.EndPoint, curve.StartPoint));
            }

            return curve;
        }
    }
}
