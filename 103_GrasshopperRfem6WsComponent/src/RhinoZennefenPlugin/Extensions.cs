using Zennefen.WS.Rfem6.Model;
using Rhino.Geometry;
using System.Collections.Generic;

namespace RhinoZennefenPlugin
{
    public static class Extensions
    {
        /// <summary>
        /// allows to add to an array 100 = (1, 1, 2) object of ids to list of ids, checking for duplicates
        /// </summary>
        /// <param name="idsList">list of integers to add to</param>
        /// <param name="arrayToAdd">here could be objects that have Id</param>
        public static void AddRangeWithoutDuplicity(this List<int> idsList, int[] arrayToAdd)
        {
            foreach (var id in arrayToAdd)
            {
                if (!idsList.Contains(id))
                {
                    idsList.Add(id);
                }
            }
        }

        /// <summary>
        /// Set 3d vector coordinates into an object
        /// </summary>
        /// <param name="vector"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public static vector_3d SetCoordinates(this vector_3d vector, double x, double y, double z)
        {
            vector.x = x;
            vector.y = y;
            vector.z = z;
            return vector;
        }

        /// <summary>
        /// Set 3d vector coordinates into an object
        /// </summary>
        /// <param name="vector"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public static vector_3d SetCoordinates(this vector_3d vector, Point3d point)
        {
            vector.x = point.X;
            vector.y = point.Y;
            vector.z = point.Z;
            return vector;
        }


        /// <summary>
        /// Get rhino point from web service node
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static Point3d GetRhinoPoint3d(this node node)
        {
            // Reads the global coordinates, not coordinate_1..3, which may differ for nodes
            // defined relative to something else.
            return new Point3d(node.global_coordinate_1, node.global_coordinate_2, node.global_coordinate_3);
        }

        /// <summary>
        /// Get rhino point from local node
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static Point3d GetRhinoPoint3d(this Node node)
        {
            return new Point3d(node.X, node.Y, node.Z);
        }

        /// <summary>
        /// Get 3d point cooridination from ws vector
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        public static Point3d GetRhinoPoint3d(this vector_3d vector)
        {
            return new Point3d(vector.x, vector.y, vector.z);
        }
        /// <summary>
        /// Get 3d vector coordinates from ws vector
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        public static Vector3d GetRhinoVector3d(this vector_3d vector)
        {
            return new Vector3d(vector.x, vector.y, vector.z);
        }

        /// <summary>
        /// Get rhino control point from ws control point
        /// </summary>
        /// <param name="controlPoint"></param>
        /// <returns></returns>
        public static ControlPoint GetRhinoControlPoint(this line_nurbs_control_points controlPoint)
        {
            // Takes the point from global_coordinates, like the setters
            // below.
            Point3d point = controlPoint.global_coordinates.GetRhinoPoint3d();
            return new ControlPoint(point, controlPoint.weight);
        }

        /// <summary>
        /// Get rhino control point from ws control point row
        /// </summary>
        /// <param name="controlPointRow"></param>
        /// <returns></returns>
        public static ControlPoint GetRhinoControlPoint(this line_nurbs_control_points_by_components_row controlPointRow)
        {
            line_nurbs_control_points_by_components controlPoint = controlPointRow.row;
            Point3d point = new Point3d(controlPoint.global_coordinate_x, controlPoint.global_coordinate_y, controlPoint.global_coordinate_z);
            return new ControlPoint(point, controlPoint.weight);
        }


        /// <summary>
        /// Get rhino control point from ws control point
        /// </summary>
        /// <param name="controlPoint"></param>
        /// <returns></returns>
        public static ControlPoint GetRhinoControlPoint(this surface_nurbs_control_points controlPoint)
        {
            Point3d point = controlPoint.global_coordinates.GetRhinoPoint3d();
            return new ControlPoint(point, controlPoint.weight);
        }

        /// <summary>
        /// Set nurbs control point on specified location
        /// </summary>
        /// <param name="controlPoint">web service nurbs control point</param>
        /// <param name="x">x coordinate</param>
        /// <param name="y">y coordinate</param>
        /// <param name="z">z coordinate</param>
        /// <param name="weight">weight</param>
        /// <returns></returns>
        public static line_nurbs_control_points SetNurbsControlPoint(this line_nurbs_control_points controlPoint, double x, double y, double z, double weight)
        {
            // Writes global_coordinates with a fresh vector, replacing any existing one.
            controlPoint.global_coordinates = new vector_3d().SetCoordinates(x, y, z);
            controlPoint.weight = weight;
            return controlPoint;
        }

        /// <summary>
        /// Set nurbs control point on specified location
        /// </summary>
        /// <param name="controlPoint">web service nurbs control point</param>
        /// <param name="x">x coordinate</param>
        /// <param name="y">y coordinate</param>
        /// <param name="z">z coordinate</param>
        /// <param name="weight">weight</param>
        /// <returns></returns>
        public static surface_nurbs_control_points SetNurbsControlPoint(this surface_nurbs_control_points controlPoint, double x, double y, double z, double weight)
        {
            controlPoint.global_coordinates = new vector_3d().SetCoordinates(x, y, z);
            controlPoint.weight = weight;
            return controlPoint;
        }
    }
}
