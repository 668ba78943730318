/*
 * Converts RFEM line, surface and opening records into Rhino geometry. Each line becomes a curve
 * chosen by its type. Node positions come either from Node objects in a HashSet or from raw node
 * records with global coordinates, so every import method has a parallel overload for each node
 * source. Surfaces and openings look up their boundary line numbers in the given lines and import
 * those curves through ImportLinesSuccesfull. They then build a trimmed planar Brep, an edge
 * surface, or a NURBS surface from the surface's own control points, and can add the boundary line
 * numbers they use to an optional caller list. Most failures are logged and end in a null result;
 * exceptions raised while resolving a line's nodes are logged and rethrown.
 */
namespace RhinoZennefenPlugin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zennefen.WS.Rfem6.Model;
    using Rhino.Geometry;

    public static class CacheReader
    {
        /// <summary>
        /// Picks the curve construction from line.type. Unknown types and NURBS lines that fail to
        /// build return null. Any other exception, such as one from the node lookup, is caught by
        /// the outer handler, logged and rethrown.
        /// </summary>
        public static Curve ImportLine(line line, HashSet<Node> nodes)
        {
            try
            {
                // Single throws when a node number matches no node or several. definitionPoints
                // keeps the definition_nodes order: arc, ellipse and parabola use only the first
                // two entries, and the polyline uses all of them.
                List<Point3d> definitionPoints = line.definition_nodes.Select(no => nodes.Single(n => n.No == no).GetRhinoPoint3d()).ToList();
                switch (line.type)
                {
                    case line_type.TYPE_ARC:
                        // Three-point arc from the first definition point, through the arc control
                        // point, to the second. The control point is read as a raw coordinate, not
                        // as a node.
                        Point3d arcStart = definitionPoints[0];
                        Point3d arcEnd = definitionPoints[1];
                        Point3d arcPoint = new Point3d(line.arc_control_point.x, line.arc_control_point.y, line.arc_control_point.z);
                        Arc arc = new Arc(arcStart, arcPoint, arcEnd);
                        return new ArcCurve(arc);

                    case line_type.TYPE_CIRCLE:
                        // The circle ignores the definition nodes. It lies on the plane through
                        // circle_center whose normal is circle_normal, with circle_radius as its
                        // radius.
                        Circle circle = new Circle(new Plane(line.circle_center.GetRhinoPoint3d(), line.circle_normal.GetRhinoVector3d()), line.circle_radius);
                        return new ArcCurve(circle);

                    case line_type.TYPE_ELLIPSE:
                        // There is no posibility to create visual represenation of ellipse, Nurbscurve is created instead of it
                        Point3d arcEndE1 = definitionPoints[0];
                        Point3d arcEndE2 = definitionPoints[1];
                        Point3d twistedArcEndControlPoint = new Point3d(line.ellipse_control_point.x, line.ellipse_control_point.y, line.ellipse_control_point.z);
                        Line baseLine = new Line(arcEndE1, arcEndE2);
                        // The ellipse center is the midpoint between the two definition points.
                        // The first definition point and the ellipse control point are passed as
                        // the ellipse's other two defining points.
                        Point3d basePoint = baseLine.PointAt(0.5);
                        Ellipse ellipse = new Ellipse(basePoint, arcEndE1, twistedArcEndControlPoint);
                        return ellipse.ToNurbsCurve();

                    case line_type.TYPE_NURBS:
                        try
                        {
                            // Dimension 3 and rational, so each control point keeps its weight;
                            // order and point count come from the line. Rhino allocates order +
                            // count - 2 knots for this curve.
                            NurbsCurve nurbsCurve = new NurbsCurve(3, true, line.nurbs_order, line.nurbs_control_points_by_components.Count());
                            int count = 0;
                            // count advances once per point, so points are written to indices 0,
                            // 1, 2 and so on in source order.
                            line.nurbs_control_points_by_components.Select(p => p.GetRhinoControlPoint()).ToList().ForEach((p) =>
                            {
                                nurbsCurve.Points.SetPoint(count++, new Point3d(p.X, p.Y, p.Z), p.Weight);
                            });
                            // Rhino keeps two fewer knots than a full knot vector, so the first
                            // and last source knots are dropped. With 7 source knots, the loop
                            // writes source indices 1 to 5 into Rhino knots 0 to 4, each
                            // multiplied by 2π.
                            for (int i = 0; i < line.nurbs_knots.Count() - 2; i++)
                            {
                                nurbsCurve.Knots[i] = line.nurbs_knots.Select(r => r.row).ToArray()[i + 1] * Math.PI * 2;
                            }

                            return nurbsCurve;
                        }
                        catch (Exception e)
                        {
                            // This failure is logged but not rethrown, so the break leads to the
                            // null return below.
                            Logger.Write($"Error. Error to import nurbs line, line no: {line.no}, message: {e.Message}", LogLevel.Info);
                        }

                        break;

                    case line_type.TYPE_PARABOLA:
                        Point3d parabolaStart = definitionPoints[0];
                        Point3d parabolaEnd = definitionPoints[1];
                        Point3d parabolaFocus = new Point3d(line.parabola_focus.x, line.parabola_focus.y, line.parabola_focus.z);
                        // Parabola defined by the focus point and the first two definition points
                        // as its ends.
                        return NurbsCurve.CreateParabolaFromFocus(parabolaFocus, parabolaStart, parabolaEnd);

                    case line_type.TYPE_POLYLINE:
                        PolylineCurve poly = new PolylineCurve(definitionPoints);
                        // If the first and last definition node numbers are equal, the polyline is
                        // closed with tolerance 0.
                        if (line.definition_nodes.FirstOrDefault() == line.definition_nodes.LastOrDefault())
                        {
                            poly.MakeClosed(0);
                        }

                        return poly;

                    default:
                        Logger.Write($"Warning. unknown type of line, line no: {line.no}.", LogLevel.Info);
                        break;
                }

                // Reached only by an unknown line type or a NURBS line whose construction threw.
                return null;
            }
            catch (Exception e)
            {
                Logger.Write($"Error. Error to import line, line no: {line.no}, message: {e.Message}", LogLevel.Info);
                throw;
            }
        }

        /// <summary>
        /// Same conversion as the HashSet overload, but the nodes are raw node records matched by
        /// their no field. The curve cases, including the NURBS knot mapping and the polyline
        /// closing rule, behave the same way.
        /// </summary>
        public static Curve ImportLine(line line, List<node> list_node)
        {
            try
            {
                // Single throws when a number has no node or several; the outer catch logs this
                // and rethrows.
                List<node> lineNodes = line.definition_nodes.Select(no => list_node.Single(n => n.no == no)).ToList();

                List<Point3d> definitionPoints = new List<Point3d>();
                // global_coordinate_1, _2 and _3 become X, Y and Z. Points stay in definition-node
                // order, so [0] and [1] are the first two definition nodes.
                lineNodes.ForEach(
                    n => definitionPoints.Add(new Point3d()
                    {
                        X = n.global_coordinate_1,
                        Y = n.global_coordinate_2,
                        Z = n.global_coordinate_3,
                    }));
                switch (line.type)
                {
                    case line_type.TYPE_ARC:
                        Point3d arcStart = definitionPoints[0];
                        Point3d arcEnd = definitionPoints[1];
                        Point3d arcPoint = new Point3d(line.arc_control_point.x, line.arc_control_point.y, line.arc_control_point.z);
                        Arc arc = new Arc(arcStart, arcPoint, arcEnd);
                        return new ArcCurve(arc);

                    case line_type.TYPE_CIRCLE:
                        Circle circle = new Circle(new Plane(line.circle_center.GetRhinoPoint3d(), line.circle_normal.GetRhinoVector3d()), line.circle_radius);
                        return new ArcCurve(circle);

                    case line_type.TYPE_ELLIPSE:
                        // There is no posibility to create visual represenation of ellipse, Nurbscurve is created instead of it
                        Point3d arcEndE1 = definitionPoints[0];
                        Point3d arcEndE2 = definitionPoints[1];
                        Point3d twistedArcEndControlPoint = new Point3d(line.ellipse_control_point.x, line.ellipse_control_point.y, line.ellipse_control_point.z);
                        Line baseLine = new Line(arcEndE1, arcEndE2);
                        Point3d basePoint = baseLine.PointAt(0.5);
                        Ellipse ellipse = new Ellipse(basePoint, arcEndE1, twistedArcEndControlPoint);
                        return ellipse.ToNurbsCurve();

                    case line_type.TYPE_NURBS:
                        try
                        {
                            NurbsCurve nurbsCurve = new NurbsCurve(3, true, line.nurbs_order, line.nurbs_control_points_by_components.Count());
                            int count = 0;
                            line.nurbs_control_points_by_components.Select(p => p.GetRhinoControlPoint()).ToList().ForEach((p) =>
                            {
                                nurbsCurve.Points.SetPoint(count++, new Point3d(p.X, p.Y, p.Z), p.Weight);
                            });
                            for (int i = 0; i < line.nurbs_knots.Count() - 2; i++)
                            {
                                nurbsCurve.Knots[i] = line.nurbs_knots.Select(r => r.row).ToArray()[i + 1] * Math.PI * 2;
                            }

                            return nurbsCurve;
                        }
                        catch (Exception e)
                        {
                            Logger.Write($"Error. Error to import nurbs line, line no: {line.no}, message: {e.Message}", LogLevel.Info);
                        }

                        break;

                    case line_type.TYPE_PARABOLA:
                        Point3d parabolaStart = definitionPoints[0];
                        Point3d parabolaEnd = definitionPoints[1];
                        Point3d parabolaFocus = new Point3d(line.parabola_focus.x, line.parabola_focus.y, line.parabola_focus.z);
                        return NurbsCurve.CreateParabolaFromFocus(parabolaFocus, parabolaStart, parabolaEnd);

                    case line_type.TYPE_POLYLINE:
                        PolylineCurve poly = new PolylineCurve(definitionPoints);
                        if (line.definition_nodes.FirstOrDefault() == line.definition_nodes.LastOrDefault())
                        {
                            poly.MakeClosed(0);
                        }

                        return poly;

                    default:
                        Logger.Write($"Warning. unknown type of line, line no: {line.no}.", LogLevel.Info);
                        break;
                }

                return null;
            }
            catch (Exception e)
            {
                Logger.Write($"Error. Error to import line, line no: {line.no}, message: {e.Message}", LogLevel.Info);
                throw;
            }
        }

        /// <summary>
        /// Imports the lines in order and appends each curve to importedLines. It stops at the
        /// first line that yields null and returns false, and curves already appended stay in the
        /// list. An empty sequence returns true. Exceptions from ImportLine are not caught here.
        /// </summary>
        public static bool ImportLinesSuccesfull(HashSet<Node> nodes, List<Curve> importedLines, IEnumerable<line> lines)
        {
            foreach (line line in lines)
            {
                Curve curve = ImportLine(line, nodes);
                if (curve is null)
                {
                    return false;
                }

                importedLines.Add(curve);
            }

            return true;
        }

        /// <summary>
        /// Node-record counterpart of the overload above, with the same stop-at-first-null
        /// behaviour.
        /// </summary>
        public static bool ImportLinesSuccesfull(List<node> list_node, List<Curve> importedLines, IEnumerable<line> lines)
        {
            foreach (line line in lines)
            {
                Curve curve = ImportLine(line, list_node);
                if (curve is null)
                {
                    return false;
                }

                importedLines.Add(curve);
            }

            return true;
        }

        /// <summary>
        /// Returns null when any boundary line number has no matching line, when any boundary curve
        /// fails, or when the geometry type is not handled. When usedLineNumbers is given, it
        /// receives the boundary numbers before any of these checks, so they are recorded even if
        /// the import fails.
        /// </summary>
        public static GeometryBase ImportSurface(surface surface, HashSet<Node> nodes, IEnumerable<opening> openings, IEnumerable<line> lines, List<int> usedLineNumbers = null)
        {
            List<Curve> surfaceLines = new List<Curve>();
            if (usedLineNumbers != null)
            {
                usedLineNumbers.AddRangeWithoutDuplicity(surface.boundary_lines);
            }

            // This lazy query runs again for Any and for ImportLinesSuccesfull. FirstOrDefault
            // gives null for a number with no line, and Any rejects that case before any curve is
            // imported.
            IEnumerable<line> existingLines = surface.boundary_lines.Select(no => lines.FirstOrDefault(l => l.no == no));
            if (existingLines.Any(l => l is null) || !ImportLinesSuccesfull(nodes, surfaceLines, existingLines))
            {
                return null;
            }
            else if (surface.geometry is surface_geometry.GEOMETRY_PLANE)
            {
                PolyCurve poly = new PolyCurve();
                List<Point3d> points = new List<Point3d>();
                // One or two curves would give at most two parameter-0.5 points, too few to fit a
                // plane. Instead, three points are sampled at parameters 0, 0.3 and 0.6 of the
                // joined, closed curve.
                if (surfaceLines.Count() == 1 || surfaceLines.Count() == 2)
                {
                    surfaceLines.ForEach(c => poly.AppendSegment(c));
                    poly.MakeClosed(0);

                    points.Add(poly.PointAt(0));
                    points.Add(poly.PointAt(0.3));
                    points.Add(poly.PointAt(0.6));
                }
                else
                {
                    // With three or more curves, the segments are appended in the order
                    // RhinoTools.SortCurves returns. The plane is fitted through each curve's
                    // point at parameter 0.5, and the point order does not affect the fit.
                    RhinoTools.SortCurves(surfaceLines).ForEach(c => poly.AppendSegment(c));
                    poly.MakeClosed(0);
                    points.AddRange(surfaceLines.Select(l => l.PointAt(0.5)));
                }

                // The fitted plane p is reused for every opening, so each opening's trimmed plane
                // lies in the same plane as the surface it is cut from.
                Plane.FitPlaneToPoints(points, out Plane p);
                Brep planeBrep = Brep.CreateTrimmedPlane(p, poly);

                foreach (opening opening in openings)
                {
                    // Only openings that list this surface number are cut. An opening with a
                    // missing or failing boundary line is skipped, and the surface is kept as it
                    // is.
                    if (opening.surfaces.Contains(surface.no))
                    {
                        if (usedLineNumbers != null)
                        {
                            usedLineNumbers.AddRangeWithoutDuplicity(opening.boundary_lines);
                        }

                        List<Curve> openingLines = new List<Curve>();
                        IEnumerable<line> existingOpeningLines = opening.boundary_lines.Select(no => lines.FirstOrDefault(l => l.no == no));
                        if (existingOpeningLines.Any(l => l is null) || !ImportLinesSuccesfull(nodes, openingLines, existingOpeningLines))
                        {
                            continue;
                        }

                        List<Curve> openingCurves = RhinoTools.SortCurves(openingLines);

                        PolyCurve polyOpening = new PolyCurve();
                        openingCurves.ForEach(c => polyOpening.AppendSegment(c));
                        polyOpening.MakeClosed(0);
                        Brep plane = Brep.CreateTrimmedPlane(p, polyOpening);

                        // Subtracts the opening with tolerance 0.001. If the boolean returns no
                        // array or no brep, the uncut brep is kept and later openings are
                        // subtracted from it.
                        Brep result = Brep.CreateBooleanDifference(planeBrep, plane, 0.001)?.FirstOrDefault();
                        if (!(result is null))
                        {
                            planeBrep = result;
                        }

                        // Compact runs after each opening, whether or not the subtraction
                        // succeeded.
                        planeBrep.Compact();
                    }
                }

                return planeBrep;
            }
            else if (surface.geometry is surface_geometry.GEOMETRY_QUADRANGLE)
            {
                // Up to four boundary curves go to Brep.CreateEdgeSurface, which may still return
                // null. More curves are logged and give null.
                if (surfaceLines.Count() <= 4)
                {
                    Brep surfaceBrep = Brep.CreateEdgeSurface(surfaceLines);
                    return surfaceBrep;
                }
                else
                {
                    Logger.Write($"Warning, not supported type of quadrangle surface, surface no: {surface.no}.", LogLevel.Info);
                    return null;
                }
            }
            else if (surface.geometry is surface_geometry.GEOMETRY_NURBS)
            {
                // Here the boundary curves only gate the count. The surface itself is built from
                // the record's control points, and its knots are generated rather than read.
                if (surfaceLines.Count() <= 4)
                {
                    try
                    {
                        NurbsSurface surfaceNurbs = CreateNurbsSurface(surface);
                        if (surfaceNurbs is null)
                        {
                            Logger.Write($"Warning, nurbs surface no: {surface.no} not created.", LogLevel.Info);
                        }
                        else
                        {
                            return surfaceNurbs;
                        }
                    }
                    catch (Exception e)
                    {
                        // A build exception is logged and control falls through to the final null
                        // return.
                        Logger.Write("Error. Nurbs surface creation error: " + e.Message, LogLevel.Info);
                    }
                }
                else
                {
                    Logger.Write($"Warning. Nurbs surface is supported with 4 lines only. Surface no: {surface.no} not created.", LogLevel.Info);
                }
            }

            return null;
        }

        /// <summary>
        /// Node-record counterpart of the ImportSurface above. It takes the same steps and returns
        /// null in the same cases.
        /// </summary>
        public static GeometryBase ImportSurface(surface surface, List<node> list_node, IEnumerable<opening> openings, IEnumerable<line> lines, List<int> usedLineNumbers = null)
        {
            List<Curve> surfaceLines = new List<Curve>();
            if (usedLineNumbers != null)
            {
                usedLineNumbers.AddRangeWithoutDuplicity(surface.boundary_lines);
            }

            IEnumerable<line> existingLines = surface.boundary_lines.Select(no => lines.FirstOrDefault(l => l.no == no));
            if (existingLines.Any(l => l is null) || !ImportLinesSuccesfull(list_node, surfaceLines, existingLines))
            {
                return null;
            }
            else if (surface.geometry is surface_geometry.GEOMETRY_PLANE)
            {
                PolyCurve poly = new PolyCurve();
                List<Point3d> points = new List<Point3d>();
                if (surfaceLines.Count() == 1 || surfaceLines.Count() == 2)
                {
                    surfaceLines.ForEach(c => poly.AppendSegment(c));
                    poly.MakeClosed(0);

                    points.Add(poly.PointAt(0));
                    points.Add(poly.PointAt(0.3));
                    points.Add(poly.PointAt(0.6));
                }
                else
                {
                    RhinoTools.SortCurves(surfaceLines).ForEach(c => poly.AppendSegment(c));
                    poly.MakeClosed(0);
                    points.AddRange(surfaceLines.Select(l => l.PointAt(0.5)));
                }

                Plane.FitPlaneToPoints(points, out Plane p);
                Brep planeBrep = Brep.CreateTrimmedPlane(p, poly);

                foreach (opening opening in openings)
                {
                    if (opening.surfaces.Contains(surface.no))
                    {
                        if (usedLineNumbers != null)
                        {
                            usedLineNumbers.AddRangeWithoutDuplicity(opening.boundary_lines);
                        }

                        List<Curve> openingLines = new List<Curve>();
                        IEnumerable<line> existingOpeningLines = opening.boundary_lines.Select(no => lines.FirstOrDefault(l => l.no == no));
                        if (existingOpeningLines.Any(l => l is null) || !ImportLinesSuccesfull(list_node, openingLines, existingOpeningLines))
                        {
                            continue;
                        }
                        
                        List<Curve> openingCurves = RhinoTools.SortCurves(openingLines);

                        PolyCurve polyOpening = new PolyCurve();
                        openingCurves.ForEach(c => polyOpening.AppendSegment(c));
                        polyOpening.MakeClosed(0);
                        Brep plane = Brep.CreateTrimmedPlane(p, polyOpening);

                        Brep result = Brep.CreateBooleanDifference(planeBrep, plane, 0.001).FirstOrDefault();
                        if (!(result is null))
                        {
                            planeBrep = result;
                        }

                        planeBrep.Compact();
                    }
                }

                return planeBrep;
            }
            else if (surface.geometry is surface_geometry.GEOMETRY_QUADRANGLE)
            {
                if (surfaceLines.Count() <= 4)
                {
                    Brep surfaceBrep = Brep.CreateEdgeSurface(surfaceLines);
                    return surfaceBrep;
                }
                else
                {
                    Logger.Write($"Warning, not supported type of quadrangle surface, surface no: {surface.no}.", LogLevel.Info);
                    return null;
                }
            }
            else if (surface.geometry is surface_geometry.GEOMETRY_NURBS)
            {
                if (surfaceLines.Count() <= 4)
                {
                    try
                    {
                        NurbsSurface surfaceNurbs = CreateNurbsSurface(surface);
                        if (surfaceNurbs is null)
                        {
                            Logger.Write($"Warning, nurbs surface no: {surface.no} not created.", LogLevel.Info);
                        }
                        else
                        {
                            return surfaceNurbs;
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Write("Error. Nurbs surface creation error: " + e.Message, LogLevel.Info);
                    }
                }
                else
                {
                    Logger.Write($"Warning. Nurbs surface is supported with 4 lines only. Surface no: {surface.no} not created.", LogLevel.Info);
                }
            }

            return null;
        }

        /// <summary>
        /// Imports each surface through the HashSet overload and adds every non-null result to
        /// importedObjects. The shared usedLineNumbers collects boundary numbers from all surfaces
        /// and their openings, including ones whose import failed.
        /// </summary>
        public static void ImportSurfaces(List<int> usedLineNumbers, List<GeometryBase> importedObjects, HashSet<Node> nodes, IEnumerable<surface> surfaces, IEnumerable<opening> openings, IEnumerable<line> lines)
        {
            foreach (surface surface in surfaces)
            {
                GeometryBase go = ImportSurface(surface, nodes, openings, lines, usedLineNumbers);
                if (!(go is null))
                {
                    importedObjects.Add(go);
                }
            }
        }

        /// <summary>
        /// Builds a rational 3D NURBS surface from the record's control point grid, orders and
        /// point counts. Knots come from CreateNurbsKnots, with degree equal to order - 1 in each
        /// direction. Returns null when Rhino reports the surface as invalid.
        /// </summary>
        private static NurbsSurface CreateNurbsSurface(surface surface)
        {
            surface_nurbs_control_points[][] controlPoints = surface.nurbs_control_points;
            int controlPointCountInDirectionU = surface.nurbs_control_point_count_in_direction_u, controlPointCountInDirectionV = surface.nurbs_control_point_count_in_direction_v;
            int nurbsOrderInDirectionU = surface.nurbs_order_in_direction_u, nurbsOrderInDirectionV = surface.nurbs_order_in_direction_v;
            int degreeU = nurbsOrderInDirectionU - 1, degreeV = nurbsOrderInDirectionV - 1;
            NurbsSurface nurbsSurface = NurbsSurface.Create(3, true, nurbsOrderInDirectionU, nurbsOrderInDirectionV, controlPointCountInDirectionU, controlPointCountInDirectionV);
            // Knot counts are taken from the created surface (order + count - 2 per direction), so
            // the generated lists match the arrays they fill.
            List<double> knotsU = CreateNurbsKnots(nurbsSurface.KnotsU.Count, degreeU), knotsV = CreateNurbsKnots(nurbsSurface.KnotsV.Count, degreeV);

            // set surface knots U,V
            for (int i = 0; i < nurbsSurface.KnotsU.Count; i++)
            {
                nurbsSurface.KnotsU[i] = knotsU[i];
            }

            for (int i = 0; i < nurbsSurface.KnotsV.Count; i++)
            {
                nurbsSurface.KnotsV[i] = knotsV[i];
            }

            // set control points
            int uIndex = 0; // rows index
            // Each inner array is one u row, and its elements fill v indices 0, 1, 2 and so on, so
            // controlPoints[u][v] becomes surface point (u, v).
            foreach(surface_nurbs_control_points[] rows in controlPoints.ToList())
            {
                for (int vIndex = 0; vIndex < rows.Length; vIndex++)
                {
                    nurbsSurface.Points.SetControlPoint(uIndex, vIndex, rows[vIndex].GetRhinoControlPoint());
                }

                uIndex++;
            }

            if (nurbsSurface.IsValid)
            {
                return nurbsSurface;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a trimmed planar brep for an opening on its own, using the same plane fitting as
        /// ImportSurface. Returns null when a boundary line is missing or fails. No line numbers
        /// are recorded here.
        /// </summary>
        internal static GeometryBase ImportOpening(opening opening, HashSet<Node> nodes, IEnumerable<line> lines)
        {
            IEnumerable<line> existingOpeningLines = opening.boundary_lines.Select(no => lines.FirstOrDefault(l => l.no == no));
            List<Curve> openingLines = new List<Curve>();

            if (existingOpeningLines.Any(l => l is null) || !ImportLinesSuccesfull(nodes, openingLines, existingOpeningLines))
            {
                return null;
            }

            List<Point3d> points = new List<Point3d>();
            PolyCurve poly = new PolyCurve();
            if (openingLines.Count() == 1 || openingLines.Count() == 2)
            {
                openingLines.ForEach(c => poly.AppendSegment(c));
                poly.MakeClosed(0);

                points.Add(poly.PointAt(0));
                points.Add(poly.PointAt(0.3));
                points.Add(poly.PointAt(0.6));
            }
            else
            {
                RhinoTools.SortCurves(openingLines).ForEach(c => poly.AppendSegment(c));
                poly.MakeClosed(0);
                points.AddRange(openingLines.Select(l => l.PointAt(0.5)));
            }

            Plane.FitPlaneToPoints(points, out Plane p);
            Brep result = Brep.CreateTrimmedPlane(p, poly);
            // CreateTrimmedPlane can return null, so Compact runs only when a result exists.
            result?.Compact();

            return result;
        }

        /// <summary>
        /// Makes a clamped, uniform knot list of length count for Rhino's shortened knot vector:
        /// degree zeros, evenly spaced inner knots, then degree ones. For count 6 and degree 2,
        /// innerCount is 2 and delta is 1/3, giving 0, 0, 1/3, 2/3, 1, 1.
        /// </summary>
        private static List<double> CreateNurbsKnots(int count, int degree)
        {
            List<double> knots = new List<double>();
            // Knots not used by the end clamps. For count 6 and degree 3 this is 0, delta becomes
            // 1, and the list is 0, 0, 0, 1, 1, 1.
            int innerCount = count - degree * 2;
            // The inner knots split [0, 1] into innerCount + 1 equal spans.
            double delta = 1.0 / (innerCount + 1);
            double knot = 0.0;

            for (int i = 0; i < degree; i++)
            {
                knots.Add(0.0);
            }

            for (int i = 0; i < innerCount; i++)
            {
                knot += delta;
                knots.Add(knot);
            }

            for (int i = 0; i < degree; i++)
            {
                knots.Add(1.0);
            }

            return knots;
        }
    }
}
