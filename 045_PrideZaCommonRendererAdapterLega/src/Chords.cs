/*
 * Turns polylines, single arcs and circles into point lists by having GeomOperation split arcs
 * with a Degrees value of 5.0 and then taking segment ends; the arc and circle overloads build a
 * PolyLine3D and pass it through the polyline overload.
 */
using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using PrideZa.Common.Renderer.Adapter.Legacy.Entities;
using GeometryPoint3D = PrideZa.Geometry.Point3D;
using GeometryVector3D = PrideZa.Geometry.Vector3D;
namespace PrideZa.Common.Renderer.Adapter.Legacy
{
    internal static class Chords
    {
        private const double Degrees = 5.0;

        public static IEnumerable<IPoint3D> Of(IPolyLine3D polyline)
        {
            IPolyLine3D polyLine = GeomOperation.GetDividedArcSegments(GeomOperation.GetValidPolyLine(polyline), Degrees);
            // An empty polyline yields no points and skips the last-segment lookup.
            if (polyLine.Count == 0)
            {
                return new IPoint3D[0];
            }
            // Start point of each segment plus the last end point, so three segments give four
            // points.
            return polyLine.Segments.Select((ISegment3D s) => s.StartPoint).Append(polyLine[polyLine.Count - 1].EndPoint);
        }

        public static IEnumerable<IPoint3D> Of(IArcSegment3D arc)
        {
            PolyLine3D polyLine = new PolyLine3D();
            polyLine.Add(new ArcSegment3D(arc));
            return Of(polyLine);
        }

        public static IEnumerable<IPoint3D> OfCircle(LegacyPlane plane, double radius)
        {
            GeometryPoint3D centre = RendererEntity.PointOf(plane.Origin);
            // Offsets the centre by direction times radius; with origin (0,0,0), plane.X of
            // (1,0,0) and radius 2 this gives (2,0,0).
            Point3D at(GeometryVector3D direction)
            {
                GeometryPoint3D point = centre + direction * radius;
                return new Point3D(point.X, point.Y, point.Z);
            }
            PolyLine3D polyLine = new PolyLine3D();
            // Two three-point arcs meeting at plane.X and -plane.X form the circle.
            polyLine.Add(new ArcSegment3D(at(plane.X), at(plane.Y), at(-plane.X)));
            polyLine.Add(new ArcSegment3D(at(-plane.X), at(-plane.Y), at(plane.X)));
            return Of(polyLine);
        }
    }
}
