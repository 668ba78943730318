// Stand-in for Autodesk.AdvanceSteel.Profiles: the profile catalogue, with the dimensions of each profile
// in millimetres, read from the model file.
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.Profiles;

public sealed class ProfileName(string name)
{
    public string Name { get; } = name;
}

public static class ProfilesManager
{
    private static readonly Dictionary<string, ProfileType> Catalogue = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>The catalogue's profile of this name (run name or internal name); null when it has none.</summary>
    public static ProfileType GetProfileType(ProfileName name)
    {
        lock (Catalogue)
        {
            return name?.Name != null && Catalogue.TryGetValue(name.Name, out var found) ? found : null;
        }
    }

    internal static void Load(IEnumerable<ProfileType> profiles)
    {
        lock (Catalogue)
        {
            Catalogue.Clear();
            foreach (var profile in profiles)
            {
                Catalogue[profile.RunName] = profile;
                Catalogue[profile.InternalName] = profile;
            }
        }
    }
}

/// <summary>A catalogue profile: its class (I, U, H, O, ...), shape and dimensions.</summary>
public sealed class ProfileType
{
    public enum eCommonData
    {
        kProfHeight,
        kProfWidth,
        kWebThickness,
        kFlangeThickness,
        kRootRadius,
        kWallThickness,
        /// <summary>How far the profile's side slopes away from its reference (a flange's lip).</summary>
        kAwayFrom0Ref,
        /// <summary>The section area.</summary>
        kProfCS,
        /// <summary>1 when the section area is known.</summary>
        kProfilecsFlg,
    }

    public string RunName { get; init; }

    public string InternalName { get; init; }

    public string SectionClass { get; init; }

    public string Family { get; init; }

    public string Shape { get; init; }

    public Dictionary<eCommonData, double> Data { get; init; } = [];

    /// <summary>A dimension of the profile; 0 when the catalogue has none.</summary>
    public double GetGeometricalData(eCommonData data) => Data.TryGetValue(data, out var value) ? value : 0;

    public void GetSectionClass(out string className, out string familyClass)
    {
        className = SectionClass;
        familyClass = Family;
    }

    public string GetSectionShape() => Shape;

    /// <summary>The section's bounding corners about its centre.</summary>
    public void GetGeomExtents(out Vector2d min, out Vector2d max)
    {
        double w = GetGeometricalData(eCommonData.kProfWidth) / 2, h = GetGeometricalData(eCommonData.kProfHeight) / 2;
        min = new Vector2d(-w, -h);
        max = new Vector2d(w, h);
    }

    /// <summary>
    /// The section's outline about its centre: the outer one, or with <paramref name="inner"/> the inner
    /// one of a hollow section (the outer one, inset by the wall, for classes H and O). An I section's
    /// outline follows its flanges and web; other classes give their bounding rectangle.
    /// </summary>
    public void GetOuterAugPolygon(bool outer, double tolerance, bool inner, out Polyline3d polygon)
    {
        double w = GetGeometricalData(eCommonData.kProfWidth) / 2, h = GetGeometricalData(eCommonData.kProfHeight) / 2;
        double t = GetGeometricalData(eCommonData.kWallThickness);
        if (inner && !outer && (SectionClass == "H" || SectionClass == "O") && t > 0)
        {
            w -= t;
            h -= t;
        }

        Point3d P(double x, double y) => new(x, y, 0);
        if (SectionClass == "I" && !inner)
        {
            double tw = GetGeometricalData(eCommonData.kWebThickness) / 2, tf = GetGeometricalData(eCommonData.kFlangeThickness);
            polygon = new Polyline3d([P(-w, -h), P(w, -h), P(w, -h + tf), P(tw, -h + tf), P(tw, h - tf), P(w, h - tf), P(w, h),
                P(-w, h), P(-w, h - tf), P(-tw, h - tf), P(-tw, -h + tf), P(-w, -h + tf)]);
        }
        else
        {
            polygon = new Polyline3d([P(-w, -h), P(w, -h), P(w, h), P(-w, h)]);
        }
    }
}
