using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;
using Rhino.Geometry.Collections;
using Rhino;

namespace RhinoZennefenPlugin
{
    public static class RhinoTools
    {
        /// <summary>
        /// normalize knots of a nurbs surface
        /// </summary>
        /// <param name="knotsSource">knots</param>
        /// <param name="count">count of control points</param>
        /// <param name="order">order</param>
        /// <returns></returns>
        public static List<double> NormalizeKnots(List<double> knotsSource, int count, int order)
        {
            // Assumes knots are sorted and not all equal; equal first and last knots give a zero
            // length and NaN values.
            var firstKnot = knotsSource.First();
            var lastKnot = knotsSource.Last();
            Interval inter = new Interval(firstKnot, lastKnot);
            var interval = inter.Length;
            // Maps the knot range onto 0..1, for example knots 2, 4, 6 become 0, 0.5, 1.
            List<double> normalizedKnots = knotsSource.Select(k => (k - firstKnot) / interval).ToList();
            // Tracks which end to pad next so padding alternates between the front and the back.
            var ifZero = true; //first is zero
            //We need to add additional knots to match count
            while (normalizedKnots.Count() < count + order)
            {
                if (ifZero) //first step is duplicate the first knot aka = 0
                {
                    normalizedKnots.Insert(0, 0);
                    ifZero = false;
                }
                else //each second step add 1
                {
                    normalizedKnots.Add(1);
                    ifZero = true;
                }

            }
            return normalizedKnots;

        }

        /// <summary>
        /// spliting curves of polycurve to a list
        /// </summary>
        /// <param name="poly"></param>
        /// <returns></returns>
        public static List<Curve> GetCurvesFromPolyCurve(PolyCurve poly)
        {
            int count = poly.SegmentCount;
            List<Curve>sourceCurves = new List<Curve>();
            for(int i = 0; i < count; i ++)
            {
                // Returns the segments in polycurve order without joining or duplicating them.
                sourceCurves.Add(poly.SegmentCurve(i));
            }
            return sourceCurves;
        }

        /// <summary>
        /// Sorting curves of polycurve to be connected
        /// </summary>
        /// <param name="importedSurfaceLines"></param>
        /// <param name="firstCurve"></param>
        /// <returns></returns>
        public static List<Curve> SortCurves(List<Curve> importedSurfaceLines, Curve firstCurve = null)
        {
            // One curve, or two curves sharing both endpoints and so forming a closed loop, need
            // no sorting and are returned as given.
            if (importedSurfaceLines.Count() < 2 || (importedSurfaceLines.Count() == 2 && importedSurfaceLines.First().HasEqualEndpoints(importedSurfaceLines.Last()))) // no need to sort just one curve
            {
                return importedSurfaceLines;
            }

            // The result starts with firstCurve, which is assumed to be one of the list items;
            // otherwise the loop below adds one curve too few.
            var sortedCurves = new List<Curve>(); //list to append curves in newly ordered
            
            if(firstCurve != null)
            {
                sortedCurves.Add(firstCurve);
            }
            else
            {
                sortedCurves.Add(importedSurfaceLines.First()); //sorting algorithm starts with adding first curve to new list
            }
            

            for (var i = 0; i < importedSurfaceLines.Count() - 1; i++)
            {
                bool reverse = false;
                // Single throws unless exactly one curve continues from the last end point, so
                // branching or gaps in the chain fail here.
                var curveToAdd = importedSurfaceLines.Single(c => sortedCurves.Last().IsBefore(c, ref reverse)); //find curve one by one from list that has start point same as end point of lastly added to new one
                if (reverse)
                {
                    // The curve is duplicated before reversal so the input curves are never
                    // modified.
                    curveToAdd = curveToAdd.DuplicateCurve();
                    curveToAdd.Reverse();
                }
                sortedCurves.Add(curveToAdd);
            }
            return sortedCurves;
        }

        /// <summary>
        /// if end point of first curve is the same as start point of the second one
        /// </summary>
        /// <param name="curve1"></param>
        /// <param name="curve2"></param>
        /// <param name="reverse"></param>
        /// <returns></returns>
        public static bool IsBefore(this Curve curve1, Curve curve2, ref bool reverse)
        {
            // A curve sharing both endpoints with the previous one is never chosen as its
            // successor, which also keeps the previous curve from matching itself.
            if (curve1.HasEqualEndpoints(curve2))
            {
                return false;
            }
            else if (curve1.PointAtEnd.IsEqual(curve2.PointAtStart))
            {
                return true;
            }
            else if (curve1.PointAtEnd.IsEqual(curve2.PointAtEnd))
            {
                // Only the end of the previous curve is matched; reverse is set through ref and is
                // never reset to false here.
                reverse = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// if curves have equal endpoints
        /// </summary>
        /// <param name="curve1"></param>
        /// <param name="curve2"></param>
        /// <returns></returns>
        public static bool HasEqualEndpoints(this Curve curve1, Curve curve2)
        {
            // True whether the curves run the same or opposite way between the same two points.
            if ((curve1.PointAtEnd.IsEqual(curve2.PointAtEnd) && curve1.PointAtStart.IsEqual(curve2.PointAtStart)) || (curve1.PointAtStart.IsEqual(curve2.PointAtEnd) && curve1.PointAtEnd.IsEqual(curve2.PointAtStart)))
            {
                return true;
            }
            return false;
        }



       /// <summary>
       /// Checks if two points are equal
       /// </summary>
       /// <param name="point1">source point</param>
       /// <param name="point2">point to compare</param>
       /// <returns></returns>
        public static bool IsEqual(this Point3d point1, Point3d point2)
        {
            // Fixed tolerance of 0.00005, ten times tighter than the default comparer tolerance.
            if(point1.DistanceTo(point2) < 0.00005)
            {
                return true;
            }
            return false;
        }

       /// <summary>
       /// Checks if two brep trims are indeed the same
       /// </summary>
       /// <param name="trims1">source trims</param>
       /// <param name="trims2">trims to compare</param>
       /// <returns></returns>
        public static bool TrimsAreEqual(BrepTrimList trims1, BrepTrimList trims2)
        {
            if(trims1.Count != trims2.Count)
            {
                return false;
            }
            else
            {
                bool returns = true;
                // Checks only that each trim of the first list has some match in the second; a
                // trim in the second list can match several.
                foreach(var trim in trims1)
                {
                    if (!trims2.Any(t => CurvesAreEqual(trim.TrimCurve, t.TrimCurve)))
                    {
                        returns = false;
                        break;
                    }
                }
                return returns;
            }
        }
        /// <summary>
        /// Check if curves are the same regardless on their direction
        /// </summary>
        /// <param name="curve1">source curve</param>
        /// <param name="curve2">curve to compare</param>
        /// <returns></returns>
        public static bool CurvesAreEqual(Curve curve1, Curve curve2)
        {
            if (curve1.HasEqualEndpoints(curve2))
            {
                Curve curveToCompare = curve2;
                if (curve1.PointAtStart.IsEqual(curve2.PointAtEnd)) // different directions, need to reverse the curve
                {
                    curveToCompare = curve2.DuplicateCurve();
                    curveToCompare.Reverse();
                }
                bool returns = true;
                // Samples 99 interior points at the same fraction of length; shape between samples
                // is not checked.
                for (int i = 1; i < 100; i ++)
                {
                    if (!curve1.PointAtNormalizedLength(i / 100.0).IsEqual(curveToCompare.PointAtNormalizedLength(i / 100.0)))
                    {
                        returns = false;
                    }
                }
                return returns;
            }
            return false;
        }

        /// <summary>
        /// if trim curves are duplicates of the surface curves some points may have slightly different weight - this will change their weight to the same value
        /// </summary>
        /// <param name="surface"></param>
        /// <param name="curves"></param>
        /// <returns></returns>
        public static int AdjustControlPointsAccordingToNurbsSurface(NurbsSurface surface, List<Curve> curves)
        {
            int changed = 0;
            var countU = surface.Points.CountU;
            var countV = surface.Points.CountV;
            var corner00 = surface.Points.GetControlPoint(0, 0);
            // Corners are taken in order 00, 10, 11, 01, so the curves must come in that loop
            // order starting from corner 00.
            var corner10 = surface.Points.GetControlPoint(countU - 1, 0);
            var corner11 = surface.Points.GetControlPoint(countU - 1, countV - 1);
            var corner01 = surface.Points.GetControlPoint(0, countV - 1);
            // Expects at least four curves; only the first four are adjusted and fewer throw an
            // index error.
            for (int i = 0;i < 4; i ++)
            {
                Curve curve = curves[i];
                NurbsCurve nCurve;
                if (curve is NurbsCurve)
                {
                    nCurve = (NurbsCurve)curve;
                }
                else
                {
                    nCurve = curve.ToNurbsCurve();
                    // Converted curves replace the list entries so the adjusted weights reach the
                    // caller.
                    curves[i] = nCurve;
                }
                switch (i)
                {
                    case 0:
                        changed += AdjustControlPointsWeightsOnCurve(nCurve, corner00, corner10);
                        break;
                    case 1:
                        changed += AdjustControlPointsWeightsOnCurve(nCurve, corner10, corner11);
                        break;
                    case 2:
                        changed += AdjustControlPointsWeightsOnCurve(nCurve, corner11, corner01);
                        break;
                    case 3:
                        changed += AdjustControlPointsWeightsOnCurve(nCurve, corner01, corner00);
                        break;
                    default:
                        break;
                }
            }
            return changed;
        }

        /// <summary>
        /// Checking edges and corners of a curve to have the same weigt and point, changes if false
        /// </summary>
        /// <param name="curve"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        private static int AdjustControlPointsWeightsOnCurve(NurbsCurve curve, ControlPoint p1, ControlPoint p2)
        {
            int changed = 0;
            var count = curve.Points.Count;
            curve.Points.GetPoint(0, out Point3d first);
            curve.Points.GetPoint(count - 1, out Point3d last);

            var weight1 = curve.Points.GetWeight(0);
            var weight2 = curve.Points.GetWeight(count - 1);
            // Only the weight differs here; the location must already match within IsEqual
            // tolerance before it is overwritten.
            if(weight1 != p1.Weight && first.IsEqual(p1.Location))
            {
                changed++;
                curve.Points.SetPoint(0, p1.Location, p1.Weight);
            }
            if(weight2 != p2.Weight && last.IsEqual(p2.Location))
            {
                changed++;
                curve.Points.SetPoint(count - 1, p2.Location, p2.Weight);
            }
            return changed;
        }
    }
}
