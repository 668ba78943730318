/*
 * Builds a cross-section object for the import model from an id of the form "key;materialNo",
 * trying the most specific description first. Create looks the key up as a catalog profile and
 * tries a parametric section, then a component section traced from the profile outline, and falls
 * back to a section given only by name. A key with no catalog profile, or a profile whose
 * component tracing fails or which has no internal name, yields a centre-line section if the key
 * names an unfolded straight beam, and a name-only section otherwise. Lengths read from Advance
 * Steel are passed through MilimetersToMeters before they are stored.
 */
using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;
using CI;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry2D;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.BimApi;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.BimApi.Library;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.Utils;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Utils;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.Importers
{
    /// <summary>
    /// Importer that resolves cross-section ids for the BIM link, using the Advance Steel model
    /// held by the base importer.
    /// </summary>
    internal class CrossSectionImporter : BaseImporter<IIdeaCrossSection>
    {
        public CrossSectionImporter(AsKernelAccess model)
            : base(model)
        {
        }

        /// <summary>
        /// The id must contain at least one ';', because items[1] (the material number) is read on
        /// every path.
        /// </summary>
        public override IIdeaCrossSection Create(string id)
        {
            string[] items = id.Split(';');
            // A null result means the key is not a known profile, so the key itself becomes the
            // section name.
            ProfileType profile = this.Model.GetCrossSection(items[0]);
            if (profile == null)
            {
                return GetCrossSectionByName(items[0], items[1]);
            }

            // Returns null when the section class code is not handled in
            // GetCrossSectionByParameter.
            IIdeaCrossSection? returnCs = GetCrossSectionByParameter(profile, items[1]);

            if (returnCs != null)
            {
                return returnCs;
            }

            // The component section is used here only as a test and is never returned. When it
            // succeeds and the profile has an internal name, the name-only section built from the
            // profile is returned at the end.
            returnCs = this.GetCrossSectionByComoponets(profile, items[1]);
            if (returnCs == null || string.IsNullOrEmpty(profile.InternalName))
            {
                // The same key is tried as an object handle, so a bent plate modelled as an
                // unfolded beam still gets real geometry.
                var unfoldedStraightBeam = this.Model.GetItemByHandler(items[0]) as UnfoldedStraightBeam;
                if (unfoldedStraightBeam != null)
                {
                    // The key, not a catalog name, is passed as the profile name.
                    return CreateColformedCrossSectionGenereal(unfoldedStraightBeam, items[0], items[1]);
                }
                else
                {
                    return GetCrossSectionByName(items[0], items[1]);
                }
            }
            else
            {
                // The profile's internal name is the section id, and its run name is the display
                // name.
                return GetCrossSectionByName(profile, items[1]);
            }
        }

        /// <summary>Creates a cold-formed cross section defined by its center line</summary>
        /// <param name="unfoldedStraightBeam">Unfolded straight beam</param>
        /// <param name="profileName">Profile name</param>
        /// <param name="materialNo">Material number</param>
        /// <returns>Cross section by center line</returns>
        private CrossSectionByCenterLine CreateColformedCrossSectionGenereal(UnfoldedStraightBeam unfoldedStraightBeam, string profileName, string materialNo)
        {
            // The beam's cross-section polyline supplies the vertices and the per-vertex arc
            // information used to build the centre line.
            unfoldedStraightBeam.GetCrossSection(out Polyline3d polyline);
            var centerline = new PolyLine2D();
            Point3d[] vertices = polyline.Vertices;
            VertexInfo[] i_arr = polyline.VertexInformation;

            // startpoint
            centerline.StartPoint = ToPt(vertices[0]);

            // Keeps the radius of the last arc span met in the loop, and stays 0 when there are
            // none.
            double r = 0;

            // Each span runs from vertex i to vertex i+1, and its arc data is read from the start
            // vertex's info.
            for (int i = 0; i < vertices.Length - 1; i++)
            {
                Point3d start = vertices[i];
                Point3d end = vertices[i + 1];
                VertexInfo info = i_arr[i];

                // An arc span records only its radius and adds no segment to the centre line.
                if (this.IsArc(info, start, end))
                {
                    r = DoubleExtensions.MilimetersToMeters(info.Radius);
                }
                else
                {
                    // A straight span appends a line segment ending at the span's end vertex,
                    // converted to metres.
                    centerline.Segments.Add(new LineSegment2D { EndPoint = ToPt(end) });
                }
            }

            var resultCS = new CrossSectionByCenterLine(profileName)
            {
                MaterialNo = materialNo,
                Name = profileName,
                Type = SyneLin.OpenModel.CrossSection.CrossSectionType.SimpleBar,
                Thickness = DoubleExtensions.MilimetersToMeters(unfoldedStraightBeam.Thickness),
                CenterLine = centerline,
                Radius = r
            };
            return resultCS;
        }

        /// <summary>
        /// Drops the Z coordinate and converts X and Y from millimetres to metres.
        /// </summary>
        private static Point2D ToPt(Point3d p) => new Point2D
        {
            X = DoubleExtensions.MilimetersToMeters(p.x),
            Y = DoubleExtensions.MilimetersToMeters(p.y)
        };

        private bool IsArc(VertexInfo info, Point3d p1, Point3d p2)
        {
            // Bulge je vektor. Pokud nemá smysl, počítáme se segmentem.
            Vector3d bulge = info.GetBulgeVector(p1, p2);
            // A bulge vector shorter than 1e-9 model units is treated as a straight span.
            return bulge.GetLength() > 1e-9;
        }

        /// <summary>
        /// Computes the arc's apex as the chord midpoint plus the bulge vector. For example, start
        /// (0,0), end (100,0) and bulge (0,20) give an apex of (50,20) in millimetres, which is
        /// then converted to metres. Returns null for a straight span.
        /// </summary>
        private Point2D ComputeArcPoint(VertexInfo info, Point3d start, Point3d end)
        {
            // Vrací P3 (vrchol oblouku)
            Vector3d bulge = info.GetBulgeVector(start, end);
            if (bulge.GetLength() <= 1e-9)
            {
                return null; // Není to oblouk
            }

            double midX = (start.x + end.x) / 2.0;
            double midY = (start.y + end.y) / 2.0;

            double P3x = midX + bulge.x;
            double P3y = midY + bulge.y;

            return new Point2D
            {
                X = DoubleExtensions.MilimetersToMeters(P3x),
                Y = DoubleExtensions.MilimetersToMeters(P3y)
            };
        }

        /// <summary>
        /// Name-only section built from a catalog profile.
        /// </summary>
        private static CrossSectionByName GetCrossSectionByName(ProfileType profile, string materialNo)
        {
            CrossSectionByName newCs = new CrossSectionByName(profile.InternalName)
            {
                MaterialNo = materialNo,
                Name = profile.RunName
            };

            return newCs;
        }

        /// <summary>Methods that get the catalog field of a cross section profile</summary>
        /// <param name="profileName">Profile name</param>
        /// <param name="materialNo">Material number</param>
        /// <returns>Structural cross section by catalog</returns>
        private static CrossSectionByName GetCrossSectionByName(string profileName, string materialNo)
        {
            // Used when no catalog profile or geometry could be resolved, so the raw key doubles
            // as both id and name.
            CrossSectionByName newCs = new CrossSectionByName(profileName)
            {
                MaterialNo = materialNo,
                Name = profileName
            };

            return newCs;
        }

        /// <summary>
        /// Gets cross section by parameter
        /// </summary>
        /// <param name="profile">Profile type</param>
        /// <param name="materialNo">Material no</param>
        /// <returns>Cross section</returns>
        public CrossSectionByParameters GetCrossSectionByParameter(ProfileType profile, string materialNo)
        {
            // The internal name is the section id. In the display name, each occurrence of the
            // marker string is replaced by a space.
            CrossSectionByParameters newCs = new CrossSectionByParameters(profile.InternalName)
            {
                MaterialNo = materialNo,
                Name = profile.RunName.Replace("#@§@#", " ")
            };
            CrossSectionByParameters? cs = newCs;
            // The class code picks which CssFactoryHelper reader fills the parameters. The shape
            // is consulted only for the "Concstraco" family.
            profile.GetSectionClass(out string className, out string profileFamilyClass);
            string shape = profile.GetSectionShape();
            switch (className)
            {
                case "I":
                    CssFactoryHelper.ReadRolledI(profile, cs);
                    return cs;
                case "T":
                    CssFactoryHelper.ReadRolledT(profile, cs);
                    return cs;
                case "O":
                    CssFactoryHelper.ReadRolledCHS(profile, cs);
                    return cs;
                case "U":
                    CssFactoryHelper.ReadRolledChannel(profile, cs);
                    return cs;
                case "W":
                    CssFactoryHelper.ReadRolledAngle(profile, cs);
                    return cs;
                case "H":
                    CssFactoryHelper.ReadRolledRHS(profile, cs);
                    return cs;
                case "D":
                    CssFactoryHelper.ReadCircle(profile, cs);
                    return cs;
                case "F":
                    CssFactoryHelper.ReadRectangle(profile, cs);
                    return cs;
                case "Z":
                    CssFactoryHelper.ReadColdFormedZ(profile, cs);
                    return cs;
                case "C":
                    CssFactoryHelper.ReadColdFormedC(profile, cs);
                    return cs;
                // In this family the shape string, not the class code, selects the reader. Shapes
                // other than "C" and "U" give null.
                case "Concstraco":
                    switch (shape)
                    {
                        case "C":
                            CssFactoryHelper.ReadColdFormedC(profile, cs);
                            return cs;
                        case "U":
                            CssFactoryHelper.ReadColdFormedU(profile, cs);
                            return cs;
                        default:
                            return null;
                    }
            }

            // Class codes with no case fall through to null, so Create moves on to the component
            // path.
            return null; // Handle invalid input
        }

        /// <summary>
        /// Traces a centre line from the profile outline and accepts it only when it has exactly
        /// four segments. Otherwise it returns null.
        /// </summary>
        private CrossSectionByComoponets GetCrossSectionByComoponets(ProfileType profileType, string materialNo)
        {
            string name = profileType.RunName;
            double thickness = DoubleExtensions.MilimetersToMeters(profileType.GetGeometricalData(ProfileType.eCommonData.kWallThickness));
            double slope = DoubleExtensions.MilimetersToMeters(profileType.GetGeometricalData(ProfileType.eCommonData.kAwayFrom0Ref));
            // The larger of the wall thickness and the kAwayFrom0Ref value is used as the
            // thickness, both read in millimetres and converted to metres.
            thickness = Math.Max(thickness, slope);
            // Two outline polygons are taken with different flag settings. The first is tried for
            // centre-line recognition before the second.
            profileType.GetOuterAugPolygon(true, 0.0001, false, out Polyline3d polyLine1);
            profileType.GetOuterAugPolygon(false, 0.0001, true, out Polyline3d polyLine2);
            bool first = true;
            // The three smallest segment lengths of the second contour are tracked, starting from
            // a huge sentinel. Only the smallest is used later.
            double maxLen = 9e99;
            double secondLen = 9e99;
            double thirdtLen = 9e99;

            // The first vertex sets the start point, and each later vertex appends a line segment
            // ending there.
            CI.Geometry2D.PolyLine2D ciOutterContour = new CI.Geometry2D.PolyLine2D(polyLine1.Vertices.Length);
            foreach (var vertex in polyLine1.Vertices)
            {
                if (first)
                {
                    ciOutterContour.StartX = DoubleExtensions.MilimetersToMeters(vertex.x);
                    ciOutterContour.StartY = DoubleExtensions.MilimetersToMeters(vertex.y);
                    first = false;
                }
                else
                {
                    ciOutterContour.Segments.Add(new CI.Geometry2D.LineSegment2D() { EndX = DoubleExtensions.MilimetersToMeters(vertex.x), EndY = DoubleExtensions.MilimetersToMeters(vertex.y) });
                }
            }

            // Closing the contour joins the last vertex back to the start before recognition.
            ciOutterContour.Close();

            CI.Geometry2D.PolyLine2D ciInnerContour = new CI.Geometry2D.PolyLine2D(polyLine2.Vertices.Length);
            // Holds the previous vertex so that each segment's length can be measured.
            MathNet.Spatial.Euclidean.Point2D last = new MathNet.Spatial.Euclidean.Point2D(0, 0);
            first = true;
            foreach (var vertex in polyLine2.Vertices)
            {
                if (first)
                {
                    last = new MathNet.Spatial.Euclidean.Point2D(DoubleExtensions.MilimetersToMeters(vertex.x), DoubleExtensions.MilimetersToMeters(vertex.y));
                    ciInnerContour.StartX = last.X;
                    ciInnerContour.StartY = last.Y;
                    first = false;
                }
                else
                {
                    MathNet.Spatial.Euclidean.Point2D end = new MathNet.Spatial.Euclidean.Point2D(DoubleExtensions.MilimetersToMeters(vertex.x), DoubleExtensions.MilimetersToMeters(vertex.y));
                    ciInnerContour.Segments.Add(new CI.Geometry2D.LineSegment2D() { EndX = end.X, EndY = end.Y });
                    double distance = last.DistanceTo(end);
                    // Insertion into the sorted trio shifts the larger values down. For example,
                    // lengths 5, 2 and 3 leave 2, 3 and 5.
                    if (distance < maxLen)
                    {
                        thirdtLen = secondLen;
                        secondLen = maxLen;
                        maxLen = distance;
                    }
                    else if (distance < secondLen)
                    {
                        thirdtLen = secondLen;
                        secondLen = distance;
                    }
                    else if (distance < thirdtLen)
                    {
                        thirdtLen = distance;
                    }

                    last = end;
                }
            }

            ciInnerContour.Close();

            // With no usable thickness data, the shortest segment of the second contour is taken
            // as the wall thickness.
            if (thickness.IsZero(1e-9))
            {
                thickness = maxLen;
            }

            // The material is resolved from the material number through the base importer, and
            // phase 0 is used.
            var crossSectionComponent = new CrossSectionComponent() { Material = Get<IIdeaMaterial>(materialNo), Phase = 0 };
            var region = new Region2D();
            var polyline = new PolyLine2D();
            // The outline is attached before it is filled, so the segments added below become part
            // of the region.
            region.Outline = polyline;
            IList<CI.Geometry2D.IPolyLine2D> centerChain = null;

            // The tolerance is 30% of the thickness. For example, a thickness of 0.002 m gives
            // 0.0006 m. Only the first recognised chain is copied.
            if (CI.Geometry2D.RegionRecognition.TryGetCenterlineOfOpenCFSection(ciOutterContour, thickness, ref centerChain, thickness * 0.3))
            {
                polyline.StartPoint = new Point2D() { X = centerChain[0].StartPoint.X, Y = centerChain[0].StartPoint.Y };

                foreach (var segment in centerChain[0].Segments)
                {
                    polyline.Segments.Add(new LineSegment2D() { EndPoint = new Point2D() { X = segment.EndPoint.X, Y = segment.EndPoint.Y } });
                }

                // If the chain's last end point does not compare equal to its start, a closing
                // segment back to the start is appended.
                if (polyline.Segments.Count > 0 && polyline.StartPoint != polyline.Segments[polyline.Segments.Count - 1].EndPoint)
                {
                    polyline.Segments.Add(new LineSegment2D { EndPoint = polyline.StartPoint });
                }

                crossSectionComponent.Geometry = region;
                var returnCS = new CrossSectionByComoponets(name);
                returnCS.Components.Add(crossSectionComponent);
                // Only a four-segment result, counted after any closing segment, is accepted.
                // Every other count gives null.
                if (polyline.Segments.Count != 4)
                {
                    return null;
                }
                else
                {
                    return returnCS;
                }
            }
            else if (CI.Geometry2D.RegionRecognition.TryGetCenterlineOfOpenCFSection(ciInnerContour, thickness, ref centerChain, thickness * 0.3))
            {
                // The same copy, close and four-segment check as above, run on the chain
                // recognised from the second contour.
                polyline.StartPoint = new Point2D() { X = centerChain[0].StartPoint.X, Y = centerChain[0].StartPoint.Y };

                foreach (var segment in centerChain[0].Segments)
                {
                    polyline.Segments.Add(new LineSegment2D() { EndPoint = new Point2D() { X = segment.EndPoint.X, Y = segment.EndPoint.Y } });
                }

                if (polyline.Segments.Count > 0 && polyline.StartPoint != polyline.Segments[polyline.Segments.Count - 1].EndPoint)
                {
                    polyline.Segments.Add(new LineSegment2D { EndPoint = polyline.StartPoint });
                }

                crossSectionComponent.Geometry = region;
                var returnCS = new CrossSectionByComoponets(name);
                returnCS.Components.Add(crossSectionComponent);
                if (polyline.Segments.Count != 4)
                {
                    return null;
                }
                else
                {
                    return returnCS;
                }
            }

            // Null when neither contour yields a centre line.
            return null;
        }
    }
}
