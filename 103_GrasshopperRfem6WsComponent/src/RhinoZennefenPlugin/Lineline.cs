/*
 * Wraps a web-service line so that lines can be compared by geometry rather than by reference, for
 * use in hash-based collections. Hash codes put each line type in its own band, and Equals then
 * applies type-specific tolerances.
 */
using System;
using Zennefen.WS.Rfem6.Model;
using System.Linq;

namespace RhinoZennefenPlugin
{
    public class Lineline
    {
        public line line;
        private static readonly PolylineComparer polylineComparer = new PolylineComparer();
        private static readonly NurbsComparer nurbsComparer = new NurbsComparer();
        /// <summary>
        /// Equal lines must share a hash. Polyline sums ignore node order, so [1,2,3] and [3,2,1]
        /// both give 100000006, which fits Equals accepting reversed polylines. Circles, ellipses
        /// and arcs get only their band, leaving Equals to tell them apart.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            if (line == null)
            {
                return 1;
            }
            if (line.type == line_type.TYPE_POLYLINE)
            {
                hash = 100000000;
                hash += line.definition_nodes.Sum();
            }
            else if (line.type == line_type.TYPE_NURBS)
            {
                hash = 200000000;
                // The NURBS hash adds the sum of the control point numbers times 1000, so points
                // 1, 2 and 3 give 200006000.
                hash += line.nurbs_control_points.Sum(c => c.row.control_point) * 1000;
            }
            else if (line.type == line_type.TYPE_CIRCLE)
            {
                hash = 300000000;
            }
            else if (line.type == line_type.TYPE_ELLIPSE)
            {
                hash = 400000000;
            }
            else if (line.type == line_type.TYPE_ARC)
            {
                hash = 500000000;
            }
            return hash;
        }
        public override bool Equals(object obj)
        {
            // Anything that is not a Lineline, or that wraps no line, is unequal.
            line line1 = (obj as Lineline)?.line;
            if (line == null || line1 == null)
            {
                return false;
            }
            if (line.type == line_type.TYPE_POLYLINE)
            {
                return polylineComparer.Equals(line1.definition_nodes, line.definition_nodes);
            }
            if (line.type == line_type.TYPE_NURBS)
            {
                return nurbsComparer.Equals(line1.nurbs_control_points, line.nurbs_control_points);
            }
            if (line.type == line_type.TYPE_CIRCLE)
            {
                // A circle with a flipped normal is the same circle, so the normal is also
                // compared reversed. Centers must match within 0.00005 and radii within 0.0005.
                var circleCenter = line.circle_center.GetRhinoPoint3d();
                var circleNormal = line.circle_normal.GetRhinoPoint3d();
                var vect = new Rhino.Geometry.Vector3d(line.circle_normal.GetRhinoPoint3d());
                vect.Reverse();
                var invertedNormal = new Rhino.Geometry.Point3d(vect);

                if (line1.type == line_type.TYPE_CIRCLE && line1.circle_center.GetRhinoPoint3d().IsEqual(circleCenter) && (line1.circle_normal.GetRhinoPoint3d().IsEqual(circleNormal) || line1.circle_normal.GetRhinoPoint3d().IsEqual(invertedNormal)))
                {
                    return Math.Abs(line1.circle_radius - line.circle_radius) < 0.0005;
                }
                return false;
                
            }
            if (line.type == line_type.TYPE_ELLIPSE)
            {
                var controlPoint = line.ellipse_control_point.GetRhinoPoint3d();
                // Ellipse definition nodes must match in the same order.
                return line1.type == line_type.TYPE_ELLIPSE && line1.ellipse_control_point.GetRhinoPoint3d().IsEqual(controlPoint) && line1.definition_nodes.SequenceEqual(line.definition_nodes);
            }
            if (line.type == line_type.TYPE_ARC)
            {
                var controlPoint = line.arc_control_point.GetRhinoPoint3d();
                // Arc nodes may match in either order, as with polylines.
                return line1.type == line_type.TYPE_ARC && line1.arc_control_point.GetRhinoPoint3d().IsEqual(controlPoint) && (line1.definition_nodes.SequenceEqual(line.definition_nodes) || line1.definition_nodes.SequenceEqual(line.definition_nodes.Reverse()));
            }
            return false;
        }
    }
}
