// Stand-in for Autodesk.AdvanceSteel.Modelling: beams, plates, folded plates, bolt and anchor patterns,
// welds and notches, each in its own coordinate system, in millimetres.
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.Modelling;

public enum eRecipeType
{
    kTemporary,
    kPermanent,
}

public enum eAssemblyLocation
{
    kInShop,
    kOnSite,
}

/// <summary>How a construction object came to be.</summary>
public sealed class Recipe
{
    public eRecipeType Type { get; set; }
}

public abstract class ActiveConstructionElement : FilerObject
{
    protected ActiveConstructionElement(eObjectType type, Matrix3d cs)
        : base(type) => CS = cs;

    public Matrix3d CS { get; }
}

/// <summary>A plate: a contour in the plane of its system, which its thickness extends along the system's z.</summary>
public class Plate : ActiveConstructionElement
{
    private readonly Polyline3d _contour;

    public Plate(Matrix3d cs, Polyline3d localContour, double thickness, double portioning = 0, bool topIsZPositive = true)
        : this(eObjectType.kPlate, cs, localContour, thickness, portioning, topIsZPositive)
    {
    }

    protected Plate(eObjectType type, Matrix3d cs, Polyline3d localContour, double thickness, double portioning, bool topIsZPositive)
        : base(type, cs)
    {
        _contour = localContour;
        Thickness = thickness;
        Portioning = portioning;
        TopIsZPositive = topIsZPositive;
    }

    public double Thickness { get; }

    /// <summary>Where the plate lies against its plane: 0 on its top side, -1 under it, -0.5 centred.</summary>
    public double Portioning { get; }

    public bool TopIsZPositive { get; }

    /// <summary>
    /// The outer contour in the given system. The stand-in's plates carry no features, so
    /// <paramref name="withFeatures"/> changes nothing; a circular plate stays one circle vertex.
    /// </summary>
    public Polyline3d GetOuterContour(Matrix3d cs, bool withFeatures, bool keepCircles)
    {
        if (ReferenceEquals(cs, CS))
        {
            return _contour;
        }

        Point3d[] Relocate(IEnumerable<Point3d> points) => points.Select(p => cs.ToLocal(CS.ToGlobal(p))).ToArray();
        return _contour.IsCircle
            ? new Polyline3d(Relocate(_contour.Vertices), [new VertexInfo(0, Relocate([_contour.VertexInformation[0].Center])[0], _contour.VertexInformation[0].Radius)], true)
            : new Polyline3d(Relocate(_contour.Vertices), _contour.VertexInformation);
    }
}

/// <summary>One flat part of a folded plate.</summary>
public sealed class PlateFold : Plate
{
    public PlateFold(Matrix3d cs, Polyline3d localContour, double thickness)
        : base(eObjectType.kPlateFold, cs, localContour, thickness, 0, true)
    {
    }
}

public sealed class FoldedPlate : FilerObject
{
    private readonly PlateFold[] _folds;

    public FoldedPlate(IEnumerable<PlateFold> folds)
        : base(eObjectType.kFoldingPlate) => _folds = folds.ToArray();

    public PlateFold[] GetAllFolds() => _folds.ToArray();
}

/// <summary>A beam along its system line; its system has x along the line and z towards its orientation.</summary>
public abstract class Beam : ActiveConstructionElement
{
    private readonly Point3d _start;
    private readonly Point3d _end;

    protected Beam(eObjectType type, string profName, Point3d start, Point3d end, Vector3d orientation)
        : base(type, SystemOf(start, end, orientation))
    {
        ProfName = profName;
        _start = start;
        _end = end;
    }

    public string ProfName { get; }

    public Point3d CenterPoint => _start + (_end - _start) * 0.5;

    public Point3d GetPointAtStart() => _start;

    public Point3d GetPointAtEnd() => _end;

    public double GetLength() => _start.DistanceTo(_end);

    private static Matrix3d SystemOf(Point3d start, Point3d end, Vector3d orientation)
    {
        var x = (end - start).Normalize();
        // The orientation less its part along the beam; a parallel one gives way to global z, then y.
        var z = orientation - x * orientation.DotProduct(x);
        if (z.GetLength() < 1e-9)
        {
            var up = Math.Abs(x.z) < 0.9 ? new Vector3d(0, 0, 1) : new Vector3d(0, 1, 0);
            z = up - x * up.DotProduct(x);
        }

        z = z.Normalize();
        return new Matrix3d(start, x, z.CrossProduct(x), z);
    }
}

public sealed class StraightBeam : Beam
{
    public StraightBeam(string profName, Point3d start, Point3d end, Vector3d vecOrientation)
        : base(eObjectType.kStraightBeam, profName, start, end, vecOrientation)
    {
    }
}

/// <summary>A beam along a polyline; the stand-in's runs from its first vertex to its last.</summary>
public sealed class PolyBeam : Beam
{
    public PolyBeam(string profName, Point3d[] vertices, Vector3d vecOrientation)
        : base(eObjectType.kPolyBeam, profName, vertices[0], vertices[^1], vecOrientation)
    {
    }
}

/// <summary>A cold-formed beam of a bent sheet, its section given by the sheet's centre line.</summary>
public sealed class UnfoldedStraightBeam : Beam
{
    private readonly Polyline3d _section;

    public UnfoldedStraightBeam(string profName, Point3d start, Point3d end, Vector3d vecOrientation, Polyline3d section, double thickness)
        : base(eObjectType.kUnfoldedStraightBeam, profName, start, end, vecOrientation)
    {
        _section = section;
        Thickness = thickness;
    }

    public double Thickness { get; }

    public void GetCrossSection(out Polyline3d section) => section = _section;
}

/// <summary>A pattern of bolts (or holes) whose positions are given in its system.</summary>
public class ScrewBoltPattern : ActiveConstructionElement
{
    private readonly Point3d[] _local;

    public ScrewBoltPattern(eObjectType type, Matrix3d cs, IEnumerable<Point3d> localPositions)
        : base(type, cs) => _local = localPositions.ToArray();

    /// <summary>The bolts' middle points, in global coordinates.</summary>
    public void GetMidpoints(out Point3d[] midpoints) => midpoints = _local.Select(CS.ToGlobal).ToArray();

    /// <summary>A rectangular grid centred on the system's origin.</summary>
    protected static IEnumerable<Point3d> Grid(int columns, int rows, double spacingX, double spacingY) =>
        from c in Enumerable.Range(0, columns)
        from r in Enumerable.Range(0, rows)
        select new Point3d((c - (columns - 1) / 2.0) * spacingX, (r - (rows - 1) / 2.0) * spacingY, 0);
}

public sealed class FinitRectScrewBoltPattern(Matrix3d cs, int columns, int rows, double spacingX, double spacingY)
    : ScrewBoltPattern(eObjectType.kFinitRectPattern, cs, Grid(columns, rows, spacingX, spacingY));

public sealed class InfinitRectScrewBoltPattern(Matrix3d cs, int columns, int rows, double spacingX, double spacingY)
    : ScrewBoltPattern(eObjectType.kInfinitRectPattern, cs, Grid(columns, rows, spacingX, spacingY));

public sealed class InfinitMidScrewBoltPattern(Matrix3d cs, int columns, int rows, double spacingX, double spacingY)
    : ScrewBoltPattern(eObjectType.kInfinitMidRectPattern, cs, Grid(columns, rows, spacingX, spacingY));

public sealed class CircleScrewBoltPattern(Matrix3d cs, int count, double radius)
    : ScrewBoltPattern(eObjectType.kCirclePattern, cs,
        Enumerable.Range(0, count).Select(i => new Point3d(radius * Math.Cos(2 * Math.PI * i / count), radius * Math.Sin(2 * Math.PI * i / count), 0)));

/// <summary>Anchors under a base plate, standing on the column a construction object drives them from.</summary>
public sealed class AnchorPattern(Matrix3d cs, int columns, int rows, double spacingX, double spacingY)
    : ScrewBoltPattern(eObjectType.kAnchorPattern, cs, Grid(columns, rows, spacingX, spacingY))
{
    public Point3d CenterPoint
    {
        get
        {
            GetMidpoints(out var points);
            return new Point3d(points.Average(p => p.x), points.Average(p => p.y), points.Average(p => p.z));
        }
    }
}

/// <summary>A weld joining objects, made in the shop or on site.</summary>
public sealed class WeldPoint : FilerObject
{
    private readonly List<ObjectId> _connected;

    public WeldPoint(IEnumerable<string> connectedHandles, eAssemblyLocation location = eAssemblyLocation.kInShop)
        : base(eObjectType.kWeldPoint)
    {
        _connected = connectedHandles.Select(h => new ObjectId(h)).ToList();
        AssemblyLocation = location;
    }

    public eAssemblyLocation AssemblyLocation { get; }

    /// <summary>The objects the weld joins at the given location; none at another.</summary>
    public void GetConnectedObjects(out IEnumerable<ObjectId> connected, eAssemblyLocation location) =>
        connected = location == AssemblyLocation ? _connected.ToList() : [];
}

/// <summary>A notch cut into a beam by a polygon.</summary>
public sealed class BeamMultiContourNotch : FilerObject
{
    private readonly Polyline3d _polygon;

    public BeamMultiContourNotch(Polyline3d polygon, Vector3d normal, eRecipeType recipe)
        : base(eObjectType.kBMultiContourNotch)
    {
        _polygon = polygon;
        Normal = normal;
        Recipe = new Recipe { Type = recipe };
    }

    public Vector3d Normal { get; }

    public Recipe Recipe { get; }

    public Polyline3d GetPolygon() => _polygon;
}
