using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Reading;

/// <summary>
/// A cross-section reduced to what the comparison reads: its arrangement family (the keys of
/// the engine's family table: "I", "Im", "T", "U", "L", "Lu", "R", "S", "B", "Q", "O", "Ob"),
/// its outer height (along the local z axis) and width (along the local y axis), its area, and
/// where its centroid lies, measured from the left (y) and bottom (z) edges of its bounding box.
/// </summary>
internal sealed record SectionShape(string Family, double Height, double Width, double Area,
    double CentroidY, double CentroidZ);

/// <summary>A cross-section the comparison cannot read, with why.</summary>
internal sealed record UnsupportedSection(NotGroupedReason Reason, string Message);

/// <summary>
/// Reads a parametric cross-section (its type name and its named parameters, as the open
/// model's cross-section factory writes them) into a <see cref="SectionShape"/>, and places
/// its centroid relative to the member's reference line.
/// </summary>
internal static class SectionShapes
{
    /// <summary>
    /// The shape of a section of type <paramref name="type"/>, or an
    /// <see cref="UnsupportedSection"/>: a library section known only by name, a type that is
    /// not read, a missing or non-positive dimension or dimensions that do not fit together, or
    /// a hollow rectangle with walls of different thickness. Plates are read without fillets.
    /// </summary>
    public static object Read(string type, Dictionary<string, double> parameters, string name)
    {
        var missing = new List<string>();
        double Get(string key)
        {
            if (parameters.TryGetValue(key, out var v) && double.IsFinite(v) && v > 0)
                return v;
            missing.Add(key);
            return double.NaN;
        }

        SectionShape? shape;
        switch (type)
        {
            case "UniqueName":
                return new UnsupportedSection(NotGroupedReason.SectionByName,
                    "Section " + name + " is given only by its library name, so its shape is unknown.");
            case "I":
            {
                double b = Get("Width"), h = Get("Height"), tw = Get("WebThickness"), tf = Get("FlangeThickness");
                shape = Plated(missing, () => ShapeI(b, b, h - 2 * tf, tw, tf, tf));
                break;
            }
            case "WeldedI":
            {
                double b = Get("FlangeWidth"), hw = Get("WebHeight"), tw = Get("WebThickness"), tf = Get("FlangeThickness");
                shape = Plated(missing, () => ShapeI(b, b, hw, tw, tf, tf));
                break;
            }
            case "WeldedAsymI":
            {
                double bt = Get("TopFlangeWidth"), bb = Get("BottomFlangeWidth"), hw = Get("WebHeight"),
                    tw = Get("WebThickness"), tt = Get("TopFlangeThickness"), tb = Get("BottomFlangeThickness");
                shape = Plated(missing, () => ShapeI(bt, bb, hw, tw, tt, tb));
                break;
            }
            case "ConcreteI":
            {
                double h = Get("Height"), bt = Get("TopFlangeWidth"), bb = Get("BottomFlangeWidth"),
                    tt = Get("TopFlangeThickness"), tb = Get("BottomFlangeThickness"), tw = Get("WebThickness");
                shape = Plated(missing, () => ShapeI(bt, bb, h - tt - tb, tw, tt, tb));
                break;
            }
            case "T":
            {
                double b = Get("Width"), h = Get("Height"), tw = Get("WebThickness"), tf = Get("FlangeThickness");
                shape = Plated(missing, () => ShapeT(b, h - tf, tw, tf));
                break;
            }
            case "WeldedT":
            {
                double b = Get("FlangeWidth"), hw = Get("WebHeight"), tw = Get("WebThickness"), tf = Get("FlangeThickness");
                shape = Plated(missing, () => ShapeT(b, hw, tw, tf));
                break;
            }
            case "U":
            {
                double b = Get("Width"), h = Get("Height"), tw = Get("WebThickness"), tf = Get("FlangeThickness");
                shape = Plated(missing, () => ShapeU(b, h, tw, tf));
                break;
            }
            case "ColdFormedU":
            {
                double b = Get("Width"), h = Get("Height"), t = Get("Thickness");
                shape = Plated(missing, () => ShapeU(b, h, t, t));
                break;
            }
            case "L":
            case "ColdFormedL":
            {
                double b = Get("Width"), h = Get("Height"), t = Get("Thickness");
                shape = Plated(missing, () => t < b && t < h
                    ? FromRects(Same(b, h) ? "L" : "Lu", (0, 0, t, h), (t, 0, b - t, t))
                    : null);
                break;
            }
            case "Rect":
            {
                double b = Get("Width"), h = Get("Height");
                shape = Plated(missing, () => FromRects(Same(b, h) ? "S" : "R", (0, 0, b, h)));
                break;
            }
            case "RHS":
            case "ColdFormedRHS":
            {
                double b = Get("Width"), h = Get("Height"), t = Get("Thickness");
                shape = Plated(missing, () => ShapeBox(b, h, t));
                break;
            }
            case "HollowRect":
            {
                double b = Get("Width"), h = Get("Height"), tl = Get("ThicknessLeft"), tr = Get("ThicknessRight"),
                    tt = Get("ThicknessTop"), tb = Get("ThicknessBottom");
                if (missing.Count == 0 && !(Same(tl, tr) && Same(tl, tt) && Same(tl, tb)))
                    return new UnsupportedSection(NotGroupedReason.SectionUnequalWalls,
                        "Section " + name + " has walls of different thickness.");
                shape = Plated(missing, () => ShapeBox(b, h, tl));
                break;
            }
            case "Circle":
            {
                double d = Get("Diameter");
                shape = Plated(missing, () => new SectionShape("O", d, d, Math.PI * d * d / 4, d / 2, d / 2));
                break;
            }
            case "CHS":
            case "HollowCircle":
            {
                double r = Get("Radius"), t = Get("Thickness");
                shape = Plated(missing, () => t < r
                    ? new SectionShape("Ob", 2 * r, 2 * r, Math.PI * (r * r - (r - t) * (r - t)), r, r)
                    : null);
                break;
            }
            default:
                return new UnsupportedSection(NotGroupedReason.SectionType, type.Length == 0
                    ? "Section " + name + " is not a parametric section."
                    : "Section " + name + " is of type " + type + ", which is not compared.");
        }

        if (missing.Count > 0)
            return new UnsupportedSection(NotGroupedReason.SectionParameters,
                "Section " + name + " lacks a positive " + string.Join(", ", missing) + ".");
        if (shape is null)
            return new UnsupportedSection(NotGroupedReason.SectionParameters,
                "Section " + name + ": its dimensions do not fit together.");
        return shape;
    }

    /// <summary>
    /// The offset (along the element's y, along its z) from the member's reference line to the
    /// section's centroid. The reference line runs through the insertion point: an edge of the
    /// bounding box for Left, Right, Bottom and Top, the centroid's own coordinate for Center and
    /// Middle. A mirror flag of the member that differs from the section's mirrors the section
    /// across that axis. Null for an insertion point that is not one of these nine.
    /// </summary>
    public static (double, double)? ReferenceLineToCentroid(SectionShape shape, string insertionPoint,
        bool sectionMirrorY, bool sectionMirrorZ, bool memberMirrorY, bool memberMirrorZ)
    {
        if (!InsertionPoints.TryGetValue(insertionPoint, out var at))
            return null;
        // The bounding box about the centroid.
        double yMin = -shape.CentroidY, yMax = shape.Width - shape.CentroidY;
        double zMin = -shape.CentroidZ, zMax = shape.Height - shape.CentroidZ;
        if (sectionMirrorY != memberMirrorY)
            (yMin, yMax) = (-yMax, -yMin);
        if (sectionMirrorZ != memberMirrorZ)
            (zMin, zMax) = (-zMax, -zMin);
        double y = at.Y < 0 ? yMin : at.Y > 0 ? yMax : 0.0;
        double z = at.Z < 0 ? zMin : at.Z > 0 ? zMax : 0.0;
        return (0.0 - y, 0.0 - z);
    }

    /// <summary>
    /// The insertion points by every name the open model gives them: Y is -1 left, 0 centre,
    /// 1 right; Z is -1 bottom, 0 middle, 1 top.
    /// </summary>
    private static readonly Dictionary<string, (int Y, int Z)> InsertionPoints = new()
    {
        ["CenterMiddle"] = (0, 0), ["MiddleCenter"] = (0, 0), ["Axis"] = (0, 0),
        ["LeftBottom"] = (-1, -1), ["BottomLeft"] = (-1, -1),
        ["LeftMiddle"] = (-1, 0), ["MiddleLeft"] = (-1, 0),
        ["LeftTop"] = (-1, 1), ["TopLeft"] = (-1, 1),
        ["MiddleBottom"] = (0, -1), ["BottomCenter"] = (0, -1),
        ["MiddleTop"] = (0, 1), ["TopCenter"] = (0, 1),
        ["RightBottom"] = (1, -1), ["BottomRight"] = (1, -1),
        ["RightMiddle"] = (1, 0), ["MiddleRight"] = (1, 0),
        ["RightTop"] = (1, 1), ["TopRight"] = (1, 1),
    };

    /// <summary>The shape built once every dimension was read; none when one is missing.</summary>
    private static SectionShape? Plated(List<string> missing, Func<SectionShape?> build) =>
        missing.Count > 0 ? null : build();

    /// <summary>
    /// An I of two flanges centred on a web of height <paramref name="hw"/> between them;
    /// "I" when both flanges are alike, "Im" otherwise.
    /// </summary>
    private static SectionShape? ShapeI(double bt, double bb, double hw, double tw, double tt, double tb)
    {
        if (hw <= 0 || tw > bt || tw > bb)
            return null;
        double b = Math.Max(bt, bb);
        var family = Same(bt, bb) && Same(tt, tb) ? "I" : "Im";
        return FromRects(family, ((b - bb) / 2, 0, bb, tb), ((b - tw) / 2, tb, tw, hw),
            ((b - bt) / 2, tb + hw, bt, tt));
    }

    /// <summary>A T: a flange on top of a centred web of height <paramref name="hw"/>.</summary>
    private static SectionShape? ShapeT(double b, double hw, double tw, double tf) =>
        hw > 0 && tw <= b ? FromRects("T", ((b - tw) / 2, 0, tw, hw), (0, hw, b, tf)) : null;

    /// <summary>A channel: its web on the left, its flanges reaching to the right.</summary>
    private static SectionShape? ShapeU(double b, double h, double tw, double tf) =>
        2 * tf < h && tw < b ? FromRects("U", (0, 0, tw, h), (tw, 0, b - tw, tf), (tw, h - tf, b - tw, tf)) : null;

    /// <summary>A hollow rectangle of wall <paramref name="t"/>: the outline less the opening.</summary>
    private static SectionShape? ShapeBox(double b, double h, double t) =>
        2 * t < b && 2 * t < h
            ? FromRects(Same(b, h) ? "Q" : "B", (0, 0, b, h), (t, t, -(b - 2 * t), h - 2 * t))
            : null;

    /// <summary>
    /// A shape made of rectangles (left, bottom, width, height); a negative width takes the
    /// rectangle away. The bounding box is that of the rectangles that add.
    /// </summary>
    private static SectionShape FromRects(string family, params (double Y, double Z, double W, double H)[] rects)
    {
        double area = 0, sy = 0, sz = 0;
        foreach (var (y, z, w, h) in rects)
        {
            double a = w * h;
            area += a;
            sy += a * (y + Math.Abs(w) / 2);
            sz += a * (z + h / 2);
        }
        var solid = rects.Where(r => r.W > 0).ToList();
        double left = solid.Min(r => r.Y), bottom = solid.Min(r => r.Z);
        double right = solid.Max(r => r.Y + r.W), top = solid.Max(r => r.Z + r.H);
        return new SectionShape(family, top - bottom, right - left, area, sy / area - left, sz / area - bottom);
    }

    /// <summary>Equal up to rounding.</summary>
    private static bool Same(double a, double b) => Math.Abs(a - b) <= 1e-9 * Math.Max(Math.Abs(a), Math.Abs(b));
}
