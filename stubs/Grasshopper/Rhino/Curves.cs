// Stand-in for RhinoCommon (Rhino.Geometry): the curve classes the 103 components pass between
// Grasshopper and the RFEM cache (line, polyline, arc/circle, NURBS, poly-curves) with real
// evaluation (rational de Boor for NURBS) and shape recognition for lines, polylines, arcs and circles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry.Collections;

namespace Rhino.Geometry
{
    /// <summary>
    /// Gives each curve type its own PointAt, domain, duplication and transform, while the base
    /// Curve works out length, bounding boxes, normalized-length points and line, arc, circle and
    /// ellipse recognition from sampled points; NURBS evaluation pads the stored knots with the end
    /// knots that RhinoCommon leaves out.
    /// </summary>
    public abstract class GeometryBase
    {
        public virtual bool IsValid => true;
        public abstract GeometryBase Duplicate();
        public abstract bool Transform(Transform xform);
        public abstract BoundingBox GetBoundingBox(bool accurate);
    }

    public struct ControlPoint
    {
        public ControlPoint(Point3d location, double weight) { Location = location; Weight = weight; }
        public ControlPoint(Point3d location) : this(location, 1.0) { }
        public ControlPoint(double x, double y, double z, double weight) : this(new Point3d(x, y, z), weight) { }
        public Point3d Location { get; set; }
        public double Weight { get; set; }
    }

    public enum CurveOrientation { Undefined = 0, Clockwise = -1, CounterClockwise = 1 }

    public abstract class Curve : GeometryBase
    {
        const double Tol = 1e-8;

        public abstract Interval Domain { get; }
        public abstract Point3d PointAt(double t);
        public virtual Point3d PointAtStart => PointAt(Domain.T0);
        public virtual Point3d PointAtEnd => PointAt(Domain.T1);
        public virtual bool IsClosed => PointAtStart.DistanceTo(PointAtEnd) <= Tol;
        public abstract NurbsCurve ToNurbsCurve();
        public abstract bool Reverse();
        public Curve DuplicateCurve() => (Curve)Duplicate();

        /// <summary>Points at <paramref name="count"/> equal parameter steps, ends included.</summary>
        protected virtual IEnumerable<Point3d> Sample(int count)
        {
            var d = Domain;
            for (int i = 0; i <= count; i++)
                yield return PointAt(d.ParameterAt(i / (double)count));
        }

        /// <summary>
        /// The box bounds 65 parameter samples, so curved extremes between samples can fall outside
        /// it even when accurate is true, unlike RhinoCommon's tight box.
        /// </summary>
        public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(Sample(64));

        public virtual double GetLength()
        {
            // Length is the sum of 256 chords, a little short on curved geometry, where
            // RhinoCommon integrates to a tolerance.
            var pts = Sample(256).ToList();
            double l = 0;
            for (int i = 1; i < pts.Count; i++) l += pts[i - 1].DistanceTo(pts[i]);
            return l;
        }

        public Point3d PointAtNormalizedLength(double length)
        {
            // The point is interpolated along 512 chords, so on curved geometry it can lie
            // slightly off the curve, unlike RhinoCommon, which returns a point on it.
            var pts = Sample(512).ToList();
            var cum = new List<double> { 0 };
            for (int i = 1; i < pts.Count; i++) cum.Add(cum[i - 1] + pts[i - 1].DistanceTo(pts[i]));
            double target = Math.Max(0, Math.Min(1, length)) * cum.Last();
            for (int i = 1; i < pts.Count; i++)
                if (cum[i] >= target)
                {
                    double seg = cum[i] - cum[i - 1];
                    double f = seg == 0 ? 0 : (target - cum[i - 1]) / seg;
                    return pts[i - 1] + (pts[i] - pts[i - 1]) * f;
                }
            return pts.Last();
        }

        public virtual bool IsLinear() => IsLinear(Tol);
        public virtual bool IsLinear(double tolerance)
        {
            var a = PointAtStart; var b = PointAtEnd;
            if (a.DistanceTo(b) <= tolerance) return false;
            var line = new Line(a, b);
            return Sample(32).All(p => line.ClosestPoint(p, false).DistanceTo(p) <= tolerance);
        }

        public virtual bool IsPolyline() => IsLinear();
        public virtual bool TryGetPolyline(out Polyline polyline)
        {
            polyline = null;
            if (!IsPolyline()) return false;
            polyline = new Polyline { PointAtStart, PointAtEnd };
            return true;
        }

        public virtual bool IsArc() => TryGetArc(out _);
        public virtual bool TryGetArc(out Arc arc)
        {
            arc = new Arc();
            if (IsClosed || IsLinear()) return false;
            var a = PointAtStart; var m = PointAt(Domain.Mid); var b = PointAtEnd;
            var candidate = new Arc(a, m, b);
            if (!candidate.IsValid) return false;
            double tol = 1e-6 * Math.Max(1.0, candidate.Radius);
            if (!Sample(32).All(p => Math.Abs(p.DistanceTo(candidate.Center) - candidate.Radius) <= tol
                                     && Math.Abs(candidate.Plane.DistanceTo(p)) <= tol)) return false;
            arc = candidate;
            return true;
        }

        public virtual bool IsCircle() => TryGetCircle(out _);
        public virtual bool TryGetCircle(out Circle circle)
        {
            circle = new Circle();
            if (!IsClosed) return false;
            var d = Domain;
            var p0 = PointAt(d.ParameterAt(0)); var p1 = PointAt(d.ParameterAt(1.0 / 3)); var p2 = PointAt(d.ParameterAt(2.0 / 3));
            var c = new Circle(p0, p1, p2);
            if (!c.IsValid) return false;
            double tol = 1e-6 * Math.Max(1.0, c.Radius);
            if (!Sample(32).All(p => Math.Abs(p.DistanceTo(c.Center) - c.Radius) <= tol && Math.Abs(c.Plane.DistanceTo(p)) <= tol)) return false;
            circle = c;
            return true;
        }

        public virtual bool IsEllipse() => TryGetEllipse(out _);

        /// <summary>Recognises a closed planar curve whose points fit x²/a² + y²/b² = 1 about its centroid.</summary>
        public virtual bool TryGetEllipse(out Ellipse ellipse)
        {
            ellipse = new Ellipse();
            if (!IsClosed || !IsPlanar()) return false;
            var pts = Sample(64).Take(64).ToList();
            var center = new Point3d(pts.Average(p => p.X), pts.Average(p => p.Y), pts.Average(p => p.Z));
            var far = pts.OrderByDescending(p => p.DistanceTo(center)).First();
            var near = pts.OrderBy(p => p.DistanceTo(center)).First();
            double r1 = far.DistanceTo(center), r2 = near.DistanceTo(center);
            if (r2 <= Tol) return false;
            var plane = new Plane(center, far - center, near - center);
            foreach (var p in pts)
            {
                plane.ClosestParameter(p, out double s, out double t);
                if (Math.Abs(s * s / (r1 * r1) + t * t / (r2 * r2) - 1.0) > 1e-4) return false;
            }
            ellipse = new Ellipse(plane, r1, r2);
            return true;
        }

        public virtual bool IsPlanar() => IsPlanar(1e-6);
        public virtual bool IsPlanar(double tolerance)
        {
            var pts = Sample(32).ToList();
            if (Plane.FitPlaneToPoints(pts, out Plane plane) == PlaneFitResult.Failure) return true;
            return pts.All(p => Math.Abs(plane.DistanceTo(p)) <= tolerance);
        }

        public bool IsClosable(double tolerance) => !IsClosed && PointAtStart.DistanceTo(PointAtEnd) <= tolerance && GetLength() > 2 * tolerance;

        public virtual bool MakeClosed(double tolerance)
        {
            if (IsClosed) return true;
            return false;
        }

        public static Curve CreateControlPointCurve(IEnumerable<Point3d> points, int degree) =>
            NurbsCurve.Create(false, degree, points);
    }

    public class LineCurve : Curve
    {
        Line line;
        Interval domain;
        public LineCurve(Line line) { this.line = line; domain = new Interval(0, line.Length); }
        public LineCurve(Point3d from, Point3d to) : this(new Line(from, to)) { }
        public Line Line { get => line; set => line = value; }
        public override Interval Domain => domain;
        public override Point3d PointAt(double t) => line.PointAt(domain.NormalizedParameterAt(t));
        public override bool IsClosed => false;
        public override bool IsLinear() => true;
        public override bool IsPolyline() => true;
        public override bool TryGetPolyline(out Polyline polyline) { polyline = new Polyline { line.From, line.To }; return true; }
        public override bool TryGetArc(out Arc arc) { arc = new Arc(); return false; }
        public override bool TryGetCircle(out Circle circle) { circle = new Circle(); return false; }
        public override bool TryGetEllipse(out Ellipse ellipse) { ellipse = new Ellipse(); return false; }
        public override bool Reverse() { line.Flip(); return true; }
        public override NurbsCurve ToNurbsCurve() => NurbsCurve.Create(false, 1, new[] { line.From, line.To });
        public override GeometryBase Duplicate() => new LineCurve(line);
        public override bool Transform(Transform xform) { line.Transform(xform); domain = new Interval(0, line.Length); return true; }
        public override double GetLength() => line.Length;
    }

    public class PolylineCurve : Curve
    {
        Polyline points;
        public PolylineCurve(IEnumerable<Point3d> points) { this.points = new Polyline(points); }
        public int PointCount => points.Count;
        public Point3d Point(int index) => points[index];
        public Polyline ToPolyline() => points.Duplicate();
        public override Interval Domain => new Interval(0, Math.Max(1, points.Count - 1));
        public override Point3d PointAt(double t)
        {
            int n = points.Count - 1;
            if (n <= 0) return points[0];
            int i = (int)Math.Floor(Math.Max(0, Math.Min(n - 1e-12, t)));
            double f = t - i;
            return points[i] + (points[i + 1] - points[i]) * f;
        }
        protected override IEnumerable<Point3d> Sample(int count) => points;
        public override bool IsPolyline() => true;
        public override bool TryGetPolyline(out Polyline polyline) { polyline = points.Duplicate(); return true; }
        public override bool TryGetArc(out Arc arc) { arc = new Arc(); return false; }
        public override bool TryGetCircle(out Circle circle) { circle = new Circle(); return false; }
        public override bool TryGetEllipse(out Ellipse ellipse) { ellipse = new Ellipse(); return false; }
        public override bool Reverse() { points.Reverse(); return true; }
        public override NurbsCurve ToNurbsCurve() => NurbsCurve.CreateFromPolyline(points);
        public override GeometryBase Duplicate() => new PolylineCurve(points);
        public override bool Transform(Transform xform) => points.Transform(xform);
        public override bool MakeClosed(double tolerance)
        {
            if (IsClosed) return true;
            if (PointAtStart.DistanceTo(PointAtEnd) > tolerance) return false;
            points[points.Count - 1] = points[0];
            return true;
        }
    }

    public class ArcCurve : Curve
    {
        Arc arc;
        bool isCircle;
        public ArcCurve(Arc arc) { this.arc = arc; }
        public ArcCurve(Circle circle) { arc = new Arc(circle, new Interval(0, 2 * Math.PI)); isCircle = true; }
        public Arc Arc => arc;
        public bool IsCompleteCircle => isCircle;
        public double Radius => arc.Radius;
        public override Interval Domain => arc.AngleDomain;
        public override Point3d PointAt(double t) => arc.PointAt(t);
        public override bool IsClosed => isCircle;
        public override bool TryGetArc(out Arc a) { a = arc; return !isCircle; }
        public override bool TryGetCircle(out Circle c) { c = new Circle(arc.Plane, arc.Radius); return isCircle; }
        public override bool Reverse()
        {
            var p = arc.Plane;
            var d = arc.AngleDomain;
            var flipped = new Plane(p.Origin, p.XAxis, -p.YAxis);
            arc = new Arc(flipped, arc.Radius, new Interval(-d.T1, -d.T0));
            return true;
        }
        public override NurbsCurve ToNurbsCurve() => NurbsCurve.CreateFromArc(arc);
        public override GeometryBase Duplicate() => isCircle ? new ArcCurve(new Circle(arc.Plane, arc.Radius)) : new ArcCurve(arc);
        public override bool Transform(Transform xform) { arc.Transform(xform); return true; }
    }

    public class NurbsCurve : Curve
    {
        readonly NurbsCurvePointList points;
        readonly NurbsCurveKnotList knots;

        public NurbsCurve(int degree, int pointCount) : this(3, false, degree + 1, pointCount) { }

        /// <summary>
        /// The dimension argument is ignored, so every curve here is 3d, though RhinoCommon also
        /// builds 2d curves.
        /// </summary>
        public NurbsCurve(int dimension, bool rational, int order, int pointCount)
        {
            Order = order;
            IsRational = rational;
            points = new NurbsCurvePointList(pointCount);
            knots = new NurbsCurveKnotList(pointCount + order - 2);
        }

        public int Order { get; }
        public int Degree => Order - 1;
        public bool IsRational { get; private set; }
        public NurbsCurvePointList Points => points;
        public NurbsCurveKnotList Knots => knots;

        /// <summary>Clamped uniform NURBS through the control points (Rhino's knot convention: count+degree-1 knots).</summary>
        public static NurbsCurve Create(bool periodic, int degree, IEnumerable<Point3d> points)
        {
            // The periodic argument is ignored and the curve is always clamped and open, unlike
            // RhinoCommon, which builds a periodic curve when it is true.
            var pts = points.ToList();
            degree = Math.Max(1, Math.Min(degree, pts.Count - 1));
            var c = new NurbsCurve(3, false, degree + 1, pts.Count);
            for (int i = 0; i < pts.Count; i++) c.Points.SetPoint(i, pts[i], 1.0);
            int spans = pts.Count - degree;
            int k = 0;
            for (int i = 0; i < degree; i++) c.Knots[k++] = 0;
            for (int i = 1; i < spans; i++) c.Knots[k++] = i;
            for (int i = 0; i < degree; i++) c.Knots[k++] = spans;
            return c;
        }

        public static NurbsCurve CreateFromPolyline(Polyline polyline) => Create(false, 1, polyline);

        /// <summary>Exact rational quadratic representation of an arc (one span per quarter turn).</summary>
        public static NurbsCurve CreateFromArc(Arc arc)
        {
            var d = arc.AngleDomain;
            double sweep = d.Length;
            int spans = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep) / (Math.PI / 2) - 1e-9));
            double step = sweep / spans;
            double w = Math.Cos(step / 2);
            var c = new NurbsCurve(3, true, 3, 2 * spans + 1);
            for (int i = 0; i < spans; i++)
            {
                double a0 = d.T0 + i * step, a1 = a0 + step;
                var p0 = arc.PointAtAngle(a0); var p2 = arc.PointAtAngle(a1);
                var mid = arc.PointAtAngle((a0 + a1) / 2);
                var p1 = arc.Center + (mid - arc.Center) / w;
                c.Points.SetPoint(2 * i, p0, 1.0);
                c.Points.SetPoint(2 * i + 1, p1, w);
                c.Points.SetPoint(2 * i + 2, p2, 1.0);
            }
            int k = 0;
            c.Knots[k++] = 0; c.Knots[k++] = 0;
            for (int i = 1; i < spans; i++) { c.Knots[k++] = i; c.Knots[k++] = i; }
            c.Knots[k++] = spans; c.Knots[k++] = spans;
            return c;
        }

        /// <summary>Full knot vector with the extra end knots that Rhino omits.</summary>
        double[] FullKnots()
        {
            var list = new List<double> { knots[0] };
            list.AddRange(knots);
            list.Add(knots[knots.Count - 1]);
            return list.ToArray();
        }

        public override Interval Domain => new Interval(knots[Order - 2], knots[points.Count - 1]);

        public override Point3d PointAt(double t)
        {
            var U = FullKnots();
            int p = Degree, n = points.Count - 1;
            var dom = Domain;
            t = Math.Max(dom.T0, Math.Min(dom.T1, t));
            int span = p;
            for (int i = p; i <= n; i++) if (t >= U[i] && t < U[i + 1]) { span = i; break; }
            if (t >= U[n + 1]) span = n;
            var d = new double[p + 1][];
            for (int j = 0; j <= p; j++)
            {
                var cp = points[span - p + j];
                d[j] = new[] { cp.Location.X * cp.Weight, cp.Location.Y * cp.Weight, cp.Location.Z * cp.Weight, cp.Weight };
            }
            for (int r = 1; r <= p; r++)
                for (int j = p; j >= r; j--)
                {
                    int i = span - p + j;
                    double denom = U[i + p - r + 1] - U[i];
                    double a = denom == 0 ? 0 : (t - U[i]) / denom;
                    for (int c = 0; c < 4; c++) d[j][c] = (1 - a) * d[j - 1][c] + a * d[j][c];
                }
            double w = d[p][3] == 0 ? 1 : d[p][3];
            return new Point3d(d[p][0] / w, d[p][1] / w, d[p][2] / w);
        }

        public override Point3d PointAtStart => PointAt(Domain.T0);
        public override Point3d PointAtEnd => PointAt(Domain.T1);

        public override bool IsPolyline() => Degree == 1 || IsLinear();
        public override bool TryGetPolyline(out Polyline polyline)
        {
            polyline = null;
            if (Degree == 1)
            {
                polyline = new Polyline(points.Select(cp => cp.Location));
                return true;
            }
            return base.TryGetPolyline(out polyline);
        }

        public override bool Reverse()
        {
            var cps = points.ToList(); cps.Reverse();
            for (int i = 0; i < cps.Count; i++) points.SetPoint(i, cps[i].Location, cps[i].Weight);
            var ks = knots.ToList();
            double a = ks.First(), b = ks.Last();
            var rev = ks.Select(k => a + b - k).Reverse().ToList();
            for (int i = 0; i < rev.Count; i++) knots[i] = rev[i];
            return true;
        }

        public override NurbsCurve ToNurbsCurve() => (NurbsCurve)Duplicate();

        public override GeometryBase Duplicate()
        {
            var c = new NurbsCurve(3, IsRational, Order, points.Count);
            for (int i = 0; i < points.Count; i++) c.points.SetPoint(i, points[i].Location, points[i].Weight);
            for (int i = 0; i < knots.Count; i++) c.knots[i] = knots[i];
            return c;
        }

        public override bool Transform(Transform xform)
        {
            for (int i = 0; i < points.Count; i++) points.SetPoint(i, xform * points[i].Location, points[i].Weight);
            return true;
        }

        public override bool MakeClosed(double tolerance)
        {
            if (IsClosed) return true;
            if (PointAtStart.DistanceTo(PointAtEnd) > tolerance) return false;
            points.SetPoint(points.Count - 1, points[0].Location, points[points.Count - 1].Weight);
            return true;
        }
    }

    public class PolyCurve : Curve
    {
        readonly List<Curve> segments = new List<Curve>();
        public PolyCurve() { }
        public int SegmentCount => segments.Count;
        public Curve SegmentCurve(int index) => segments[index];
        public bool Append(Curve curve) { segments.Add(curve.DuplicateCurve()); return true; }
        public bool Append(Line line) => Append(new LineCurve(line));
        public bool Append(Arc arc) => Append(new ArcCurve(arc));
        public Curve[] Explode() => segments.Select(s => s.DuplicateCurve()).ToArray();
        /// <summary>
        /// Each segment takes one unit of parameter here, so t = 1.5 is the middle of the second
        /// segment's domain, while RhinoCommon's PolyCurve domain joins the segments' own domains.
        /// </summary>
        public override Interval Domain => new Interval(0, segments.Count);
        public override Point3d PointAt(double t)
        {
            int i = (int)Math.Floor(Math.Max(0, Math.Min(segments.Count - 1e-12, t)));
            var s = segments[i];
            return s.PointAt(s.Domain.ParameterAt(t - i));
        }
        public override Point3d PointAtStart => segments[0].PointAtStart;
        public override Point3d PointAtEnd => segments[segments.Count - 1].PointAtEnd;
        protected override IEnumerable<Point3d> Sample(int count) =>
            segments.SelectMany(s => s is LineCurve || s is PolylineCurve ? new[] { s.PointAtStart, s.PointAtEnd } : s.GetBoundingBox(false).IsValid ? SampleOf(s) : new Point3d[0]);
        static IEnumerable<Point3d> SampleOf(Curve c) { var d = c.Domain; for (int i = 0; i <= 16; i++) yield return c.PointAt(d.ParameterAt(i / 16.0)); }
        public override bool IsPolyline() => segments.All(s => s.IsPolyline());
        public override bool TryGetPolyline(out Polyline polyline)
        {
            polyline = null;
            if (!IsPolyline()) return false;
            polyline = new Polyline();
            foreach (var s in segments)
            {
                s.TryGetPolyline(out Polyline part);
                foreach (var p in part)
                    if (polyline.Count == 0 || polyline.Last != p) polyline.Add(p);
            }
            return true;
        }
        public override bool TryGetArc(out Arc arc) { arc = new Arc(); return segments.Count == 1 && segments[0].TryGetArc(out arc); }
        public override bool TryGetCircle(out Circle circle) { circle = new Circle(); return segments.Count == 1 && segments[0].TryGetCircle(out circle); }
        public override bool TryGetEllipse(out Ellipse ellipse) { ellipse = new Ellipse(); return segments.Count == 1 && segments[0].TryGetEllipse(out ellipse); }
        public override bool Reverse()
        {
            segments.Reverse();
            segments.ForEach(s => s.Reverse());
            return true;
        }
        public override NurbsCurve ToNurbsCurve()
        {
            if (TryGetPolyline(out Polyline pl)) return NurbsCurve.CreateFromPolyline(pl);
            // With several segments and any curved one, the sampled points (two per straight
            // segment, seventeen per other) become control points of a cubic that only
            // approximates the shape and need not pass through them, where RhinoCommon returns an
            // exact NURBS form.
            return segments.Count == 1 ? segments[0].ToNurbsCurve() : NurbsCurve.Create(false, 3, Sample(64));
        }
        public override GeometryBase Duplicate() { var p = new PolyCurve(); segments.ForEach(s => p.Append(s)); return p; }
        public override bool Transform(Transform xform) { segments.ForEach(s => s.Transform(xform)); return true; }
        public override bool MakeClosed(double tolerance)
        {
            if (IsClosed) return true;
            if (PointAtStart.DistanceTo(PointAtEnd) > tolerance) return false;
            segments.Add(new LineCurve(PointAtEnd, PointAtStart));
            return true;
        }
    }

    public struct Arc
    {
        Plane plane;
        public Arc(Plane plane, double radius, double angleRadians) : this(plane, radius, new Interval(0, angleRadians)) { }
        public Arc(Plane plane, double radius, Interval angleIntervalRadians) { this.plane = plane; Radius = radius; AngleDomain = angleIntervalRadians; }
        public Arc(Circle circle, double angleRadians) : this(circle.Plane, circle.Radius, angleRadians) { }
        public Arc(Circle circle, Interval angleIntervalRadians) : this(circle.Plane, circle.Radius, angleIntervalRadians) { }

        /// <summary>Arc through three points.</summary>
        public Arc(Point3d startPoint, Point3d pointOnInterior, Point3d endPoint)
        {
            var c = new Circle(startPoint, pointOnInterior, endPoint);
            plane = default(Plane); Radius = 0; AngleDomain = Interval.Unset;
            if (!c.IsValid) return;
            var p = new Plane(c.Center, startPoint - c.Center, Vector3d.CrossProduct(c.Plane.Normal, startPoint - c.Center));
            // orient so that the interior point lies within the sweep
            double Angle(Point3d q) { p.ClosestParameter(q, out double s, out double t); var a = Math.Atan2(t, s); return a < 0 ? a + 2 * Math.PI : a; }
            double am = Angle(pointOnInterior), ae = Angle(endPoint);
            if (am > ae)
            {
                p = new Plane(c.Center, startPoint - c.Center, -Vector3d.CrossProduct(c.Plane.Normal, startPoint - c.Center));
                ae = Angle(endPoint);
            }
            plane = p; Radius = c.Radius; AngleDomain = new Interval(0, ae);
        }

        public Plane Plane { get => plane; set => plane = value; }
        public double Radius { get; set; }
        public Interval AngleDomain { get; set; }
        public double StartAngle => AngleDomain.T0;
        public double EndAngle => AngleDomain.T1;
        public double Angle => AngleDomain.Length;
        public bool IsValid => Radius > 0 && AngleDomain.IsValid && AngleDomain.Length != 0;
        public bool IsCircle => Math.Abs(Math.Abs(AngleDomain.Length) - 2 * Math.PI) < 1e-12;
        public Point3d Center => plane.Origin;
        public double Length => Math.Abs(Angle) * Radius;
        public Point3d PointAtAngle(double a) => plane.Origin + plane.XAxis * (Radius * Math.Cos(a)) + plane.YAxis * (Radius * Math.Sin(a));
        public Point3d PointAt(double t) => PointAtAngle(t);
        public Point3d StartPoint => PointAtAngle(StartAngle);
        public Point3d EndPoint => PointAtAngle(EndAngle);
        public Point3d MidPoint => PointAtAngle(AngleDomain.Mid);
        public bool Transform(Transform xform)
        {
            var s = xform * StartPoint; var m = xform * MidPoint; var e = xform * EndPoint;
            if (IsCircle)
            {
                var q = xform * PointAtAngle(StartAngle + Math.PI / 2);
                var c = new Circle(s, q, m);
                this = new Arc(c, 2 * Math.PI);
                return true;
            }
            this = new Arc(s, m, e);
            return true;
        }
        public NurbsCurve ToNurbsCurve() => NurbsCurve.CreateFromArc(this);
    }

    public struct Circle
    {
        Plane plane;
        public Circle(Plane plane, double radius) { this.plane = plane; Radius = radius; }
        public Circle(Point3d center, double radius) : this(new Plane(center, Vector3d.ZAxis), radius) { }
        public Circle(double radius) : this(Plane.WorldXY, radius) { }

        /// <summary>Circle through three points (undefined for collinear points).</summary>
        public Circle(Point3d a, Point3d b, Point3d c)
        {
            plane = default(Plane); Radius = 0;
            var ab = b - a; var ac = c - a;
            var n = Vector3d.CrossProduct(ab, ac);
            double n2 = n.SquareLength;
            if (n2 < 1e-24) return;
            var center = a + (Vector3d.CrossProduct(n, ab) * ac.SquareLength + Vector3d.CrossProduct(ac, n) * ab.SquareLength) / (2 * n2);
            plane = new Plane(center, a - center, Vector3d.CrossProduct(n, a - center));
            Radius = center.DistanceTo(a);
        }

        public Plane Plane { get => plane; set => plane = value; }
        public double Radius { get; set; }
        public double Diameter => 2 * Radius;
        public Point3d Center => plane.Origin;
        public Vector3d Normal => plane.Normal;
        public bool IsValid => Radius > 0 && plane.IsValid;
        public double Circumference => 2 * Math.PI * Radius;
        public Point3d PointAt(double t) => plane.Origin + plane.XAxis * (Radius * Math.Cos(t)) + plane.YAxis * (Radius * Math.Sin(t));
        public bool Transform(Transform xform)
        {
            var c = new Circle(xform * PointAt(0), xform * PointAt(2 * Math.PI / 3), xform * PointAt(4 * Math.PI / 3));
            this = c;
            return true;
        }
        public NurbsCurve ToNurbsCurve() => NurbsCurve.CreateFromArc(new Arc(this, 2 * Math.PI));
    }

    public struct Ellipse
    {
        public Ellipse(Plane plane, double radius1, double radius2) { Plane = plane; Radius1 = radius1; Radius2 = radius2; }
        public Plane Plane { get; set; }
        public double Radius1 { get; set; }
        public double Radius2 { get; set; }
    }
}

namespace Rhino.Geometry.Collections
{
    public class NurbsCurvePointList : IEnumerable<ControlPoint>
    {
        readonly ControlPoint[] points;
        internal NurbsCurvePointList(int count) { points = Enumerable.Repeat(new ControlPoint(Point3d.Origin, 1.0), count).ToArray(); }
        public int Count => points.Length;
        public ControlPoint this[int index] { get => points[index]; set => points[index] = value; }
        public bool GetPoint(int index, out Point3d point) { point = points[index].Location; return true; }
        public double GetWeight(int index) => points[index].Weight;
        public bool SetPoint(int index, Point3d point) { points[index] = new ControlPoint(point, points[index].Weight); return true; }
        public bool SetPoint(int index, Point3d point, double weight) { points[index] = new ControlPoint(point, weight); return true; }
        public bool SetPoint(int index, double x, double y, double z, double weight) => SetPoint(index, new Point3d(x, y, z), weight);
        public bool SetWeight(int index, double weight) { points[index] = new ControlPoint(points[index].Location, weight); return true; }
        public IEnumerator<ControlPoint> GetEnumerator() => ((IEnumerable<ControlPoint>)points).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NurbsCurveKnotList : IEnumerable<double>
    {
        readonly double[] knots;
        internal NurbsCurveKnotList(int count) { knots = new double[Math.Max(0, count)]; }
        public int Count => knots.Length;
        public double this[int index] { get => knots[index]; set => knots[index] = value; }
        public IEnumerator<double> GetEnumerator() => ((IEnumerable<double>)knots).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
