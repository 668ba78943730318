using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.CrossSections.Services;

/// <summary>
/// Reads a parametric shape as plates and solids and gives its <see cref="SectionEnvelope"/>.
/// </summary>
/// <remarks>
/// Dimensions are outer dimensions, y runs to the right and z up. A shape is read in its unmirrored pose: a channel
/// or a cold-formed C opens to the right, an angle has its legs left and bottom, a T has its flange on top, a Z its
/// bottom flange to the left. <c>MirrorZ</c> then turns the shape about its z axis (left and right change places),
/// <c>MirrorY</c> about its y axis (top and bottom change places). Root and edge fillets, flange tapers, lips of
/// the second order and the ribs under a slab are left out: they lie inside the box and move the centroid little.
/// Doubled shapes are read with <c>Distance</c> as the clear gap between the two components.
/// </remarks>
internal static class ShapeSections
{
    /// <summary>Number of chords an arc of a general region or an oval end is read as.</summary>
    private const int ArcChords = 16;

    public static bool TryGetEnvelope(Shape shape, out SectionEnvelope envelope)
    {
        var outline = new SectionOutline();
        if (!TryBuild(shape, outline) || !outline.TryGetEnvelope(out envelope))
        {
            envelope = default;
            return false;
        }

        var (mirrorY, mirrorZ) = MirrorFlags(shape);
        if (mirrorY)
        {
            envelope = envelope.MirroredY();
        }

        if (mirrorZ)
        {
            envelope = envelope.MirroredZ();
        }

        return true;
    }

    private static (bool MirrorY, bool MirrorZ) MirrorFlags(Shape shape) => shape switch
    {
        SteelRolledAngle s => (s.MirrorY, s.MirrorZ),
        SteelRolledChannel s => (false, s.MirrorZ),
        SteelRolledT s => (s.MirrorY, false),
        SteelRolledTICut s => (s.MirrorY, false),
        SteelRolledDoubleL s => (s.MirrorY, false),
        SteelWeldedT s => (s.MirrorY, false),
        SteelWeldedBoxDelta s => (s.MirrorY, false),
        SteelWeldedBoxTriangle s => (s.MirrorY, false),
        SteelWeldedBoxWeb s => (s.MirrorY, false),
        SteelColdFormedC s => (false, s.MirrorZ),
        SteelColdFormedCp s => (false, s.MirrorZ),
        SteelColdFormedU s => (false, s.MirrorZ),
        SteelColdFormedZ s => (false, s.MirrorZ),
        SteelColdFormedZed s => (false, s.MirrorZ),
        SteelColdFormedSigma s => (false, s.MirrorZ),
        SteelColdFormedL s => (s.MirrorY, s.MirrorZ),
        SteelColdFormedLgen s => (s.MirrorY, s.MirrorZ),
        SteelColdFormedOmega s => (s.MirrorY, false),
        _ => (false, false),
    };

    private static bool TryBuild(Shape shape, SectionOutline o)
    {
        switch (shape)
        {
            // Hot-rolled.
            case SteelRolledI s:
                I(o, 0, s.Width, s.Width, s.Height - (2 * s.FlangeThickness), s.WebThickness, s.FlangeThickness, s.FlangeThickness);
                return true;
            case SteelRolledT s:
                T(o, s.Width, s.Height, s.FlangeThickness, s.WebThickness);
                return true;
            case SteelRolledAngle s:
                Angle(o, 0, 0, s.Width, s.Height, s.Thickness, s.Thickness);
                return true;
            case SteelRolledChannel s:
                Channel(o, 0, s.Width, s.Height, s.WebThickness, s.FlangeThickness, false);
                return true;
            case SteelRolledRectangle s:
                o.Rect(0, 0, s.Width, s.Height);
                return true;
            case SteelRolledRectangularHollowSection s:
                Hollow(o, s.Width, s.Height, s.Thickness, s.Thickness, s.Thickness, s.Thickness);
                return true;
            case SteelRolledCircularHollowSection s:
                Ring(o, s.Radius, s.Thickness);
                return true;
            case SteelRolledCircularSection s:
                o.Circle(0, 0, s.Diameter / 2);
                return true;

            // Built from one rolled component.
            case SteelRolledDoubleI s:
                I(o, 0, s.Subshape.Width, s.Subshape.Width, s.Subshape.Height - (2 * s.Subshape.FlangeThickness), s.Subshape.WebThickness, s.Subshape.FlangeThickness, s.Subshape.FlangeThickness);
                I(o, s.Subshape.Width + s.Distance, s.Subshape.Width, s.Subshape.Width, s.Subshape.Height - (2 * s.Subshape.FlangeThickness), s.Subshape.WebThickness, s.Subshape.FlangeThickness, s.Subshape.FlangeThickness);
                return true;
            case SteelRolledDoubleU s:
                // Open sides facing each other ([ ]), or backs facing each other (] [).
                Channel(o, 0, s.Subshape.Width, s.Subshape.Height, s.Subshape.WebThickness, s.Subshape.FlangeThickness, !s.OpenSideInward);
                Channel(o, s.Subshape.Width + s.Distance, s.Subshape.Width, s.Subshape.Height, s.Subshape.WebThickness, s.Subshape.FlangeThickness, s.OpenSideInward);
                return true;
            case SteelRolledDoubleL s:
                DoubleAngle(o, s);
                return true;
            case SteelRolledTICut s:
                T(o, s.Subshape.Width, s.CutHeight, s.Subshape.FlangeThickness, s.Subshape.WebThickness);
                return true;
            case SteelComposedBox2I s:
                I(o, 0, s.Subshape.Width, s.Subshape.Width, s.Subshape.Height - (2 * s.Subshape.FlangeThickness), s.Subshape.WebThickness, s.Subshape.FlangeThickness, s.Subshape.FlangeThickness);
                I(o, s.Subshape.Width, s.Subshape.Width, s.Subshape.Width, s.Subshape.Height - (2 * s.Subshape.FlangeThickness), s.Subshape.WebThickness, s.Subshape.FlangeThickness, s.Subshape.FlangeThickness);
                return true;
            case SteelComposedBox2U s:
                // Toes welded together: [ and ] make a closed box.
                Channel(o, 0, s.Subshape.Width, s.Subshape.Height, s.Subshape.WebThickness, s.Subshape.FlangeThickness, false);
                Channel(o, s.Subshape.Width, s.Subshape.Width, s.Subshape.Height, s.Subshape.WebThickness, s.Subshape.FlangeThickness, true);
                return true;
            case SteelComposedBox2L s:
            {
                // One angle in the lower left corner, the other turned half round in the upper right one.
                double w = s.Subshape.Width, h = s.Subshape.Height, t = s.Subshape.Thickness;
                Angle(o, 0, 0, w, h, t, t);
                o.Rect(w - t, 0, t, h - t).Rect(t, h - t, w - t, t);
                return true;
            }
            case SteelComposedBox4L s:
            {
                // Four angles, one in each corner, their toes meeting half way along each side.
                double w = s.Subshape.Width, h = s.Subshape.Height, t = s.Subshape.Thickness;
                o.Rect(0, 0, 2 * w, t).Rect(0, (2 * h) - t, 2 * w, t);
                o.Rect(0, t, t, (2 * h) - (2 * t)).Rect((2 * w) - t, t, t, (2 * h) - (2 * t));
                return true;
            }

            // Welded from plates.
            case SteelWeldedI s:
                I(o, 0, s.FlangeWidth, s.FlangeWidth, s.WebHeight, s.WebThickness, s.FlangeThickness, s.FlangeThickness);
                return true;
            case SteelWeldedAsymI s:
                I(o, 0, s.TopFlangeWidth, s.BottomFlangeWidth, s.WebHeight, s.WebThickness, s.TopFlangeThickness, s.BottomFlangeThickness);
                return true;
            case SteelWeldedT s:
                T(o, s.FlangeWidth, s.WebHeight + s.FlangeThickness, s.FlangeThickness, s.WebThickness);
                return true;
            case SteelWeldedBoxFlange s:
                BoxBetweenFlanges(o, s.UpperFlangeWidth, s.UpperFlangeThickness, s.BottomFlangeWidth, s.BottomFlangeThickness, s.WebHeight, s.WebThickness, s.WebDistance);
                return true;
            case SteelWeldedBoxDelta s:
                // Read as webs standing square between the flanges; the web alignment and the overlap are not read.
                BoxBetweenFlanges(o, s.UpperFlangeWidth, s.UpperFlangeThickness, s.BottomFlangeWidth, s.BottomFlangeThickness,
                    s.Height - s.UpperFlangeThickness - s.BottomFlangeThickness, s.WebThickness, s.WebDistance);
                return true;
            case SteelWeldedBoxWeb s:
            {
                // The webs stand outside over the full height; the flanges sit between them, WebDistance apart.
                double inner = Math.Max(s.UpperFlangeWidth, s.BottomFlangeWidth);
                double width = inner + (2 * s.WebThickness);
                double z0 = (s.WebHeight - (s.BottomFlangeThickness + s.WebDistance + s.UpperFlangeThickness)) / 2;
                o.Rect(0, 0, s.WebThickness, s.WebHeight).Rect(width - s.WebThickness, 0, s.WebThickness, s.WebHeight);
                o.Rect((width - s.BottomFlangeWidth) / 2, z0, s.BottomFlangeWidth, s.BottomFlangeThickness);
                o.Rect((width - s.UpperFlangeWidth) / 2, z0 + s.BottomFlangeThickness + s.WebDistance, s.UpperFlangeWidth, s.UpperFlangeThickness);
                return true;
            }
            case SteelWeldedBoxTriangle s:
            {
                // A top flange and two webs running down from it, WebDistance apart, to meet at the bottom.
                double c = s.Width / 2, top = s.Height - s.FlangeThickness;
                o.Rect(0, top, s.Width, s.FlangeThickness);
                o.Strip((c - (s.WebDistance / 2), top), (c, 0), s.WebThickness);
                o.Strip((c + (s.WebDistance / 2), top), (c, 0), s.WebThickness);
                return true;
            }

            // Cold-formed.
            case SteelColdFormedC s:
                ColdFormedC(o, 0, s.Width, s.Height, s.Thickness, s.Lip, false);
                return true;
            case SteelColdFormedCp s:
                ColdFormedC(o, 0, s.Width, s.Height, s.Thickness, s.Lip, false);
                return true;
            case SteelColdFormedU s:
                Channel(o, 0, s.Width, s.Height, s.Thickness, s.Thickness, false);
                return true;
            case SteelColdFormedDoubleC s:
                ColdFormedC(o, 0, s.Width, s.Height, s.Thickness, s.Lip, true);
                ColdFormedC(o, s.Width + s.Distance, s.Width, s.Height, s.Thickness, s.Lip, false);
                return true;
            case SteelColdFormedDoubleCp s:
                ColdFormedC(o, 0, s.Width, s.Height, s.Thickness, s.Lip, true);
                ColdFormedC(o, s.Width + s.Distance, s.Width, s.Height, s.Thickness, s.Lip, false);
                return true;
            case SteelColdFormedZ s:
                ColdFormedZ(o, s.Width, s.Height, s.Thickness, 0);
                return true;
            case SteelColdFormedZed s:
                ColdFormedZ(o, s.Width, s.Height, s.Thickness, s.Lip);
                return true;
            case SteelColdFormedL s:
                Angle(o, 0, 0, s.Width, s.Height, s.Thickness, s.Thickness);
                return true;
            case SteelColdFormedLgen s:
            {
                // One leg along y, the other Angle degrees off the vertical.
                double a = s.Angle * Math.PI / 180, t = s.Thickness;
                o.Strip((0, t / 2), (s.Width, t / 2), t);
                o.Strip((t / 2, 0), ((t / 2) + (s.Height * Math.Sin(a)), s.Height * Math.Cos(a)), t);
                return true;
            }
            case SteelColdFormedOmega s:
            {
                // A hat: the top of Width, webs down from its ends, bottom flanges of FlangeWidth turned outwards.
                double t = s.Thickness, f = s.FlangeWidth, w = s.Width, h = s.Height;
                o.Rect(0, 0, f + t, t).Rect(f, t, t, h - t).Rect(f, h - t, w, t);
                o.Rect(f + w - t, t, t, h - t).Rect(f + w - t, 0, f + t, t);
                return true;
            }
            case SteelColdFormedSigma s:
            {
                // A lipped C whose web folds in by B1 over its middle part H2, the folds starting H1 from each flange.
                double t = s.Thickness, h = s.Height, w = s.Width, e = t / 2;
                double slope = (h - (2 * s.H1) - s.H2) / 2;
                (double, double)[] line =
                [
                    (w - e, s.Lip), (w - e, e), (e, e), (e, s.H1), (s.B1, s.H1 + slope), (s.B1, s.H1 + slope + s.H2),
                    (e, h - s.H1), (e, h - e), (w - e, h - e), (w - e, h - s.Lip),
                ];
                for (int i = 1; i < line.Length; i++)
                {
                    o.Strip(line[i - 1], line[i], t);
                }

                return true;
            }
            case SteelColdFormedRegPolygon s:
            {
                if (s.Vertices < 3)
                {
                    return false;
                }

                // One vertex at the top; the inner polygon keeps the wall thickness on every side.
                double inner = s.Radius - (s.Thickness / Math.Cos(Math.PI / s.Vertices));
                o.Polygon(RegularPolygon(s.Radius, s.Vertices));
                if (inner > 0)
                {
                    o.Hole(RegularPolygon(inner, s.Vertices));
                }

                return true;
            }
            case SteelColdFormedCircularHollow s:
                Ring(o, s.Diameter / 2, s.Thickness);
                return true;
            case SteelColdFormedRhs s:
                Hollow(o, s.Width, s.Height, s.Thickness, s.Thickness, s.Thickness, s.Thickness);
                return true;

            // Free-form.
            case GeneralColdFormed s:
            {
                var points = Points(s.Centerline);
                for (int i = 1; i < points.Count; i++)
                {
                    o.Strip(points[i - 1], points[i], s.Thickness);
                }

                return true;
            }
            case GeneralRegion s:
                o.Polygon([.. Points(s.Region.Outline)]);
                foreach (var opening in s.Region.Openings)
                {
                    o.Hole([.. Points(opening)]);
                }

                return true;

            // Concrete.
            case ConcreteRectangle s:
                o.Rect(0, 0, s.Width, s.Height);
                return true;
            case ConcreteRectOnTrapezoidSheet s:
                o.Rect(0, 0, s.Width, s.Height);
                return true;
            case ConcreteRectOnTrapezoidSheetNeg s:
                o.Rect(0, 0, s.Width, s.Height);
                return true;
            case ConcreteRectangleHollow s:
                Hollow(o, s.Width, s.Height, s.ThicknessLeft, s.ThicknessRight, s.ThicknessTop, s.ThicknessBottom);
                return true;
            case ConcreteCircular s:
                o.Circle(0, 0, s.Diameter / 2);
                return true;
            case ConcreteCircularHollow s:
                Ring(o, s.Diameter / 2, s.Thickness);
                return true;
            case ConcreteOval s:
                o.Polygon(Stadium(s.Width, s.Height));
                return true;
            case ConcreteI s:
                I(o, 0, s.TopFlangeWidth, s.BottomFlangeWidth, s.Height - s.TopFlangeThickness - s.BottomFlangeThickness, s.WebThickness, s.TopFlangeThickness, s.BottomFlangeThickness);
                return true;
            case ConcreteIHaunched s:
            {
                double web = s.Height - s.TopFlangeThickness - s.BottomFlangeThickness;
                I(o, 0, s.TopFlangeWidth, s.BottomFlangeWidth, web, s.WebThickness, s.TopFlangeThickness, s.BottomFlangeThickness);
                double c = Math.Max(s.TopFlangeWidth, s.BottomFlangeWidth) / 2, tw = s.WebThickness / 2;
                double under = s.Height - s.TopFlangeThickness, over = s.BottomFlangeThickness;
                // Each haunch runs from a flange edge to the web, TopFlangeHaunch or BottomFlangeHaunch deep.
                Haunch(o, c - (s.TopFlangeWidth / 2), c - tw, under, -s.TopFlangeHaunch);
                Haunch(o, c + (s.TopFlangeWidth / 2), c + tw, under, -s.TopFlangeHaunch);
                Haunch(o, c - (s.BottomFlangeWidth / 2), c - tw, over, s.BottomFlangeHaunch);
                Haunch(o, c + (s.BottomFlangeWidth / 2), c + tw, over, s.BottomFlangeHaunch);
                return true;
            }
            case ConcreteL s:
                o.Rect(0, 0, s.WebThickness, s.Height).Rect(s.WebThickness, 0, s.Width - s.WebThickness, s.FlangeThickness);
                return true;
            case ConcreteLInverted s:
                o.Rect(0, 0, s.WebThickness, s.Height).Rect(s.WebThickness, s.Height - s.FlangeThickness, s.Width - s.WebThickness, s.FlangeThickness);
                return true;
            case ConcreteT s:
                // FlangeWidth is the depth of the flange and WebWidth the breadth of the web.
                T(o, s.Width, s.Height, s.FlangeWidth, s.WebWidth);
                return true;
            case ConcreteTInverted s:
                InvertedT(o, s.Width, s.Height, s.FlangeWidth, s.WebWidth);
                return true;
            case ConcreteT1 s:
                T(o, s.Width, s.Height, s.FlangeWidth, s.WebWidth);
                FlangeHaunches(o, s.Width, s.Height - s.FlangeWidth, s.WebWidth, s.FlangeHaunch, -1);
                return true;
            case ConcreteT2 s:
                T(o, s.Width, s.Height, s.FlangeWidth, s.WebWidth);
                WebTaper(o, s.Width, 0, s.Height - s.FlangeWidth, s.WebWidth, s.WebHaunch);
                return true;
            case ConcreteTChamfer1 s:
                T(o, s.Width, s.Height, s.FlangeWidth, s.WebWidth);
                Chamfers(o, s.Width / 2, s.Height - s.FlangeWidth, s.WebWidth, s.FlangeHaunch, s.WebHaunch, -1);
                return true;
            case ConcreteTChamfer2 s:
                T(o, s.Width, s.Height, s.FlangeWidth, s.WebWidth);
                Chamfers(o, s.Width / 2, s.Height - s.FlangeWidth, s.WebWidth, s.FlangeHaunch, s.WebHaunch1, -1);
                WebTaper(o, s.Width, 0, s.Height - s.FlangeWidth, s.WebWidth, s.WebHaunch2);
                return true;
            case ConcreteTrev1 s:
                InvertedT(o, s.Width, s.Height, s.FlangeWidth, s.WebWidth);
                FlangeHaunches(o, s.Width, s.FlangeWidth, s.WebWidth, s.FlangeHaunch, 1);
                return true;
            case ConcreteTrev2 s:
                InvertedT(o, s.Width, s.Height, s.FlangeWidth, s.WebWidth);
                WebTaper(o, s.Width, s.Height, s.FlangeWidth, s.WebWidth, s.WebHaunch);
                return true;
            case ConcreteTT s:
                DoubleTee(o, s.Width, s.Height, s.FlangeWidth, s.WebWidth, s.WebSpacing, 0, 0);
                return true;
            case ConcreteTT1 s:
                DoubleTee(o, s.Width, s.Height, s.FlangeWidth, s.WebWidth, s.WebSpacing, s.FlangeHaunch, s.WebHaunch);
                return true;
            case ConcreteTrapezoid s:
            {
                double c = Math.Max(s.TopWidth, s.BottomWidth) / 2;
                o.Polygon((c - (s.BottomWidth / 2), 0), (c + (s.BottomWidth / 2), 0), (c + (s.TopWidth / 2), s.Height), (c - (s.TopWidth / 2), s.Height));
                return true;
            }
            case ConcreteU s:
                o.Rect(0, 0, s.Width, s.BottomThickness);
                o.Rect(0, s.BottomThickness, s.LeftThickness, s.Height - s.BottomThickness);
                o.Rect(s.Width - s.RightThickness, s.BottomThickness, s.RightThickness, s.Height - s.BottomThickness);
                return true;
            case ConcreteZ s:
            {
                // The bottom flange runs left of the web, the top flange right of it.
                double web = s.BottomWidth - s.WebWidth;
                o.Rect(0, 0, s.BottomWidth, s.ThicknessBottom).Rect(web, 0, s.WebWidth, s.Height);
                o.Rect(web, s.Height - s.ThicknessTop, s.TopWidth, s.ThicknessTop);
                return true;
            }
            case ConcreteS s:
            {
                // The mirror image of the Z: the top flange runs left of the web, the bottom flange right of it.
                double web = s.TopWidth - s.WebWidth;
                o.Rect(0, s.Height - s.ThicknessTop, s.TopWidth, s.ThicknessTop).Rect(web, 0, s.WebWidth, s.Height);
                o.Rect(web, 0, s.BottomWidth, s.ThicknessBottom);
                return true;
            }

            default:
                return false;
        }
    }

    /// <summary>An I whose flanges are centred on the web, its box starting at <paramref name="y"/>.</summary>
    private static void I(SectionOutline o, double y, double topWidth, double bottomWidth, double webHeight, double webThickness, double topThickness, double bottomThickness)
    {
        double c = y + (Math.Max(topWidth, bottomWidth) / 2);
        o.Rect(c - (bottomWidth / 2), 0, bottomWidth, bottomThickness);
        o.Rect(c - (webThickness / 2), bottomThickness, webThickness, webHeight);
        o.Rect(c - (topWidth / 2), bottomThickness + webHeight, topWidth, topThickness);
    }

    /// <summary>A T with its flange on top.</summary>
    private static void T(SectionOutline o, double width, double height, double flangeThickness, double webThickness)
        => o.Rect(0, height - flangeThickness, width, flangeThickness).Rect((width - webThickness) / 2, 0, webThickness, height - flangeThickness);

    /// <summary>A T with its flange at the bottom.</summary>
    private static void InvertedT(SectionOutline o, double width, double height, double flangeThickness, double webThickness)
        => o.Rect(0, 0, width, flangeThickness).Rect((width - webThickness) / 2, flangeThickness, webThickness, height - flangeThickness);

    /// <summary>An angle with its corner at (<paramref name="y"/>, <paramref name="z"/>), legs to the right and up.</summary>
    private static void Angle(SectionOutline o, double y, double z, double width, double height, double verticalThickness, double horizontalThickness)
        => o.Rect(y, z, verticalThickness, height).Rect(y + verticalThickness, z, width - verticalThickness, horizontalThickness);

    /// <summary>A channel whose web is on the left ([), or on the right (]) when <paramref name="opensLeft"/>.</summary>
    private static void Channel(SectionOutline o, double y, double width, double height, double webThickness, double flangeThickness, bool opensLeft)
    {
        double web = opensLeft ? y + width - webThickness : y;
        double flange = opensLeft ? y : y + webThickness;
        o.Rect(web, 0, webThickness, height);
        o.Rect(flange, 0, width - webThickness, flangeThickness).Rect(flange, height - flangeThickness, width - webThickness, flangeThickness);
    }

    /// <summary>A lipped cold-formed C of one thickness; the lips turn towards each other at the open side.</summary>
    private static void ColdFormedC(SectionOutline o, double y, double width, double height, double thickness, double lip, bool opensLeft)
    {
        Channel(o, y, width, height, thickness, thickness, opensLeft);
        if (lip > thickness)
        {
            double at = opensLeft ? y : y + width - thickness;
            o.Rect(at, thickness, thickness, lip - thickness).Rect(at, height - lip, thickness, lip - thickness);
        }
    }

    /// <summary>A cold-formed Z of flange <paramref name="width"/>: the bottom flange to the left of the web, the top one to the right.</summary>
    private static void ColdFormedZ(SectionOutline o, double width, double height, double thickness, double lip)
    {
        o.Rect(0, 0, width, thickness).Rect(width - thickness, thickness, thickness, height - (2 * thickness));
        o.Rect(width - thickness, height - thickness, width, thickness);
        if (lip > thickness)
        {
            o.Rect(0, thickness, thickness, lip - thickness).Rect((2 * width) - (2 * thickness), height - lip, thickness, lip - thickness);
        }
    }

    /// <summary>Two angles whose legs along z stand <c>Distance</c> apart.</summary>
    private static void DoubleAngle(SectionOutline o, SteelRolledDoubleL s)
    {
        double longLeg = Math.Max(s.Subshape.Width, s.Subshape.Height), shortLeg = Math.Min(s.Subshape.Width, s.Subshape.Height);
        double up = s.ShortLegUp ? shortLeg : longLeg, along = s.ShortLegUp ? longLeg : shortLeg, t = s.Subshape.Thickness;
        if (s.OpenSideInward)
        {
            // |_ _| : the upright legs outside, the lying legs pointing at each other Distance apart.
            Angle(o, 0, 0, along, up, t, t);
            double right = (2 * along) + s.Distance;
            o.Rect(right - t, 0, t, up).Rect(right - along, 0, along - t, t);
        }
        else
        {
            // _| |_ : the upright legs back to back Distance apart, the lying legs pointing outwards.
            o.Rect(along - t, 0, t, up).Rect(0, 0, along - t, t);
            Angle(o, along + s.Distance, 0, along, up, t, t);
        }
    }

    /// <summary>Two webs between a bottom and a top flange, <paramref name="webDistance"/> apart inside.</summary>
    private static void BoxBetweenFlanges(SectionOutline o, double topWidth, double topThickness, double bottomWidth, double bottomThickness, double webHeight, double webThickness, double webDistance)
    {
        double c = Math.Max(Math.Max(topWidth, bottomWidth), webDistance + (2 * webThickness)) / 2;
        o.Rect(c - (bottomWidth / 2), 0, bottomWidth, bottomThickness);
        o.Rect(c - (webDistance / 2) - webThickness, bottomThickness, webThickness, webHeight);
        o.Rect(c + (webDistance / 2), bottomThickness, webThickness, webHeight);
        o.Rect(c - (topWidth / 2), bottomThickness + webHeight, topWidth, topThickness);
    }

    /// <summary>A rectangle with a rectangular hole, each wall its own thickness.</summary>
    private static void Hollow(SectionOutline o, double width, double height, double left, double right, double top, double bottom)
    {
        o.Rect(0, 0, width, height);
        if (width > left + right && height > top + bottom)
        {
            o.RectHole(left, bottom, width - left - right, height - top - bottom);
        }
    }

    private static void Ring(SectionOutline o, double radius, double thickness)
    {
        o.Circle(0, 0, radius);
        if (thickness < radius)
        {
            o.CircleHole(0, 0, radius - thickness);
        }
    }

    /// <summary>
    /// A haunch between a flange face at <paramref name="face"/> and the web: it runs from the flange edge at
    /// <paramref name="edge"/> to the web face at <paramref name="web"/>, <paramref name="depth"/> deep (negative below the face).
    /// </summary>
    private static void Haunch(SectionOutline o, double edge, double web, double face, double depth)
    {
        if (depth != 0 && edge != web)
        {
            o.Polygon((edge, face), (web, face + depth), (web, face));
        }
    }

    /// <summary>Flange haunches of a T: the flange grows <paramref name="depth"/> thicker from its edges to the web.</summary>
    private static void FlangeHaunches(SectionOutline o, double width, double face, double webWidth, double depth, int towards)
    {
        Haunch(o, 0, (width - webWidth) / 2, face, towards * depth);
        Haunch(o, width, (width + webWidth) / 2, face, towards * depth);
    }

    /// <summary>The web widens by <paramref name="haunch"/> on each side from <paramref name="narrow"/> to the flange face at <paramref name="face"/>.</summary>
    private static void WebTaper(SectionOutline o, double width, double narrow, double face, double webWidth, double haunch)
    {
        if (haunch > 0)
        {
            double left = (width - webWidth) / 2, right = (width + webWidth) / 2;
            o.Polygon((left, narrow), (left, face), (left - haunch, face));
            o.Polygon((right, narrow), (right, face), (right + haunch, face));
        }
    }

    /// <summary>Chamfers in the corners between a web centred at <paramref name="c"/> and the flange face.</summary>
    private static void Chamfers(SectionOutline o, double c, double face, double webWidth, double flangeLeg, double webLeg, int towards)
    {
        if (flangeLeg > 0 && webLeg > 0)
        {
            double left = c - (webWidth / 2), right = c + (webWidth / 2), foot = face + (towards * flangeLeg);
            o.Polygon((left, foot), (left, face), (left - webLeg, face));
            o.Polygon((right, foot), (right, face), (right + webLeg, face));
        }
    }

    /// <summary>A flange on top of two webs, centred <paramref name="spacing"/> apart, with optional chamfers.</summary>
    private static void DoubleTee(SectionOutline o, double width, double height, double flangeDepth, double webWidth, double spacing, double flangeLeg, double webLeg)
    {
        double face = height - flangeDepth;
        o.Rect(0, face, width, flangeDepth);
        foreach (double c in new[] { (width - spacing) / 2, (width + spacing) / 2 })
        {
            o.Rect(c - (webWidth / 2), 0, webWidth, face);
            Chamfers(o, c, face, webWidth, flangeLeg, webLeg, -1);
        }
    }

    private static (double, double)[] RegularPolygon(double radius, int vertices)
    {
        var corners = new (double, double)[vertices];
        for (int i = 0; i < vertices; i++)
        {
            double angle = (Math.PI / 2) + (2 * Math.PI * i / vertices);
            corners[i] = (radius * Math.Cos(angle), radius * Math.Sin(angle));
        }

        return corners;
    }

    /// <summary>A rectangle whose short ends are half circles.</summary>
    private static (double, double)[] Stadium(double width, double height)
    {
        double r = Math.Min(width, height) / 2;
        var points = new List<(double, double)>();
        // Centres of the two end circles; for a tall oval they stand one above the other.
        var (first, second) = width >= height
            ? ((r, height / 2), (width - r, height / 2))
            : ((width / 2, r), (width / 2, height - r));
        double start = width >= height ? Math.PI / 2 : Math.PI;
        foreach (var (centre, from) in new[] { (first, start), (second, start + Math.PI) })
        {
            for (int i = 0; i <= ArcChords; i++)
            {
                double angle = from + (Math.PI * i / ArcChords);
                points.Add((centre.Item1 + (r * Math.Cos(angle)), centre.Item2 + (r * Math.Sin(angle))));
            }
        }

        return [.. points];
    }

    /// <summary>The vertices of a polyline; an arc is read as chords through points on its circle.</summary>
    private static List<(double, double)> Points(PolyLine2D polyline)
    {
        var points = new List<(double, double)> { (polyline.StartPoint.X, polyline.StartPoint.Y) };
        foreach (var segment in polyline.Segments)
        {
            if (segment is ArcSegment2D arc)
            {
                points.AddRange(ArcPoints(points[^1], (arc.Point.X, arc.Point.Y), (arc.EndPoint.X, arc.EndPoint.Y)));
            }

            points.Add((segment.EndPoint.X, segment.EndPoint.Y));
        }

        return points;
    }

    /// <summary>Points strictly between the ends of the arc from <paramref name="a"/> through <paramref name="m"/> to <paramref name="b"/>.</summary>
    private static IEnumerable<(double, double)> ArcPoints((double Y, double Z) a, (double Y, double Z) m, (double Y, double Z) b)
    {
        double d = 2 * ((a.Y * (m.Z - b.Z)) + (m.Y * (b.Z - a.Z)) + (b.Y * (a.Z - m.Z)));
        if (Math.Abs(d) < 1e-12)
        {
            // Three points in a line: the arc is straight.
            yield return m;
            yield break;
        }

        double a2 = (a.Y * a.Y) + (a.Z * a.Z), m2 = (m.Y * m.Y) + (m.Z * m.Z), b2 = (b.Y * b.Y) + (b.Z * b.Z);
        double cy = ((a2 * (m.Z - b.Z)) + (m2 * (b.Z - a.Z)) + (b2 * (a.Z - m.Z))) / d;
        double cz = ((a2 * (b.Y - m.Y)) + (m2 * (a.Y - b.Y)) + (b2 * (m.Y - a.Y))) / d;
        double r = Math.Sqrt(((a.Y - cy) * (a.Y - cy)) + ((a.Z - cz) * (a.Z - cz)));
        double start = Math.Atan2(a.Z - cz, a.Y - cy), through = Math.Atan2(m.Z - cz, m.Y - cy), end = Math.Atan2(b.Z - cz, b.Y - cy);
        // Sweep from start to end the way that passes the through point.
        double sweep = Normalise(end - start);
        if (Normalise(through - start) > sweep)
        {
            sweep -= 2 * Math.PI;
        }

        for (int i = 1; i < ArcChords; i++)
        {
            double angle = start + (sweep * i / ArcChords);
            yield return (cy + (r * Math.Cos(angle)), cz + (r * Math.Sin(angle)));
        }
    }

    /// <summary>An angle brought into [0, 2π).</summary>
    private static double Normalise(double angle)
    {
        angle %= 2 * Math.PI;
        return angle < 0 ? angle + (2 * Math.PI) : angle;
    }
}
