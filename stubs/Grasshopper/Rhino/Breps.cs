// Stand-in for RhinoCommon (Rhino.Geometry): boundary representations and surfaces as far as the 103
// components read them. A Brep here is a set of faces; each face has an underlying surface (a plane or
// a NURBS patch) and loops of boundary curves (one outer, any inner). Faces are built from corner
// points or planar closed curves; trimming and booleans are not part of this stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry.Collections;

namespace Rhino.Geometry
{
    /// <summary>
    /// Models a Brep as a plain list of faces, each with one underlying surface, one outer boundary
    /// curve and any inner curves; faces come from corner points, planar loops or extrusion walls,
    /// and duplicates and transforms pass from brep to face to surface and loops.
    /// </summary>
    public enum BrepLoopType { Unknown = 0, Outer = 1, Inner = 2, Slit = 3, CurveOnSurface = 4, PointOnSurface = 5 }

    public abstract class Surface : GeometryBase
    {
        public abstract Point3d PointAt(double u, double v);
        public virtual bool IsPlanar() => IsPlanar(1e-6);
        public virtual bool IsPlanar(double tolerance)
        {
            var pts = new List<Point3d>();
            for (int i = 0; i <= 4; i++) for (int j = 0; j <= 4; j++) pts.Add(PointAt(i / 4.0, j / 4.0));
            if (Plane.FitPlaneToPoints(pts, out Plane plane) == PlaneFitResult.Failure) return false;
            return pts.All(p => Math.Abs(plane.DistanceTo(p)) <= tolerance);
        }
        public abstract NurbsSurface ToNurbsSurface();
        public override BoundingBox GetBoundingBox(bool accurate)
        {
            var pts = new List<Point3d>();
            for (int i = 0; i <= 8; i++) for (int j = 0; j <= 8; j++) pts.Add(PointAt(i / 8.0, j / 8.0));
            return new BoundingBox(pts);
        }
    }

    /// <summary>Tensor-product NURBS surface on the normalized domain [0,1]x[0,1] (clamped uniform knots).</summary>
    public class NurbsSurface : Surface
    {
        readonly NurbsSurfacePointList points;

        public NurbsSurface(int orderU, int orderV, int countU, int countV)
        {
            OrderU = orderU; OrderV = orderV;
            points = new NurbsSurfacePointList(countU, countV);
        }

        public int OrderU { get; }
        public int OrderV { get; }
        public int DegreeU => OrderU - 1;
        public int DegreeV => OrderV - 1;
        public NurbsSurfacePointList Points => points;

        /// <summary>
        /// The dimension and isRational arguments are ignored and the knots are always clamped
        /// uniform on [0,1], while RhinoCommon keeps the rational flag and lets callers set the
        /// knot vectors.
        /// </summary>
        public static NurbsSurface Create(int dimension, bool isRational, int order0, int order1, int controlPointCount0, int controlPointCount1) =>
            new NurbsSurface(order0, order1, controlPointCount0, controlPointCount1);

        public static NurbsSurface CreateFromCorners(Point3d a, Point3d b, Point3d c, Point3d d)
        {
            var s = new NurbsSurface(2, 2, 2, 2);
            s.points.SetControlPoint(0, 0, new ControlPoint(a));
            s.points.SetControlPoint(1, 0, new ControlPoint(b));
            s.points.SetControlPoint(1, 1, new ControlPoint(c));
            s.points.SetControlPoint(0, 1, new ControlPoint(d));
            return s;
        }

        static double[] Basis(int count, int order, double t)
        {
            int p = order - 1;
            int spans = count - p;
            var U = new List<double>();
            for (int i = 0; i <= p; i++) U.Add(0);
            for (int i = 1; i < spans; i++) U.Add(i / (double)spans);
            for (int i = 0; i <= p; i++) U.Add(1);
            var N = new double[U.Count - 1];
            t = Math.Max(0, Math.Min(1, t));
            for (int i = 0; i < N.Length; i++)
                N[i] = (t >= U[i] && t < U[i + 1]) || (t == 1 && U[i] < 1 && U[i + 1] == 1) ? 1 : 0;
            for (int k = 1; k <= p; k++)
                for (int i = 0; i < N.Length - k; i++)
                {
                    double a = U[i + k] - U[i] == 0 ? 0 : (t - U[i]) / (U[i + k] - U[i]) * N[i];
                    double b = U[i + k + 1] - U[i + 1] == 0 ? 0 : (U[i + k + 1] - t) / (U[i + k + 1] - U[i + 1]) * N[i + 1];
                    N[i] = a + b;
                }
            return N.Take(count).ToArray();
        }

        public override Point3d PointAt(double u, double v)
        {
            var nu = Basis(points.CountU, OrderU, u);
            var nv = Basis(points.CountV, OrderV, v);
            double x = 0, y = 0, z = 0, w = 0;
            for (int i = 0; i < points.CountU; i++)
                for (int j = 0; j < points.CountV; j++)
                {
                    var cp = points.GetControlPoint(i, j);
                    double f = nu[i] * nv[j] * cp.Weight;
                    x += cp.Location.X * f; y += cp.Location.Y * f; z += cp.Location.Z * f; w += f;
                }
            return w == 0 ? Point3d.Origin : new Point3d(x / w, y / w, z / w);
        }

        public override NurbsSurface ToNurbsSurface() => (NurbsSurface)Duplicate();

        public override GeometryBase Duplicate()
        {
            var s = new NurbsSurface(OrderU, OrderV, points.CountU, points.CountV);
            for (int i = 0; i < points.CountU; i++)
                for (int j = 0; j < points.CountV; j++)
                    s.points.SetControlPoint(i, j, points.GetControlPoint(i, j));
            return s;
        }

        public override bool Transform(Transform xform)
        {
            for (int i = 0; i < points.CountU; i++)
                for (int j = 0; j < points.CountV; j++)
                {
                    var cp = points.GetControlPoint(i, j);
                    points.SetControlPoint(i, j, new ControlPoint(xform * cp.Location, cp.Weight));
                }
            return true;
        }
    }

    /// <summary>A planar surface spanned by its plane over the given extents.</summary>
    public class PlaneSurface : Surface
    {
        Plane plane;
        public PlaneSurface(Plane plane, Interval xExtents, Interval yExtents) { this.plane = plane; XExtents = xExtents; YExtents = yExtents; }
        public Interval XExtents { get; }
        public Interval YExtents { get; }
        public Plane Plane => plane;
        /// <summary>
        /// Here u and v are normalized 0 to 1 and mapped onto the extents, so PointAt(0.5, 0.5) is
        /// the extents' middle; RhinoCommon's PlaneSurface takes parameters in its domain, which is
        /// the extents themselves.
        /// </summary>
        public override Point3d PointAt(double u, double v) => plane.PointAt(XExtents.ParameterAt(u), YExtents.ParameterAt(v));
        public override bool IsPlanar(double tolerance) => true;
        public override NurbsSurface ToNurbsSurface() =>
            NurbsSurface.CreateFromCorners(PointAt(0, 0), PointAt(1, 0), PointAt(1, 1), PointAt(0, 1));
        public override GeometryBase Duplicate() => new PlaneSurface(plane, XExtents, YExtents);
        public override bool Transform(Transform xform) { plane.Transform(xform); return true; }
    }

    /// <summary>Surface of revolution; only recognised, never produced by this stand-in.</summary>
    public class RevSurface : NurbsSurface
    {
        public RevSurface(int orderU, int orderV, int countU, int countV) : base(orderU, orderV, countU, countV) { }
    }

    public class Extrusion : Surface
    {
        readonly Curve profile;
        Vector3d path;
        public Extrusion(Curve profile, Vector3d path) { this.profile = profile.DuplicateCurve(); this.path = path; }
        /// <summary>
        /// The cap argument is ignored and no caps are ever made, unlike RhinoCommon, which caps a
        /// closed profile when cap is true.
        /// </summary>
        public static Extrusion Create(Curve planarCurve, double height, bool cap) => new Extrusion(planarCurve, Vector3d.ZAxis * height);
        public override Point3d PointAt(double u, double v) => profile.PointAt(profile.Domain.ParameterAt(u)) + path * v;
        public override NurbsSurface ToNurbsSurface()
        {
            // Only the profile's two ends are used, so the result is one bilinear patch however
            // curved the profile is, where RhinoCommon gives the exact swept surface.
            var pts = Enumerable.Range(0, 2).Select(i => profile.PointAt(profile.Domain.ParameterAt(i))).ToList();
            return NurbsSurface.CreateFromCorners(pts[0], pts[1], pts[1] + path, pts[0] + path);
        }

        /// <summary>One face per profile segment (side walls without caps).</summary>
        public Brep ToBrep()
        {
            var brep = new Brep();
            var segs = profile is PolyCurve pc ? pc.Explode() : new[] { profile };
            foreach (var s in segs)
            {
                var a = s.PointAtStart; var b = s.PointAtEnd;
                // Each segment becomes a flat quad through its end points, so a curved segment is
                // replaced by its chord.
                brep.AddFace(Brep.CreateFromCornerPoints(a, b, b + path, a + path, 1e-9).Faces[0]);
            }
            return brep;
        }
        public override GeometryBase Duplicate() => new Extrusion(profile, path);
        public override bool Transform(Transform xform) { profile.Transform(xform); path = xform * path; return true; }
    }

    public class Brep : GeometryBase
    {
        readonly List<BrepFace> faces = new List<BrepFace>();
        public Brep() { }
        public BrepFaceList Faces => new BrepFaceList(faces);

        internal void AddFace(BrepFace face) { face.Brep = this; faces.Add(face); }

        /// <summary>A single face with straight edges through 3 or 4 corner points.</summary>
        public static Brep CreateFromCornerPoints(Point3d corner1, Point3d corner2, Point3d corner3, Point3d corner4, double tolerance)
        {
            var corners = new List<Point3d> { corner1, corner2, corner3 };
            if (corner4.DistanceTo(corner3) > tolerance && corner4.DistanceTo(corner1) > tolerance) corners.Add(corner4);
            var outline = new Polyline(corners) { corner1 };
            Surface surface = corners.Count == 4
                ? NurbsSurface.CreateFromCorners(corner1, corner2, corner3, corner4)
                : NurbsSurface.CreateFromCorners(corner1, corner2, corner3, corner3);
            var brep = new Brep();
            brep.AddFace(new BrepFace(surface, new PolylineCurve(outline), new Curve[0]));
            return brep;
        }

        public static Brep CreateFromCornerPoints(Point3d corner1, Point3d corner2, Point3d corner3, double tolerance) =>
            CreateFromCornerPoints(corner1, corner2, corner3, corner3, tolerance);

        /// <summary>Planar faces bounded by closed planar curves; curves inside another become its holes.</summary>
        public static Brep[] CreatePlanarBreps(IEnumerable<Curve> inputLoops, double tolerance)
        {
            var loops = inputLoops.Where(c => c.IsClosed && c.IsPlanar(Math.Max(tolerance, 1e-9))).ToList();
            if (loops.Count == 0) return null;
            // Unlike RhinoCommon, which returns one brep per outer region, this keeps the loop
            // with the longest bounding-box diagonal as the single outer boundary and makes every
            // other loop a hole, whether it lies inside or not.
            var outer = loops.OrderByDescending(c => { var b = c.GetBoundingBox(false); return b.Diagonal.Length; }).First();
            var box = outer.GetBoundingBox(false);
            var pts = new List<Point3d>();
            var d = outer.Domain;
            for (int i = 0; i < 32; i++) pts.Add(outer.PointAt(d.ParameterAt(i / 32.0)));
            Plane.FitPlaneToPoints(pts, out Plane plane);
            var extent = box.Diagonal.Length;
            var surface = new PlaneSurface(new Plane(box.Center, plane.XAxis, plane.YAxis), new Interval(-extent, extent), new Interval(-extent, extent));
            var brep = new Brep();
            brep.AddFace(new BrepFace(surface, outer.DuplicateCurve(), loops.Where(l => l != outer).Select(l => l.DuplicateCurve()).ToArray()));
            return new[] { brep };
        }

        public static Brep[] CreatePlanarBreps(Curve inputLoop, double tolerance) => CreatePlanarBreps(new[] { inputLoop }, tolerance);

        public override GeometryBase Duplicate()
        {
            var b = new Brep();
            faces.ForEach(f => b.AddFace(f.DuplicateFace()));
            return b;
        }

        public override bool Transform(Transform xform) { faces.ForEach(f => f.TransformFace(xform)); return true; }

        /// <summary>
        /// The box covers only the outer loop curves, so a curved surface bulging past its boundary
        /// is left out, unlike RhinoCommon's box of the whole face.
        /// </summary>
        public override BoundingBox GetBoundingBox(bool accurate) =>
            faces.Select(f => f.OuterLoop.To3dCurve().GetBoundingBox(accurate)).Aggregate(BoundingBox.Empty, BoundingBox.Union);
    }

    public class BrepFace : Surface
    {
        Surface surface;
        readonly List<BrepLoop> loops = new List<BrepLoop>();

        internal BrepFace(Surface surface, Curve outer, Curve[] inner)
        {
            this.surface = surface;
            loops.Add(new BrepLoop(this, outer, BrepLoopType.Outer));
            loops.AddRange(inner.Select(c => new BrepLoop(this, c, BrepLoopType.Inner)));
        }

        public Brep Brep { get; internal set; }
        public IList<BrepLoop> Loops => loops;
        public BrepLoop OuterLoop => loops.First(l => l.LoopType == BrepLoopType.Outer);
        public Surface UnderlyingSurface() => surface;
        public override Point3d PointAt(double u, double v) => surface.PointAt(u, v);

        /// <summary>A face is planar when its underlying surface is and when its outer loop lies in one plane.</summary>
        public override bool IsPlanar(double tolerance) => surface.IsPlanar(tolerance) && OuterLoop.To3dCurve().IsPlanar(tolerance);
        public override NurbsSurface ToNurbsSurface() => surface.ToNurbsSurface();
        public Brep DuplicateFace(bool duplicateMeshes) { var b = new Brep(); b.AddFace(DuplicateFace()); return b; }
        internal BrepFace DuplicateFace() =>
            new BrepFace((Surface)surface.Duplicate(), OuterLoop.To3dCurve(), loops.Where(l => l.LoopType == BrepLoopType.Inner).Select(l => l.To3dCurve()).ToArray());
        internal void TransformFace(Transform xform) { surface.Transform(xform); loops.ForEach(l => l.TransformLoop(xform)); }
        public override GeometryBase Duplicate() => DuplicateFace();
        public override bool Transform(Transform xform) { TransformFace(xform); return true; }
    }

    public class BrepLoop
    {
        Curve curve;
        internal BrepLoop(BrepFace face, Curve curve, BrepLoopType type) { Face = face; this.curve = curve; LoopType = type; }
        public BrepFace Face { get; }
        public BrepLoopType LoopType { get; }
        public Curve To3dCurve() => curve.DuplicateCurve();
        public BrepTrimList Trims => new BrepTrimList((curve is PolyCurve pc ? pc.Explode() : curve is PolylineCurve pl ? pl.ToPolyline().GetSegments().Select(s => (Curve)new LineCurve(s)).ToArray() : new[] { curve }).Select(c => new BrepTrim(c)).ToList());
        internal void TransformLoop(Transform xform) => curve.Transform(xform);
    }

    public class BrepTrim
    {
        internal BrepTrim(Curve curve) { TrimCurve = curve; }
        /// <summary>The trim's 3d curve (this stand-in has no 2d parameter-space curves).</summary>
        public Curve TrimCurve { get; }
    }

    public class Mesh : GeometryBase
    {
        /// <summary>
        /// Only vertices are stored; there are no faces or normals, unlike RhinoCommon's Mesh.
        /// </summary>
        public List<Point3d> Vertices { get; } = new List<Point3d>();
        public override GeometryBase Duplicate() { var m = new Mesh(); m.Vertices.AddRange(Vertices); return m; }
        public override bool Transform(Transform xform) { for (int i = 0; i < Vertices.Count; i++) Vertices[i] = xform * Vertices[i]; return true; }
        public override BoundingBox GetBoundingBox(bool accurate) => Vertices.Count == 0 ? BoundingBox.Empty : new BoundingBox(Vertices);
    }
}

namespace Rhino.Geometry.Collections
{
    public class BrepFaceList : IEnumerable<BrepFace>
    {
        readonly List<BrepFace> faces;
        internal BrepFaceList(List<BrepFace> faces) { this.faces = faces; }
        public int Count => faces.Count;
        public BrepFace this[int index] => faces[index];
        public IEnumerator<BrepFace> GetEnumerator() => faces.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BrepTrimList : IEnumerable<BrepTrim>
    {
        readonly List<BrepTrim> trims;
        internal BrepTrimList(List<BrepTrim> trims) { this.trims = trims; }
        public int Count => trims.Count;
        public BrepTrim this[int index] => trims[index];
        public IEnumerator<BrepTrim> GetEnumerator() => trims.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NurbsSurfacePointList
    {
        readonly ControlPoint[,] points;
        internal NurbsSurfacePointList(int countU, int countV)
        {
            points = new ControlPoint[countU, countV];
            for (int i = 0; i < countU; i++) for (int j = 0; j < countV; j++) points[i, j] = new ControlPoint(Point3d.Origin, 1.0);
        }
        public int CountU => points.GetLength(0);
        public int CountV => points.GetLength(1);
        public ControlPoint GetControlPoint(int u, int v) => points[u, v];
        public bool SetControlPoint(int u, int v, ControlPoint cp) { points[u, v] = cp; return true; }
        public bool SetPoint(int u, int v, Point3d point) { points[u, v] = new ControlPoint(point, points[u, v].Weight); return true; }
    }
}
