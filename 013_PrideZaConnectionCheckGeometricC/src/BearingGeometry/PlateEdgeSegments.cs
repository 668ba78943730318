/*
 * Splits a plate's outline and each of its openings into straight line segments and returns them
 * in one list: outline segments first, then each opening's in stored order.
 */
namespace PrideZa.ConnectionCheck.GeometricCalculations.BearingGeometry
{
    using CI.Geometry3D;
    using SyneLin.Connections.Model;

    public static class PlateEdgeSegments
    {
        /// <summary>
        /// Angle step passed to GeomOperation.ConvertPolylineToPointList when it turns curved parts
        /// of a polyline into points.
        /// </summary>
        private const double DiscretizationStepAngle = 5.0;
        public static IList<ILineSegment3D> Discretized(IOpenPlate plate)
        {
            // This list is returned as is, and each opening's segments are appended after it.
            List<ILineSegment3D> perimeterList = Discretize(plate.Geometry.Outline);
            foreach (var opening in plate.Geometry.Openings)
            {
                perimeterList.AddRange(Discretize(opening));
            }

            return perimeterList;
        }

        private static List<ILineSegment3D> Discretize(IPolyLine3D polyLine)
        {
            List<IPoint3D> points = new List<IPoint3D>();
            GeomOperation.ConvertPolylineToPointList(polyLine, points, false, DiscretizationStepAngle);

            // Creating discretized polyline and filtering out zero-length segments
            return GeomOperation.GetPolylineFromPointList(points, polyLine.IsClosed).Segments.Cast<ILineSegment3D>().Where(segment => GeomOperation.GetLength(segment) != 0).ToList();
        }
    }
}
