/*
 * Converts a single-component cross-section from the data model into a structural-model
 * ICrossSection. Convert builds a CssFactory and hands the shape to ConvertShape, which picks a
 * factory method by the shape's runtime type and passes on the caller's material. Welded shapes
 * get their welds through a converter that calls back into the caller's weld-material mapping.
 * General cold-formed and general region shapes first have their centerline or region rebuilt as
 * CI.Geometry2D polylines from data-model points and segments. Convert then sets the name, the
 * library table fields and the rotation on the result, and unsupported shape or segment types
 * throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using CI.DataModel;
using CI.StructModel;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using System.Linq;
using SyneLin.MprlManager;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Common.Entities;
using Point = System.Windows.Point;
using System.Windows;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.CrossSections.Services.Geometry;

namespace PrideZa.DataModel.Converters.CrossSections
{
    public static class DataModelToSmCssConverter
    {
        /// <summary>
        /// The shape is built first and then named. If the library reference is a
        /// NameTableMprlReference, both Name and MPRLName take the reference's name and the table
        /// id is stored. Otherwise only Name is set, from css.GetName(). smMaterial is used for the
        /// whole section, while smWeldMaterial is called only for welds that carry a material.
        /// </summary>
        public static ICrossSection Convert(SingleComponentCrossSection css, IMaterial smMaterial, Func<MaterialWelding, IMaterial> smWeldMaterial)
        {
            // A new factory and MprlManager are built on each call rather than shared between
            // conversions.
            var factory = new CssFactory(null, new MprlManager());
            // The lambda captures smWeldMaterial so that ConvertShape and the factory calls only
            // need to deal with WeldData.
            var cssShape = ConvertShape(css.Shape, smMaterial, factory, weld => ToCssWeld(weld, smWeldMaterial));

            // The MPRL name and table id are set only for library-referenced sections; for any
            // other reference they stay as the factory left them.
            if (css.LibraryReference is NameTableMprlReference mprlReference)
            {
                cssShape.Name = mprlReference.Name;
                cssShape.MPRLName = mprlReference.Name;
                cssShape.MprlTableID = mprlReference.DatabaseTableUniqueId;
            }
            else
            {
                cssShape.Name = css.GetName();
            }

            // Rotation is copied onto every result, whatever shape branch produced it.
            cssShape.CrossSectionRotation = css.CrossSectionRotation;

            return cssShape;
        }

        /// <summary>
        /// A null weld becomes a CssWeld with no material, WELD_NONE and size 0. A weld without a
        /// material keeps its type code and size, but smWeldMaterial is not called and the
        /// CssWeld's material is null.
        /// </summary>
        private static CssWeld ToCssWeld(WeldData weld, Func<MaterialWelding, IMaterial> smWeldMaterial)
        {
            if (weld != null)
            {
                var material = weld.MaterialOrNull();
                var smMaterial = material != null ? smWeldMaterial(material) : null;
                return new CssWeld(smMaterial, WeldTypeCodes.Of(weld), weld.Size);
            }

            return new CssWeld(null, WeldTypeCode.WELD_NONE, 0.0);
        }

        /// <summary>
        /// The switch tests the cases from top to bottom, so a shape type derived from an earlier
        /// case's type would be taken by that earlier case. Every component gets the same material
        /// mat. The weld converter is called once for each weld position that a welded shape passes
        /// in.
        /// </summary>
        private static ICrossSection ConvertShape(Shape shape, IMaterial mat, CssFactory factory, Func<WeldData, CssWeld> weld)
        {
            switch (shape)
            {
                case SteelRolledI s:
                    return factory.CreateCssIarc(s.Width, s.Height, s.WebThickness, s.FlangeThickness, s.WebFlangeRadius,
                        s.FlangeTaper, s.EdgeRadius, mat);
                case SteelRolledRectangle s:
                    return factory.CreateRectangle(s.Width, s.Height, mat);
                case SteelRolledRectangularHollowSection s:
                    // The factory takes height before width here, the reverse of the rectangle
                    // call above. The outer radius is taken from the shape itself, unlike the
                    // cold-formed RHS path.
                    return factory.CreateCssSteelRectangularHollow(s.Height, s.Width, s.Thickness, s.InnerRadius,
                        s.OuterRadius, s.WebBucklingDepth, mat);
                case SteelRolledCircularHollowSection s:
                    // The rolled circular hollow section passes its radius as stored, whereas the
                    // concrete hollow circle further down halves a diameter.
                    return factory.CreateCssSteelCircularHollow(s.Radius, s.Thickness, mat);
                case SteelRolledCircularSection s:
                    return factory.CreateShapeO(s.Diameter, mat);
                case SteelRolledT s:
                    return factory.CreateCssTarc(s.Width, s.Height, s.WebThickness, s.FlangeThickness, s.WebFlangeRadius,
                        s.FlangeEdgeRadius, s.WebEdgeRadius, s.FlangeTaper, s.WebTaper, s.MirrorY, mat);
                case SteelRolledAngle s:
                    return factory.CreateCssSteelAngle(s.Width, s.Height, s.Thickness, s.WebFlangeRadius, s.EdgeRadius, s.MirrorY, s.MirrorZ, mat);
                case SteelRolledTICut s:
                    return factory.CreateTISection(mat, s.Subshape.Width, s.Subshape.Height, s.CutHeight, s.Subshape.WebThickness, s.Subshape.FlangeThickness, s.Subshape.FlangeTaper, s.Subshape.WebFlangeRadius, s.Subshape.EdgeRadius, s.MirrorY);
                case SteelRolledChannel s:
                    return factory.CreateCssSteelChannel(s.Width, s.Height, s.WebThickness, s.FlangeThickness, s.WebFlangeRadius, s.FlangeEdgeRadius, s.FlangeTaper, s.MirrorZ, mat);
                case SteelRolledDoubleU s:
                    // The double channel is described by one channel subshape plus the distance
                    // between the two members. No mirror flag is passed.
                    return factory.Create2UcSection(mat, s.Subshape.Width, s.Subshape.Height, s.Subshape.WebThickness, s.Subshape.FlangeThickness, s.Subshape.WebFlangeRadius, s.Subshape.FlangeEdgeRadius, s.Subshape.FlangeTaper, s.Distance);
                case SteelRolledDoubleL s:
                    // Double angles choose between two factory methods, so they are handled in a
                    // separate helper.
                    return ConvertDoubleL(s, mat, factory);
                case SteelRolledDoubleI s:
                    return factory.Create2ISection(mat, s.Subshape.Width, s.Subshape.Height, s.Subshape.WebThickness, s.Subshape.FlangeThickness, s.Subshape.FlangeTaper, s.Subshape.WebFlangeRadius,
                        s.Subshape.EdgeRadius, s.Distance);
                case SteelComposedBox2I s:
                    // Composed boxes pass only the single subshape's dimensions; no spacing value
                    // is passed.
                    return factory.CreateBox2I(s.Subshape.Width, s.Subshape.Height, s.Subshape.WebThickness, s.Subshape.FlangeThickness, s.Subshape.WebFlangeRadius, s.Subshape.FlangeTaper, s.Subshape.EdgeRadius, mat);
                case SteelComposedBox2U s:
                    return factory.CreateBox2U(s.Subshape.Width, s.Subshape.Height, s.Subshape.WebThickness, s.Subshape.FlangeThickness, s.Subshape.WebFlangeRadius, s.Subshape.FlangeEdgeRadius, s.Subshape.FlangeTaper, mat);
                case SteelComposedBox2L s:
                    return factory.CreateBox2L(mat, s.Subshape.Width, s.Subshape.Height, s.Subshape.Thickness, s.Subshape.WebFlangeRadius, s.Subshape.EdgeRadius);
                case SteelComposedBox4L s:
                    return factory.CreateBox4L(mat, s.Subshape.Width, s.Subshape.Height, s.Subshape.Thickness, s.Subshape.WebFlangeRadius, s.Subshape.EdgeRadius);
                case SteelWeldedI s:
                    // Each flange weld is converted separately, so a missing top or bottom weld
                    // becomes a WELD_NONE weld for that position only.
                    return factory.CreateWeldedI(mat, s.FlangeWidth, s.FlangeThickness, s.WebHeight, s.WebThickness,
                        weld(s.TopFlangeWeld), weld(s.BottomFlangeWeld));
                case SteelWeldedAsymI s:
                    return factory.CreateWeldedIAsym(mat, s.TopFlangeWidth, s.TopFlangeThickness, s.BottomFlangeWidth,
                        s.BottomFlangeThickness, s.WebHeight, s.WebThickness, weld(s.TopFlangeWeld),
                        weld(s.BottomFlangeWeld));
                case SteelWeldedT s:
                    return factory.CreateWeldedT(mat, s.FlangeWidth, s.FlangeThickness, s.WebHeight, s.WebThickness, s.MirrorY, weld(s.FlangeWeld));
                case SteelWeldedBoxFlange s:
                    return factory.CreateBoxFl(mat, s.UpperFlangeWidth, s.UpperFlangeThickness, s.BottomFlangeWidth,
                        s.BottomFlangeThickness, s.WebHeight, s.WebThickness, s.WebDistance, weld(s.TopLeftWeld),
                        weld(s.TopRightWeld), weld(s.BottomLeftWeld), weld(s.BottomRightWeld));
                case SteelWeldedBoxWeb s:
                    return factory.CreateBoxWeb(mat, s.UpperFlangeWidth, s.UpperFlangeThickness, s.BottomFlangeWidth,
                        s.BottomFlangeThickness, s.WebHeight, s.WebThickness, s.WebDistance, s.MirrorY, weld(s.TopLeftWeld), weld(s.TopRightWeld),
                        weld(s.BottomLeftWeld), weld(s.BottomRightWeld));
                case SteelWeldedBoxDelta s:
                    // The enum cast keeps the underlying numeric value, so the data-model web
                    // alignment values must line up with CssAlignment's values.
                    return factory.CreateBoxDelta(mat, s.UpperFlangeWidth, s.UpperFlangeThickness, s.BottomFlangeWidth, s.BottomFlangeThickness, s.Height, s.WebThickness, s.WebDistance, s.Overlap, (CssAlignment)s.WebAlignment,
                        s.MirrorY, weld(s.TopLeftWeld), weld(s.TopRightWeld), weld(s.BottomLeftWeld), weld(s.BottomRightWeld));
                case SteelWeldedBoxTriangle s:
                    return factory.CreateBoxTriangle(mat, s.Height, s.Width, s.FlangeThickness,
                        s.WebThickness, s.WebDistance, s.MirrorY, weld(s.TopLeftWeld), weld(s.TopRightWeld),
                        weld(s.BottomWeld));
                case SteelColdFormedC s:
                    return factory.CreateCssCFC(s.Width, s.Height, s.Thickness, s.Radius, s.Lip, s.MirrorZ, mat);
                case SteelColdFormedCp s:
                    return factory.CreateCssCFCp(s.Width, s.Height, s.Thickness, s.Radius, s.Lip, s.Lip2, s.Lip2Angle, s.MirrorZ, mat);
                case SteelColdFormedOmega s:
                    return factory.CreateCssCFOmega(s.Width, s.FlangeWidth, s.Height, s.Thickness, s.Radius, mat, s.MirrorY);
                case SteelColdFormedZ s:
                    return factory.CreateCssCFZ(s.Width, s.Height, s.Thickness, s.Radius, s.MirrorZ, mat);
                case SteelColdFormedZed s:
                    return factory.CreateCssCFZed(s.Width, s.Height, s.Thickness, s.Radius, s.Lip, s.MirrorZ, mat);
                case SteelColdFormedU s:
                    return factory.CreateCssCFU(s.Width, s.Height, s.Thickness, s.Radius, s.MirrorZ, mat);
                case SteelColdFormedSigma s:
                    return factory.CreateCssCFSigma(s.Width, s.Height, s.Thickness, s.Radius, s.H1, s.H2, s.B1, s.Lip, s.MirrorZ, mat);
                case SteelColdFormedL s:
                    return factory.CreateCssCFL(s.Width, s.Height, s.Thickness, s.Radius, s.MirrorY, s.MirrorZ, mat);
                case SteelColdFormedLgen s:
                    return factory.CreateCssCFLgen(s.Width, s.Height, s.Angle, s.Thickness, s.Radius, s.MirrorY, s.MirrorZ, mat);
                case SteelColdFormedRegPolygon s:
                    return factory.CreateCssCFRegPolygon(s.Radius, s.Thickness, s.FoldRadius, s.Vertices, mat);
                case SteelColdFormedRhs s:
                    // Cold-formed RHS reuses the rolled hollow factory method and needs a derived
                    // outer radius and a fabrication flag, so it goes through a helper.
                    return CreateCFRhsCss(s, factory, mat);
                case SteelColdFormedCircularHollow s:
                    return factory.CreateCssCFCirculawHollow(s.Diameter, s.Thickness, mat);
                case SteelColdFormedDoubleC s:
                    return factory.CreateCssCF2Co(s.Width, s.Height, s.Thickness, s.Radius, s.Lip, s.Distance, mat);
                case SteelColdFormedDoubleCp s:
                    return factory.CreateCssCF2Cpo(s.Width, s.Height, s.Thickness, s.Radius, s.Lip, s.Lip2, s.Lip2Angle, s.Distance, mat);
                case GeneralColdFormed s:
                    // Whether the centerline counts as closed is decided by
                    // ShapeGeometryConverter, and that flag changes how the last centerline
                    // segment ends.
                    return factory.CreateCssCFGeneral(ConvertCenterline(s.Centerline, ShapeGeometryConverter.IsClosedCentreLine(s)), s.Thickness, s.Radius, mat);
                case GeneralRegion s:
                    // A general region becomes a section with exactly one component, built from
                    // the converted outline and openings with the given material.
                    return factory.CreateCrossSectionFromCssComponents(new List<ICssComponent> { new CssComponent(ConvertRegion(s.Region), mat) });
                case ConcreteCircular s:
                    // A solid concrete circle uses the same factory method as the solid rolled
                    // circular section.
                    return factory.CreateShapeO(s.Diameter, mat);
                case ConcreteCircularHollow s:
                    // The factory receives a radius, so the diameter is halved: a 400 diameter
                    // with a 50 wall is passed as 200 and 50.
                    return factory.CreateShapeOHollow(s.Diameter / 2, s.Thickness, mat);
                case ConcreteOval s:
                    return factory.CreateShapeOval(s.Width, s.Height, mat);
                case ConcreteRectangle s:
                    return factory.CreateRectangle(s.Width, s.Height, mat);
                case ConcreteRectangleHollow s:
                    return factory.CreateRectangleHollow(s.Width, s.Height, s.ThicknessLeft, s.ThicknessRight, s.ThicknessTop, s.ThicknessBottom, mat);
                case ConcreteI s:
                    // In this factory call, bottom flange thickness is passed before top flange
                    // thickness.
                    return factory.CreateShapeI(s.Height, s.TopFlangeWidth, s.BottomFlangeWidth, s.BottomFlangeThickness, s.TopFlangeThickness, s.WebThickness, mat);
                case ConcreteIHaunched s:
                    return factory.CreateShapeIBase(s.TopFlangeWidth, s.BottomFlangeWidth, s.Height, s.TopFlangeThickness, s.BottomFlangeThickness, s.WebThickness, s.TopFlangeHaunch, s.BottomFlangeHaunch, mat);
                case ConcreteT s:
                    return factory.CreateShapeT(s.Width, s.Height, s.WebWidth, s.FlangeWidth, mat);
                case ConcreteT1 s:
                    return factory.CreateShapeT1(s.Width, s.Height, s.WebWidth, s.FlangeWidth, s.FlangeHaunch, mat);
                case ConcreteT2 s:
                    return factory.CreateShapeT2(s.Width, s.Height, s.WebWidth, s.FlangeWidth, s.WebHaunch, mat);
                case ConcreteTInverted s:
                    return factory.CreateShapeTrev(s.Width, s.Height, s.WebWidth, s.FlangeWidth, mat);
                case ConcreteTrev1 s:
                    return factory.CreateShapeTrev1(s.Width, s.Height, s.FlangeWidth, s.WebWidth, s.FlangeHaunch, mat);
                case ConcreteTrev2 s:
                    return factory.CreateShapeTrev2(s.Width, s.Height, s.FlangeWidth, s.WebWidth, s.WebHaunch, mat);
                case ConcreteTChamfer1 s:
                    return factory.CreateShapeTChamfer1(s.Width, s.Height, s.FlangeWidth, s.WebWidth, s.FlangeHaunch, s.WebHaunch, mat);
                case ConcreteTChamfer2 s:
                    return factory.CreateShapeTChamfer2(s.Width, s.Height, s.FlangeWidth, s.WebWidth, s.FlangeHaunch, s.WebHaunch1, s.WebHaunch2, mat);
                case ConcreteTT s:
                    return factory.CreateShapeTT(s.Width, s.Height, s.FlangeWidth, s.WebWidth, s.WebSpacing, mat);
                case ConcreteTT1 s:
                    return factory.CreateShapeTT1(s.Width, s.Height, s.FlangeWidth, s.WebWidth, s.FlangeHaunch, s.WebHaunch, s.WebSpacing, mat);
                case ConcreteL s:
                    return factory.CreateShapeL(s.Height, s.Width, s.FlangeThickness, s.WebThickness, mat);
                case ConcreteLInverted s:
                    return factory.CreateShapeLref(s.Height, s.Width, s.FlangeThickness, s.WebThickness, mat);
                case ConcreteU s:
                    return factory.CreateShapeU(s.Width, s.Height, s.BottomThickness, s.LeftThickness, s.RightThickness,
                        mat);
                case ConcreteS s:
                    return factory.CreateShapeS(s.Height, s.TopWidth, s.BottomWidth, s.WebWidth, s.ThicknessTop, s.ThicknessBottom, mat);
                case ConcreteZ s:
                    return factory.CreateShapeZ(s.Height, s.TopWidth, s.BottomWidth, s.WebWidth, s.ThicknessTop, s.ThicknessBottom, mat);
                case ConcreteTrapezoid s:
                    return factory.CreateShapeTrapezoid1(s.Height, s.TopWidth, s.BottomWidth, mat);
                case ConcreteRectOnTrapezoidSheetNeg s:
                    return factory.CreateRectOnTrapezoidSheetNeg(s.Width, s.Height, s.SheetHeight, s.SheetWidthA, s.SheetWidthB, s.SheetWidthBTotal, mat);
                case ConcreteRectOnTrapezoidSheet s:
                    return factory.CreateRectOnTrapezoidSheet(s.Width, s.Height, s.SheetHeight, s.SheetWidthA, s.SheetWidthB, s.SheetWidthBTotal, mat);
                default:
                    // Any shape type not listed above ends here.
                    throw new NotSupportedException($"DataModel shape type '{shape.GetType().Name}' is not supported by DataModelToSmCssConverter.");
            }
        }

        /// <summary>
        /// Builds a structural-model polyline with the same start point and one line segment per
        /// source segment, with room reserved for the segment count. An empty centerline gives a
        /// polyline holding only its start point. Any non-line segment throws.
        /// </summary>
        private static CI.Geometry2D.IPolyLine2D ConvertCenterline(PolyLine2D centerline, bool closed)
        {
            var smCenterline = new CI.Geometry2D.PolyLine2D(centerline.Segments.Count) { StartPoint = ConvertPoint(centerline.StartPoint) };
            for (var i = 0; i < centerline.Segments.Count; i++)
            {
                // This is true only for the final segment, and only when the centerline is closed.
                // In that case the final segment ends exactly on the start point instead of its
                // stored end. For example, with four segments starting at (0,0), the fourth
                // segment ends at (0,0) whatever its own end point holds.
                var lastSegmentAndClosed = closed && i == centerline.Segments.Count - 1;
                smCenterline.Segments.Add(centerline.Segments[i] switch
                {
                    LineSegment2D line => new CI.Geometry2D.LineSegment2D(ConvertPoint(lastSegmentAndClosed ? centerline.StartPoint : line.EndPoint)),
                    _ => throw new NotSupportedException($"Segment type '{centerline.Segments[i].GetType().Name}' is not supported in a cold-formed general centerline; only linear segments are.")
                });
            }
            return smCenterline;
        }

        /// <summary>
        /// The outline and each opening are converted by ConvertPolyline, and openings keep their
        /// original order.
        /// </summary>
        private static CI.Geometry2D.IRegion2D ConvertRegion(PrideZa.DataModel.Common.Geometry2D.Region2D region) => new CI.Geometry2D.Region2D(
            ConvertPolyline(region.Outline),
            region.Openings.Select(ConvertPolyline).ToList()
        );

        /// <summary>
        /// Unlike ConvertCenterline, this keeps every segment's stored end point with no closing
        /// adjustment, and it accepts arcs as well as lines.
        /// </summary>
        private static CI.Geometry2D.IPolyLine2D ConvertPolyline(PrideZa.DataModel.Common.Geometry2D.PolyLine2D polyline)
        {
            var smPolyline = new CI.Geometry2D.PolyLine2D(polyline.Segments.Count) { StartPoint = ConvertPoint(polyline.StartPoint) };
            foreach (var segment in polyline.Segments)
            {
                smPolyline.Segments.Add(segment switch
                {
                    ArcSegment2D arc => new CI.Geometry2D.CircularArcSegment2D(ConvertPoint(arc.EndPoint), ConvertPoint(arc.Point)),
                    LineSegment2D line => new CI.Geometry2D.LineSegment2D(ConvertPoint(line.EndPoint)),
                    _ => throw new NotSupportedException($"Segment type '{segment.GetType().Name}' is not supported in a region.")
                });
            }
            return smPolyline;
        }

        /// <summary>
        /// Only X and Y are copied into a System.Windows.Point.
        /// </summary>
        private static Point ConvertPoint(Point2D point) => new Point(point.X, point.Y);

        private static ICrossSection CreateCFRhsCss(SteelColdFormedRhs s, CssFactory factory, IMaterial mat)
        {
            // The outer corner radius is derived as the inner radius plus the wall thickness, so an
            // inner radius of 3 mm with a 2 mm wall gives 5 mm. The web buckling depth is fixed at 0. Height comes before width, as
            // for the rolled hollow section.
            var cs = factory.CreateCssSteelRectangularHollow(s.Height, s.Width, s.Thickness, s.InnerRadius, s.InnerRadius + s.Thickness, 0, mat);
            // The factory method is the same one used for rolled hollow sections, so this flag is
            // what marks the result as cold-formed.
            cs.Fabrication = FabricationType.ColdFormed;
            return cs;
        }

        /// <summary>
        /// When OpenSideInward is true the angles are built with Create2LuSection, otherwise with
        /// Create2LtSection. Both calls pass the same subshape dimensions, distance, short-leg flag
        /// and mirror flag.
        /// </summary>
        private static ICrossSection ConvertDoubleL(SteelRolledDoubleL s, IMaterial mat, CssFactory factory)
        {
            var subshape = s.Subshape;
            if (s.OpenSideInward)
            {
                return factory.Create2LuSection(mat, subshape.Width, subshape.Height, subshape.Thickness, subshape.WebFlangeRadius, subshape.EdgeRadius, s.Distance, s.ShortLegUp, s.MirrorY);
            }

            return factory.Create2LtSection(mat, subshape.Width, subshape.Height, subshape.Thickness, subshape.WebFlangeRadius, subshape.EdgeRadius, s.Distance, s.ShortLegUp, s.MirrorY);
        }
    }
}
