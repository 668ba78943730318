using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Source.CrossSections.Services;

/// <summary>
/// Decomposes a source cross-section into the plates of its drawable shape (<see cref="SourceCrossSectionShape"/>).
/// </summary>
/// <remarks>
/// Plates are read from the shape's dimensions, in its unmirrored pose as <see cref="MemberVolumeGeometry"/> reads
/// it (a T has its flange on top, a channel opens to the right, an angle has its legs left and bottom), then
/// mirrored as the shape says and moved so that the centroid is the origin. Each plate runs along its mid-line;
/// webs run between the mid-lines of the flanges. Flanges come first (bottom, then top), then the webs, so an I
/// gives bottom flange 0, top flange 1 and web 2. Shapes that are not made of flat plates (tubes, solids, concrete,
/// cold-formed and composed shapes) and sections that are only named give no plates.
/// </remarks>
public sealed class SourceCrossSectionGeometryFactory : ISourceCrossSectionGeometryFactory
{
    public Task<IReadOnlyList<CrossSectionPlate>> CreatePlates(CrossSection crossSection, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        Shape? shape = SourceCrossSectionShape.Drawable((crossSection as SingleMaterialCrossSection)?.Shape);
        return Task.FromResult(Plates(shape));
    }

    private static IReadOnlyList<CrossSectionPlate> Plates(Shape? shape)
    {
        var plates = new List<(CrossSectionPlateType Type, double Thickness, (double Y, double Z) Start, (double Y, double Z) End)>();
        bool mirrorY = false, mirrorZ = false;
        switch (shape)
        {
            case SteelRolledI s:
                I(plates, s.Width, s.FlangeThickness, s.Width, s.FlangeThickness, s.Height - (2 * s.FlangeThickness), s.WebThickness);
                break;
            case SteelWeldedI s:
                I(plates, s.FlangeWidth, s.FlangeThickness, s.FlangeWidth, s.FlangeThickness, s.WebHeight, s.WebThickness);
                break;
            case SteelWeldedAsymI s:
                I(plates, s.TopFlangeWidth, s.TopFlangeThickness, s.BottomFlangeWidth, s.BottomFlangeThickness, s.WebHeight, s.WebThickness);
                break;
            case SteelRolledT s:
                T(plates, s.Width, s.Height, s.FlangeThickness, s.WebThickness);
                mirrorY = s.MirrorY;
                break;
            case SteelWeldedT s:
                T(plates, s.FlangeWidth, s.WebHeight + s.FlangeThickness, s.FlangeThickness, s.WebThickness);
                mirrorY = s.MirrorY;
                break;
            case SteelRolledChannel s:
            {
                double w = s.Width, h = s.Height, tf = s.FlangeThickness, tw = s.WebThickness;
                plates.Add((CrossSectionPlateType.Bottom, tf, (tw / 2, tf / 2), (w, tf / 2)));
                plates.Add((CrossSectionPlateType.Top, tf, (tw / 2, h - (tf / 2)), (w, h - (tf / 2))));
                plates.Add((CrossSectionPlateType.Web, tw, (tw / 2, tf / 2), (tw / 2, h - (tf / 2))));
                mirrorZ = s.MirrorZ;
                break;
            }
            case SteelRolledAngle s:
            {
                double t = s.Thickness;
                plates.Add((CrossSectionPlateType.Bottom, t, (t / 2, t / 2), (s.Width, t / 2)));
                plates.Add((CrossSectionPlateType.Web, t, (t / 2, t / 2), (t / 2, s.Height)));
                mirrorY = s.MirrorY;
                mirrorZ = s.MirrorZ;
                break;
            }
            case SteelRolledRectangle s:
                // A flat bar is one plate, laid along its longer side.
                plates.Add(s.Width >= s.Height
                    ? (CrossSectionPlateType.Web, s.Height, (0, s.Height / 2), (s.Width, s.Height / 2))
                    : (CrossSectionPlateType.Web, s.Width, (s.Width / 2, 0), (s.Width / 2, s.Height)));
                break;
            case SteelRolledRectangularHollowSection s:
            {
                double w = s.Width, h = s.Height, t = s.Thickness;
                plates.Add((CrossSectionPlateType.Bottom, t, (t / 2, t / 2), (w - (t / 2), t / 2)));
                plates.Add((CrossSectionPlateType.Top, t, (t / 2, h - (t / 2)), (w - (t / 2), h - (t / 2))));
                plates.Add((CrossSectionPlateType.Web, t, (t / 2, t / 2), (t / 2, h - (t / 2))));
                plates.Add((CrossSectionPlateType.Web, t, (w - (t / 2), t / 2), (w - (t / 2), h - (t / 2))));
                break;
            }
            case SteelWeldedBoxFlange s:
            {
                // The webs stand between the flanges, WebDistance apart (clear).
                double tb = s.BottomFlangeThickness, tt = s.UpperFlangeThickness, tw = s.WebThickness;
                double c = Math.Max(Math.Max(s.UpperFlangeWidth, s.BottomFlangeWidth), s.WebDistance + (2 * tw)) / 2;
                double top = tb + s.WebHeight + (tt / 2);
                plates.Add((CrossSectionPlateType.Bottom, tb, (c - (s.BottomFlangeWidth / 2), tb / 2), (c + (s.BottomFlangeWidth / 2), tb / 2)));
                plates.Add((CrossSectionPlateType.Top, tt, (c - (s.UpperFlangeWidth / 2), top), (c + (s.UpperFlangeWidth / 2), top)));
                double left = c - (s.WebDistance / 2) - (tw / 2), right = c + (s.WebDistance / 2) + (tw / 2);
                plates.Add((CrossSectionPlateType.Web, tw, (left, tb / 2), (left, top)));
                plates.Add((CrossSectionPlateType.Web, tw, (right, tb / 2), (right, top)));
                break;
            }
            case SteelWeldedBoxWeb s:
            {
                // The webs stand outside over the full height; the flanges sit between them, WebDistance apart (clear).
                double tw = s.WebThickness, tb = s.BottomFlangeThickness, tt = s.UpperFlangeThickness;
                double width = Math.Max(s.UpperFlangeWidth, s.BottomFlangeWidth) + (2 * tw);
                double z0 = (s.WebHeight - (tb + s.WebDistance + tt)) / 2;
                double bottom = z0 + (tb / 2), top = z0 + tb + s.WebDistance + (tt / 2);
                plates.Add((CrossSectionPlateType.Bottom, tb, ((width - s.BottomFlangeWidth) / 2, bottom), ((width + s.BottomFlangeWidth) / 2, bottom)));
                plates.Add((CrossSectionPlateType.Top, tt, ((width - s.UpperFlangeWidth) / 2, top), ((width + s.UpperFlangeWidth) / 2, top)));
                plates.Add((CrossSectionPlateType.Web, tw, (tw / 2, 0), (tw / 2, s.WebHeight)));
                plates.Add((CrossSectionPlateType.Web, tw, (width - (tw / 2), 0), (width - (tw / 2), s.WebHeight)));
                mirrorY = s.MirrorY;
                break;
            }
            default:
                return [];
        }

        // The envelope gives the box and the centroid of the shape as mirrored.
        if (!MemberVolumeGeometry.TryGetEnvelope(shape, out SectionEnvelope envelope))
        {
            return [];
        }

        var result = new List<CrossSectionPlate>(plates.Count);
        foreach (var (type, thickness, start, end) in plates)
        {
            CrossSectionPlateType mirroredType = mirrorY ? type switch
            {
                CrossSectionPlateType.Top => CrossSectionPlateType.Bottom,
                CrossSectionPlateType.Bottom => CrossSectionPlateType.Top,
                _ => type,
            } : type;
            result.Add(new CrossSectionPlate(
                result.Count,
                mirroredType,
                thickness,
                new PlateCenterLine(AboutCentroid(start), AboutCentroid(end))));
        }

        return result;

        Point2D AboutCentroid((double Y, double Z) p)
        {
            double y = mirrorZ ? envelope.Width - p.Y : p.Y;
            double z = mirrorY ? envelope.Height - p.Z : p.Z;
            return new Point2D(y - envelope.CentroidY, z - envelope.CentroidZ);
        }
    }

    /// <summary>An I with its flanges centred over each other: bottom flange, top flange, web.</summary>
    private static void I(
        List<(CrossSectionPlateType, double, (double, double), (double, double))> plates,
        double topWidth, double topThickness, double bottomWidth, double bottomThickness, double webHeight, double webThickness)
    {
        double c = Math.Max(topWidth, bottomWidth) / 2;
        double top = bottomThickness + webHeight + (topThickness / 2);
        plates.Add((CrossSectionPlateType.Bottom, bottomThickness, (c - (bottomWidth / 2), bottomThickness / 2), (c + (bottomWidth / 2), bottomThickness / 2)));
        plates.Add((CrossSectionPlateType.Top, topThickness, (c - (topWidth / 2), top), (c + (topWidth / 2), top)));
        plates.Add((CrossSectionPlateType.Web, webThickness, (c, bottomThickness / 2), (c, top)));
    }

    /// <summary>A T with its flange on top: flange, then web.</summary>
    private static void T(
        List<(CrossSectionPlateType, double, (double, double), (double, double))> plates,
        double width, double height, double flangeThickness, double webThickness)
    {
        double top = height - (flangeThickness / 2);
        plates.Add((CrossSectionPlateType.Top, flangeThickness, (0, top), (width, top)));
        plates.Add((CrossSectionPlateType.Web, webThickness, (width / 2, 0), (width / 2, top)));
    }
}
