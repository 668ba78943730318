/*
 * Turns Rhino breps and extrusions into RFEM surfaces, openings, lines and nodes, all written into
 * a shared RfemWsCache. MakeSurfacesFromBreps walks every face and hands it to
 * MakeSurfaceFromFace, which reads each face's outer loop first and then its inner loops. The
 * outer loop becomes a plain surface, a quadrangle or a NURBS surface depending on planarity,
 * surface orders and how many edges it has. Inner loops become openings tied to that surface. The
 * ExportCurves family sorts curves by type into RFEM line kinds, reusing nodes and lines through
 * the cache's AddOrGetNode and AddOrGetLine. Numbering depends on the cache counters MaxSurfaceId
 * and MaxOpeningNo, which are read and incremented in place.
 */
using Zennefen.WS.Rfem6.Model;
using Rhino;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RhinoZennefenPlugin
{
    public static class CacheWriter
    {
        /// <summary>
        /// When true, a curved outer loop with five or more boundary segments is written as a
        /// quadrangle surface with no corner nodes. When false, such a loop only has its edges
        /// exported.
        /// </summary>
        public static bool TrimmedNurbsWith5PlusAsQuadreangle = false;
        /// <summary>
        /// The extrusions are converted to breps and handled like the other breps. If any face
        /// throws, the message is logged and the remaining faces are still processed.
        /// </summary>
        public static void MakeSurfacesFromBreps(IEnumerable<Brep> brepsSource, IEnumerable<Extrusion> extrusions, RfemWsCache exportCache, string layerComment = null)
        {
            // Concat and Select are lazy, so each extrusion's ToBrep runs while the foreach below
            // enumerates. An exception from it lands in the outer catch and ends processing of all
            // remaining breps, not just one face.
            IEnumerable<Brep> brepsToProccess = brepsSource.Concat(extrusions.Select(e => e.ToBrep()));//add a brep versions of extrusion to the list

            // The outer try stops everything on a brep-level failure. The inner try keeps a single
            // bad face from stopping its siblings.
            try
            {
                foreach (Brep brep in brepsToProccess)
                {
                    foreach (BrepFace face in brep.Faces) //foreach surface of curvature
                    {
                        try
                        {
                            MakeSurfaceFromFace(exportCache, layerComment, face);
                        }
                        catch (Exception ex)
                        {
                            Logger.Write("Error in handling brep face, message: " + ex.Message, LogLevel.Info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("Error in handling brep, message: " + ex.Message, LogLevel.Info);
            }
        }

        /// <summary>
        /// A positive surfaceNo is a check that the caller expects the next free number. It is not
        /// an assignment, because numbers always come from ++exportCache.MaxSurfaceId. The return
        /// value is the last surface created for this face, or null.
        /// </summary>
        public static surface MakeSurfaceFromFace(RfemWsCache exportCache, string layerComment, BrepFace face, int surfaceNo = 0)//MakeSingleSurface
        {
            // Example: with MaxSurfaceId 7, surfaceNo 8 passes and surfaceNo 9 throws; the default
            // 0 skips the check.
            if (surfaceNo > 0 && exportCache.MaxSurfaceId + 1 != surfaceNo)
            {
                throw new Exception("Error: WRONG ID LOGIC IN PROCESSING SURFACE.");
            }

            surface surfaceToReturn = null;

            Rhino.Geometry.Surface underlyingSurface = face.UnderlyingSurface();

            // BrepLoopType orders Outer before Inner, so the surface exists and surfaceToReturn is
            // set before any inner loop tries to become an opening on it.
            foreach (BrepLoop loop in face.Loops.OrderBy(s => s.LoopType))//ExternalEdge frist | Internal - second
            {
                Curve loopCurve = loop.To3dCurve();

                // A face counts as planar if either the trimmed face or its untrimmed underlying
                // surface is planar. Inner loops of planar faces skip this block and reach the
                // opening branch below.
                if(face.IsPlanar() || (underlyingSurface != null && underlyingSurface.IsPlanar()))
                {
                    if (loop.LoopType == BrepLoopType.Outer)
                    {
                        // The number passed is only used in log text. The check may close
                        // loopCurve in place, so later exports use the closed curve.
                        if (!LoopCurveClosableCheck(loopCurve, exportCache.MaxSurfaceId + 1 ))
                        {
                            Logger.Write("\t - only edges will be exported.", LogLevel.Info);
                            // Edges are still written as lines so the geometry is not lost, but no
                            // surface is made. Later inner loops then find surfaceToReturn null
                            // and are only logged.
                            ExportCurves(exportCache, loopCurve);
                            continue;
                        }
                        
                        // If no line ids come back, for example when the curve matches no type in
                        // ExportCurves, no surface is created.
                        List<int> polyIds = CacheWriter.ExportCurves(exportCache, loopCurve);
                        if(polyIds.Count > 0)
                        {
                            try
                            {
                                // The pre-increment both reserves the number and leaves
                                // MaxSurfaceId pointing at this surface, which the opening branch
                                // relies on.
                                surface surfacePlanar = new surface() { no = ++exportCache.MaxSurfaceId, boundary_lines = polyIds.ToArray(), type = surface_type.TYPE_STANDARD, typeSpecified = true };
                                AddSurfaceToCache(exportCache, surfacePlanar, layerComment);

                                surfaceToReturn = surfacePlanar;
                            }
                            catch (Exception ex)
                            {
                                Logger.Write("Error set surface: " + ex.Message, LogLevel.Info);
                            }
                        }
                        
                        continue;
                    }
                }

                // This handles the outer loop of a face where neither the face nor its underlying
                // surface is planar. The planar case above has already continued.
                if (!(face.IsPlanar()) && loop.LoopType == BrepLoopType.Outer)
                {
                    if (!LoopCurveClosableCheck(loopCurve, exportCache.MaxSurfaceId + 1))
                    {
                        Logger.Write("\t - only edges will be exported.", LogLevel.Info);
                        ExportCurves(exportCache, loopCurve);
                        continue;
                    }

                    NurbsSurface nurbsSurfaceFromFace = face.ToNurbsSurface();

                    int uorder = nurbsSurfaceFromFace.OrderU;
                    int vorder = nurbsSurfaceFromFace.OrderV;

                    // Only a polycurve can be split into the separate edges needed to count sides
                    // and match them to the control net.
                    if (!(loopCurve is PolyCurve))
                    {
                        Logger.Write($"Error, next surface object order number: {exportCache.MaxSurfaceId + 1}, hasn't got a polycurve edge border.", LogLevel.Info);
                        Logger.Write("\t - only edges will be exported.", LogLevel.Info);
                        ExportCurves(exportCache, loopCurve);
                        continue;
                    }

                    List<Curve> cs = RhinoTools.GetCurvesFromPolyCurve((loopCurve) as PolyCurve);

                    // Only 3 or 4 segments pass by default. Example: 2 segments are rejected; 5
                    // segments are rejected when the flag is false and kept when it is true.
                    if (cs.Count < 3 || (cs.Count > 4 && (!TrimmedNurbsWith5PlusAsQuadreangle)))
                    {
                        Logger.Write($"Error, next surface object order number: {exportCache.MaxSurfaceId + 1}, hasn't got 3 or 4 border lines.", LogLevel.Info);
                        Logger.Write("\t - only edges will be exported.", LogLevel.Info);
                        // The segment list is exported rather than the whole loop, so each edge
                        // becomes its own line or lines.
                        ExportCurves(exportCache, cs);
                        continue;
                    }

                    // Order 2 means degree 1 in that direction, for example a bilinear twisted
                    // panel with orders 2 x 2. Such faces, and triangles or 5+ sided loops, are
                    // sent as quadrangles instead of NURBS.
                    if (uorder <= 2 || vorder <= 2 || cs.Count == 3 || (cs.Count > 4 && TrimmedNurbsWith5PlusAsQuadreangle)) //treat zigzag surfaces or trimmed surfaces with 3 or 5+ boundary points as a warped point.
                    {
                        List<int> polyIds = ExportCurves(exportCache, cs, false);
                        surface surfaceWarped = new surface() { no = ++exportCache.MaxSurfaceId, boundary_lines = polyIds.ToArray(), type = surface_type.TYPE_STANDARD, typeSpecified = true, geometry = surface_geometry.GEOMETRY_QUADRANGLE, geometrySpecified = true };

                        // Corner nodes come from each segment's start point in loop order, so 3 or
                        // 4 segments give 3 or 4 corners. Loops with 5 or more segments get no
                        // corner list.
                        if(cs.Count < 5)
                        {
                            var cnPoints =  cs.Select(c => exportCache.AddOrGetNode(c.PointAtStart));
                            surfaceWarped.quadrangle_corner_nodes = (cnPoints).ToArray(); //now the order of node ids is corresponding to surface points
                        }
                        
                        if(underlyingSurface != null && underlyingSurface is RevSurface)
                        {
                            // MaxSurfaceId was already incremented at surface creation, so the
                            // logged number is this surface's own.
                            Logger.Write($"Warning, -Surface of revolution to quadrangle- surface object number: {exportCache.MaxSurfaceId} will be transferred as quadrangle type.", LogLevel.Info);
                        }
                        else 
                        { 
                            Logger.Write($"Warning, -NURBS to quadrangle- surface object number: {exportCache.MaxSurfaceId} will be transferred as quadrangle type.", LogLevel.Info);
                        }
                        
                        AddSurfaceToCache(exportCache, surfaceWarped, layerComment);

                        surfaceToReturn = surfaceWarped;
                                      
                        continue;
                    }

                    // Builds one row of V control points for each U index for the RFEM NURBS
                    // definition. It also keeps plain locations in controlPointSourceModel for the
                    // edge orientation check below.
                    int controlPointsCountU = nurbsSurfaceFromFace.Points.CountU;
                    int controlPointsCountV = nurbsSurfaceFromFace.Points.CountV;
                    Point3d[,] controlPointSourceModel = new Point3d[controlPointsCountU, controlPointsCountV];
                    List<surface_nurbs_control_points[]> nurbsControlPointsGrid = new List<surface_nurbs_control_points[]>();

                    for (int iU = 0; iU < controlPointsCountU; iU++)
                    {
                        surface_nurbs_control_points[] uPart = new surface_nurbs_control_points[controlPointsCountV];
                        for (int iV = 0; iV < controlPointsCountV; iV++)
                        {
                            ControlPoint point = nurbsSurfaceFromFace.Points.GetControlPoint(iU, iV);
                            controlPointSourceModel[iU, iV] = point.Location;
                            var add = new surface_nurbs_control_points().SetNurbsControlPoint(point.Location.X, point.Location.Y, point.Location.Z, point.Weight);
                            // Each point carries its grid indices, and the paired Specified flags
                            // make an XML serializer emit the values.
                            add.u = iU; add.uSpecified = true; add.v = iV; add.vSpecified = true;
                            uPart[iV] = add;
                        }
                        nurbsControlPointsGrid.Add(uPart);
                    }

                    #region check border line control points orientation

                    //curves are disorderd : check it
                    var controlPointOrigin = controlPointSourceModel[0, 0];
                    // Origin is control point (0,0) and end is the last point along U at v index
                    // 0, so the wanted first edge is the v=0 border. cs has exactly 4 entries
                    // here, because 3 and 5+ segments were handled above.
                    var controlPointEnd = controlPointSourceModel[controlPointsCountU - 1, 0];
                    Curve firstCurve = cs.First();
                    Curve secondCurve = cs[1];
                    Curve thirdCurve = cs[2];
                    Curve fourthCurve = cs[3];
                    bool warpedPoint = false;

                    // Point3d equality is exact, with no tolerance. An edge whose endpoints differ
                    // from the control points by any amount will not match and falls through to
                    // the quadrangle case.
                    if (!(firstCurve.PointAtStart== controlPointOrigin && firstCurve.PointAtEnd == controlPointEnd))
                    {
                        // A forward match rotates the list but keeps its cyclic order. Example: if
                        // the third curve runs origin to end, the order becomes third, fourth,
                        // first, second.
                        if (secondCurve.PointAtStart == controlPointOrigin && secondCurve.PointAtEnd == controlPointEnd)
                        {
                            cs = new List<Curve> { secondCurve, thirdCurve, fourthCurve, firstCurve };
                        }
                        else if (thirdCurve.PointAtStart == controlPointOrigin && thirdCurve.PointAtEnd == controlPointEnd)
                        {
                            cs = new List<Curve> { thirdCurve, fourthCurve, firstCurve, secondCurve };
                        }
                        else if (fourthCurve.PointAtStart == controlPointOrigin && fourthCurve.PointAtEnd == controlPointEnd)
                        {
                            cs = new List<Curve> { fourthCurve, firstCurve, secondCurve, thirdCurve };
                        }
                        else if (firstCurve.PointAtEnd == controlPointOrigin && firstCurve.PointAtStart == controlPointEnd) //reverted cases
                        {
                            // A backward match is reversed on a duplicate, so the face's own edge
                            // is not changed. The reversed copy is passed to
                            // RhinoTools.SortCurves, which returns the new order.
                            var arc = firstCurve.DuplicateCurve();
                            arc.Reverse();
                            cs = RhinoTools.SortCurves(cs, arc);
                        }
                        else if (secondCurve.PointAtEnd == controlPointOrigin && secondCurve.PointAtStart == controlPointEnd)
                        {
                            var bot = secondCurve.DuplicateCurve();
                            bot.Reverse();
                            cs = RhinoTools.SortCurves(cs, bot);
                        }
                        else if (thirdCurve.PointAtEnd == controlPointOrigin && thirdCurve.PointAtStart == controlPointEnd)
                        {
                            var btk = thirdCurve.DuplicateCurve();
                            btk.Reverse(); 
                            cs = RhinoTools.SortCurves(cs, btk);
                        }
                        else if (fourthCurve.PointAtEnd == controlPointOrigin && fourthCurve.PointAtStart == controlPointEnd)
                        {
                            var btl = fourthCurve.DuplicateCurve();
                            btl.Reverse();
                            cs = RhinoTools.SortCurves(cs, btl); 
                        }
                        else
                        {
                            Logger.Write($"Warning, cannot obtain control point orientation (edges vs. surface). It is probably a trimmed Nurbs surface, surface number: {exportCache.MaxSurfaceId + 1 }.", LogLevel.Info);
                            Logger.Write("    - surface will be exported as quadrangle.", LogLevel.Info);
                            // Marks the face for quadrangle export and skips the control point
                            // adjustment.
                            warpedPoint = true;
                        }
                    }
                    int changedCountNodes = 0;
                    if (!warpedPoint)
                    {
                        // Only runs when the edges were matched to the control net. The count it
                        // returns is just logged.
                        changedCountNodes = RhinoTools.AdjustControlPointsAccordingToNurbsSurface(nurbsSurfaceFromFace, cs);
                    }

                    if (changedCountNodes > 0)
                    {
                        Logger.Write($"change of control-point on curve, count: {changedCountNodes}", LogLevel.Info);
                    }


                    if (!warpedPoint) 
                    {
                        // Opposite edges must have matching control point counts, for example
                        // 4,5,4,5 passes and 4,5,6,5 becomes a quadrangle. The casts need each
                        // edge to be a NurbsCurve here; otherwise the cast throws and the caller
                        // logs a face error.
                        warpedPoint = (((NurbsCurve)cs[0]).Points.Count != ((NurbsCurve)cs[2]).Points.Count) || (((NurbsCurve)cs[1]).Points.Count != ((NurbsCurve)cs[3]).Points.Count);
                    }
                    #endregion

                    
                    // With preferNurbs set, NurbsCurve edges go straight to ExportNurbs instead of
                    // first being recognized as polylines, circles or arcs.
                    List<int> polyIds_1 = ExportCurves(exportCache, cs, true);

                    if(warpedPoint)
                    {
                        var cnPoints = cs.Select(c => exportCache.AddOrGetNode(c.PointAtStart)); //quadrangle has to be defined CCW, first corner point of first edge is the beginning of CNC

                        // Here all four edges are present, so corner nodes are always set, unlike
                        // the earlier quadrangle branch.
                        surface surfaceWarped = new surface() { no = ++exportCache.MaxSurfaceId, boundary_lines = polyIds_1.ToArray(), type = surface_type.TYPE_STANDARD, typeSpecified = true, geometry = surface_geometry.GEOMETRY_QUADRANGLE, geometrySpecified = true, quadrangle_corner_nodes = cnPoints.ToArray()  }; //use cs here
                        AddSurfaceToCache(exportCache, surfaceWarped, layerComment);

                        surfaceToReturn = surfaceWarped;

                        Logger.Write($"Trimmed Nurbs surface with 4 boundary lines will be exported as Quadrangle, surface no: {exportCache.MaxSurfaceId}", LogLevel.Info);

                        continue;
                    }
                    
                    try
                    {
                        // Orders and per-direction counts must match the U-major grid built above,
                        // which has CountU rows of CountV points each.
                        surface surfaceNurbs = new surface() { no = ++exportCache.MaxSurfaceId, boundary_lines = polyIds_1.ToArray(), type = surface_type.TYPE_STANDARD, typeSpecified = true, geometry = surface_geometry.GEOMETRY_NURBS, geometrySpecified = true, nurbs_control_points = nurbsControlPointsGrid.ToArray(), nurbs_order_in_direction_u = uorder, nurbs_order_in_direction_uSpecified = true, nurbs_order_in_direction_v = vorder, nurbs_order_in_direction_vSpecified = true, nurbs_control_point_count_in_direction_u = controlPointsCountU, nurbs_control_point_count_in_direction_uSpecified = true, nurbs_control_point_count_in_direction_v = controlPointsCountV, nurbs_control_point_count_in_direction_vSpecified = true };
                        AddSurfaceToCache(exportCache, surfaceNurbs, layerComment);                       

                        surfaceToReturn = surfaceNurbs;
                    }
                    catch (Exception e)
                    {
                        // If the failure came from AddSurfaceToCache, MaxSurfaceId was already
                        // incremented, so the logged number is the reserved one.
                        Logger.Write($"Error to cache nurbs surface, surface no: {exportCache.MaxSurfaceId}, message: {e.Message}", LogLevel.Info);
                    }

                    continue;
                }
                
                  
                // Openings need the outer loop to have produced a surface. The opening is bound to
                // exportCache.MaxSurfaceId, so nothing may number another surface between the
                // outer loop and its holes.
                if (loop.LoopType == BrepLoopType.Inner && surfaceToReturn != null)
                {
                    int loopCurveNummber = exportCache.MaxOpeningNo + 1;

                    // Passing false only changes the log wording from surface to opening.
                    if (!LoopCurveClosableCheck(loopCurve, loopCurveNummber, false))
                    {
                        Logger.Write("\t - only edges will be exported.", LogLevel.Info);
                        ExportCurves(exportCache, loopCurve);
                        continue;
                    }

                    List<int> polyIds = CacheWriter.ExportCurves(exportCache, loopCurve);
                    // The opening number is taken by pre-increment like surfaces, so MaxOpeningNo
                    // always holds the last opening written.
                    var opening = new opening() { no = ++exportCache.MaxOpeningNo, surfaces = new int[] { exportCache.MaxSurfaceId }, boundary_lines = polyIds.ToArray() };
                    if (!string.IsNullOrEmpty(layerComment))
                    {
                        opening.comment = layerComment;
                    }
                    exportCache.Openings.Add(opening);
                    continue;
                }

                // Reached by loops that no branch claims, such as an inner loop with no surface or
                // slit or point loops. The tolerances show how far the loop was from closing.
                Logger.Write($"Warning, processing face skipped: planarity:{loopCurve.IsPlanar()}, edge closed:{loopCurve.IsClosed}, closable with 0.01:{loopCurve.IsClosable(0.01)}, closable with 0.1:{loopCurve.IsClosable(0.1)}", LogLevel.Info);
            }

            // With several outer-type results only the last assignment survives. Null means only
            // edges were exported.
            return surfaceToReturn;
        }
        
        public static List<int> ExportCurves(RfemWsCache cache, Curve curve)
        {
            // Single-curve form with preferNurbs false, so type recognition always comes first.
            return ExportCurves(cache, new List<Curve> { curve } );
        }

        /// <summary>
        /// The first matching test wins. A straight NurbsCurve becomes a polyline unless
        /// preferNurbs is set, and an open elliptical arc skips the ellipse branch. Curves that
        /// match nothing, or whose TryGet call fails, add no ids and are dropped without a log.
        /// </summary>
        public static List<int> ExportCurves(RfemWsCache cache, IEnumerable<Curve> curves, bool preferNurbs = false)
        {
            List<int> polyIds = new List<int>();

            foreach (var curve in curves)
            {
                // Puts NURBS ahead of every shape test for edges that must stay NURBS.
                if (preferNurbs && curve is NurbsCurve)
                {
                     List<int> nurbsIds = ExportNurbs(cache, curve.ToNurbsCurve());
                    polyIds.AddRange(nurbsIds);
                }
                else if (curve.IsPolyline())
                {
                    // Or a simple polyline or just a line segment.
                    if (curve.TryGetPolyline(out Polyline poly))
                    {
                        List<int> polylineIds = ExportPolyline(cache, poly);
                        polyIds.AddRange(polylineIds);
                    }
                }
                else if (curve.IsCircle())
                {
                    // A circle.
                    if (curve.TryGetCircle(out Circle circle))
                    {
                        int circleId = ExportCircle(cache, circle);
                        polyIds.Add(circleId);
                    }
                }
                else if (curve.IsArc())
                {
                    // An arc.
                    if (curve.TryGetArc(out Arc arc))
                    {
                        int arcId = ExportArc(cache, arc);
                        polyIds.Add(arcId);
                    }
                }
                else if (curve.IsEllipse() && curve.IsClosed)// We have to change the form of ellipse to be able to pass it in the RFEM webservices,
                {
                    //RFEM has a specification to create a line as an ellipse that is done differently in Rhino
                    //this function aims to convert the name CurveType.Ellipse or CurveType.Nurb caracterization to polyline that are readeble on RFEM webservices
                    var ellipseNurbsCurve = curve.ToNurbsCurve();
                    // The ellipse is rebuilt from its NURBS form, and ExportEllipse returns an
                    // empty list if that form is not recognized as an ellipse.
                    List<int> ellipseIds = ExportEllipse(cache, ellipseNurbsCurve); // must be a NURBS form 
                    polyIds.AddRange(ellipseIds);
                }
                else if (curve is LineCurve)
                {
                    var line = curve as LineCurve;
                    int lineId = ExportLine(cache, line.Line);
                    polyIds.Add(lineId);
                }
                else if (curve is ArcCurve)
                {
                    // An arc.
                    if (curve.TryGetArc(out Arc arc))
                    {
                        int arcId = ExportArc(cache, arc);
                        polyIds.Add(arcId);
                    }
                }
                else if (curve is NurbsCurve)
                {
                    List<int> nurbsIds = ExportNurbs(cache, curve.ToNurbsCurve());
                    polyIds.AddRange(nurbsIds);
                }
                else if (curve is PolyCurve)// We need to explode it into subcurve and enumerates the subcurve
                {
                    var polycurve = curve as PolyCurve;
                    // Segments go back through ExportCurves, so nested polycurves are handled by
                    // recursion.
                    List<int> polyCurveIds = ExportPolycurve(cache, polycurve);
                    polyIds.AddRange(polyCurveIds);
                }
            }

            return polyIds;
        }

        /// <summary>
        /// Nodes are looked up or added through the cache, so shared points reuse node numbers.
        /// Example: a 4-point polyline gives 3 two-node lines when SplitPolyline is set, or 1 line
        /// with 4 nodes otherwise.
        /// </summary>
        public static List<int> ExportPolyline(RfemWsCache cache, Polyline poly)
        {
            List<int> polyIds = new List<int>();

            List<int> nodeNumbers = new List<int>();
            // For each point.
            foreach (var point in poly)
            {
                var nodeNumber = cache.AddOrGetNode(point);
                nodeNumbers.Add(nodeNumber);
            }

            // Each returned id may belong to an existing line, since AddOrGetLine is used.
            if (cache.SplitPolyline)
            {
                //export line for each segment
                for (int c = 0; c < nodeNumbers.Count - 1; c++)
                {
                    List<int> nodeNumbersSpilted = new List<int>() { nodeNumbers[c], nodeNumbers[c + 1] };
                    var rfemline = new line() { type = line_type.TYPE_POLYLINE, definition_nodes = nodeNumbersSpilted.ToArray() };
                    int polyId = cache.AddOrGetLine(rfemline);
                    polyIds.Add(polyId);
                }
            }
            else
            {
                //export polyline 
                var rfemline = new line() { type = line_type.TYPE_POLYLINE, definition_nodes = nodeNumbers.ToArray() };
                int polyId = cache.AddOrGetLine(rfemline);
                polyIds.Add(polyId);
            }

            return polyIds;
        }

        /// <summary>
        /// A line becomes a two-node polyline line, with both end nodes reused through the cache.
        /// </summary>
        public static int ExportLine(RfemWsCache cache, Line line)
        {
            //export line
            var startPointId = cache.AddOrGetNode(line.From);
            var endPointId = cache.AddOrGetNode(line.To);


            var rfemline = new line() { type = line_type.TYPE_POLYLINE, definition_nodes = new int[] { startPointId, endPointId } };
            int polyId = cache.AddOrGetLine(rfemline);

            return polyId;
        }

        /// <summary>
        /// RFEM's ellipse is given as two end nodes on the major axis plus one control point on the
        /// minor axis. Example: origin (0,0,0), Radius1 3 and Radius2 1 on world axes give nodes
        /// (-3,0,0) and (3,0,0) and control point (0,1,0).
        /// </summary>
        public static List<int> ExportEllipse(RfemWsCache cache, NurbsCurve ellipseNurbsCurve)
        {
            if(ellipseNurbsCurve.TryGetEllipse(out var ell))
            {
                var majorAxis = ell.Plane.XAxis;
                // The axes must be unit vectors so that multiplying by the radii gives true
                // distances.
                if(!majorAxis.IsUnitVector)
                {
                    majorAxis.Unitize();
                }

                var minorAxis = ell.Plane.YAxis;
                if (!minorAxis.IsUnitVector)
                {
                    minorAxis.Unitize();
                }

                var startPointId = cache.AddOrGetNode((new Vector3d(majorAxis) * -ell.Radius1) + ell.Plane.Origin);
                var thirdPointPosition = (new Vector3d(minorAxis) * ell.Radius2) + ell.Plane.Origin;
                var thirdPointPositionPoint3d = new Point3d(thirdPointPosition);
                var endPointId = cache.AddOrGetNode((new Vector3d(majorAxis) * ell.Radius1) + ell.Plane.Origin);

                var rfemline = new line() 
                { 
                    type = line_type.TYPE_ELLIPSE, 
                    typeSpecified = true, 
                    ellipse_control_point = new vector_3d().SetCoordinates(thirdPointPositionPoint3d),  
                    definition_nodes = new int[] { startPointId, endPointId }
                };

                int polyId = cache.AddOrGetLine(rfemline);

                return new List<int> { polyId };
             
            }

            // The number logged is the next free line id, for orientation only, since no line is
            // created.
            Logger.Write($"Warning. Ellipse not parsed, no: {cache.MaxLineId + 1}", LogLevel.Info);
            return new List<int>();
        }

        /// <summary>
        /// Order 2 (degree 1) NURBS are exported as polylines; higher orders become a single
        /// TYPE_NURBS line.
        /// </summary>
        public static List<int> ExportNurbs(RfemWsCache cache, NurbsCurve nurbs)
        {
            List<int> polyIds = new List<int>();

            if (nurbs.Order == 2)
            {
                if(nurbs.TryGetPolyline(out var poly))
                {
                    var polylineIds = ExportPolyline(cache, poly);
                    polyIds.AddRange(polylineIds);
                }
                else
                {
                    // On failure an empty list is returned, so the curve produces no line.
                    Logger.Write("Error, nurbs curve with order 2 cannot be parsed to polyline.", LogLevel.Info);
                }
                
                return polyIds;
            }

            int startPointId = cache.AddOrGetNode(nurbs.PointAtStart);
            int endPointId = cache.AddOrGetNode(nurbs.PointAtEnd);

            int nurbsControlPointsCountU = nurbs.Points.Count;
            // Rhino stores control point count + order - 2 knots. Example: a cubic with 5 points
            // has order 4 and 7 knots, and the counts passed here let NormalizeKnots relate them.
            List<double> normalizedKnots = RhinoTools.NormalizeKnots(nurbs.Knots.ToList(), nurbsControlPointsCountU, nurbs.Order); //considered only as a single dimension vector  

            List<line_nurbs_control_points_row> controlPoints = new List<line_nurbs_control_points_row>();

            // Control point rows and knot rows are both numbered from 1, in Rhino's order.
            int i = 1;
            foreach (var controlPoint in nurbs.Points)
            {
                var lineNurbsControlPoints = new line_nurbs_control_points().SetNurbsControlPoint(controlPoint.Location.X, controlPoint.Location.Y, controlPoint.Location.Z, controlPoint.Weight);// doesnt have to be normalized as well

                // Weights are passed through with the raw locations.
                line_nurbs_control_points_row row = new line_nurbs_control_points_row() { no = i, row = lineNurbsControlPoints };
                i++;

                controlPoints.Add(row);
            }

            List<line_nurbs_knots_row> knots = new List<line_nurbs_knots_row>();
            i = 1;
            foreach (double x in normalizedKnots)
            {
                line_nurbs_knots_row row = new line_nurbs_knots_row() { no = i, row = x, rowSpecified = true };
                i++;
                knots.Add(row);
            }

            var line = new line() { type = line_type.TYPE_NURBS, typeSpecified = true, definition_nodes = new int[] { startPointId, endPointId }, nurbs_control_points = controlPoints.ToArray(), nurbs_order = nurbs.Order, nurbs_orderSpecified = true, nurbs_knots = knots.ToArray() };
            int polyId = cache.AddOrGetLine(line);
            polyIds.Add(polyId);

            return polyIds;
        }

        /// <summary>
        /// A circle needs no definition nodes; RFEM gets center, radius and unit plane normal
        /// instead.
        /// </summary>
        public static int ExportCircle(RfemWsCache cache, Circle circle)
        {
            var normal = circle.Plane.Normal;
            normal.Unitize(); //just to be sure

            var line = new line() 
            { 
                type = line_type.TYPE_CIRCLE, 
                typeSpecified = true, 
                definition_nodes = new int[] { }, 
                circle_center = new vector_3d().SetCoordinates(circle.Center), 
                circle_radius = circle.Radius, 
                circle_radiusSpecified = true, 
                circle_normal = new vector_3d().SetCoordinates(normal.X, normal.Y, normal.Z) 
            };
            int lineId = cache.AddOrGetLine(line);

            return lineId;
        }

        /// <summary>
        /// The arc is defined by start and end nodes plus its midpoint, which fixes the side and
        /// curvature of the arc.
        /// </summary>
        public static int ExportArc(RfemWsCache cache, Arc arc)
        {
            var startpointNo = cache.AddOrGetNode(arc.StartPoint);
            var endpointNo = cache.AddOrGetNode(arc.EndPoint);
            var arcPoint = arc.MidPoint;
            var line = new line() 
            {
                type = line_type.TYPE_ARC,
                typeSpecified = true,
                definition_nodes = new int[] { startpointNo, endpointNo },
                arc_control_point = new vector_3d() { x = arcPoint.X, y = arcPoint.Y, z = arcPoint.Z } 
            };

            int lineId = cache.AddOrGetLine(line);

            return lineId;
        }

        /// <summary>
        /// Splits the polycurve with RhinoTools.GetCurvesFromPolyCurve and exports each part with
        /// the default preferNurbs false.
        /// </summary>
        public static List<int> ExportPolycurve(RfemWsCache cache, PolyCurve poly)
        {
            // Return the Polycurve segments. You can then test the segments.
            List<Curve> polyCurveSegments = RhinoTools.GetCurvesFromPolyCurve(poly);

            return ExportCurves(cache, polyCurveSegments);
        }
        /// <summary>
        /// The layer comment is attached only when it is not empty, so an empty string leaves any
        /// existing comment alone.
        /// </summary>
        private static void AddSurfaceToCache(RfemWsCache cache, surface surface, string layerComment)
        {
            if (!string.IsNullOrEmpty(layerComment))
            {
                surface.comment = layerComment;
            }

            cache.Surfaces.Add(surface);
        }
        
        /// <summary>
        /// MakeClosed changes loopCurve in place, so callers go on using the closed curve. The
        /// result is false only when both the 0.0005 and the 0.001 attempts fail, and an already
        /// closed curve passes at once.
        /// </summary>
        private static bool LoopCurveClosableCheck(Curve loopCurve, int surfaceNumberToReport, bool isSurface = true)
        {
            if (!loopCurve.IsClosed)
            {
                Logger.Write($"Warning, trying to close edge loop on {((isSurface) ? "surface" : "opening")} no:{surfaceNumberToReport}, with tolerance 0.0005", LogLevel.Info);
            }

            if (!loopCurve.IsClosed && !loopCurve.MakeClosed(0.0005))
            {
                Logger.Write($"Warning, processing face: closable with 0.0005:{loopCurve.IsClosable(0.0005)}", LogLevel.Info);

                // The looser tolerance is tried only after the tighter one fails, so small gaps
                // are closed with the smallest change to the endpoints.
                if (!loopCurve.IsClosed && !loopCurve.MakeClosed(0.001))
                {
                    Logger.Write($"Warning, processing face skipped: closable with 0.001:{loopCurve.IsClosable(0.001)}", LogLevel.Info);

                    return false;
                }
            }

            return true;
        }
    }
}
