// Stand-in for Grasshopper (Grasshopper.Kernel.Types): the goo wrappers that carry data between
// parameters, with Grasshopper's casting rules for the primitive and geometry types the 103
// components read and write.
using System;
using System.Globalization;
using GH_IO.Serialization;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Types
{
    /// <summary>
    /// Goo types wrap one value each and convert through CastFrom and CastTo. The primitive types
    /// route this through GH_Cast, which unwraps nested goo and parses invariant-culture text.
    /// Several geometry and vector types here keep only the base cast, which accepts just a value
    /// of the exact wrapped type.
    /// </summary>
    public interface IGH_Goo
    {
        bool IsValid { get; }
        string IsValidWhyNot { get; }
        string TypeName { get; }
        string TypeDescription { get; }
        IGH_Goo Duplicate();
        bool CastFrom(object source);
        bool CastTo<T>(out T target);
        object ScriptVariable();
        string ToString();
    }

    public interface IGH_GeometricGoo : IGH_Goo
    {
        BoundingBox Boundingbox { get; }
        IGH_GeometricGoo DuplicateGeometry();
        IGH_GeometricGoo Transform(Transform xform);
    }

    public abstract class GH_Goo<T> : IGH_Goo
    {
        protected T m_value;

        protected GH_Goo() { }
        protected GH_Goo(T internal_data) { m_value = internal_data; }
        protected GH_Goo(GH_Goo<T> other) { if (other != null) m_value = other.m_value; }

        public virtual T Value { get => m_value; set => m_value = value; }
        public abstract bool IsValid { get; }
        public virtual string IsValidWhyNot => IsValid ? string.Empty : "Invalid " + TypeName;
        public abstract string TypeName { get; }
        public abstract string TypeDescription { get; }
        public abstract IGH_Goo Duplicate();
        public abstract override string ToString();

        /// <summary>Grasshopper's default: the wrapped value when it already is of the target type.</summary>
        public virtual bool CastTo<Q>(ref Q target)
        {
            if (m_value is Q q)
            {
                target = q;
                return true;
            }
            return false;
        }

        public virtual bool CastFrom(object source)
        {
            if (source is T t)
            {
                m_value = t;
                return true;
            }
            return false;
        }

        public virtual object ScriptVariable() => m_value;

        public virtual bool Write(GH_IWriter writer) => true;
        public virtual bool Read(GH_IReader reader) => true;

        bool IGH_Goo.CastTo<Q>(out Q target)
        {
            target = default(Q);
            return CastTo(ref target);
        }
    }

    public abstract class GH_GeometricGoo<T> : GH_Goo<T>, IGH_GeometricGoo
    {
        protected GH_GeometricGoo() { }
        protected GH_GeometricGoo(T value) : base(value) { }
        public abstract BoundingBox Boundingbox { get; }
        public abstract IGH_GeometricGoo DuplicateGeometry();
        public abstract IGH_GeometricGoo Transform(Transform xform);
        public override IGH_Goo Duplicate() => DuplicateGeometry();
    }

    /// <summary>Casting helpers shared by the primitive goo types.</summary>
    internal static class GH_Cast
    {
        public static object Unwrap(object source)
        {
            if (source is GH_ObjectWrapper w) return w.Value;
            if (source is IGH_Goo g) return g.ScriptVariable();
            return source;
        }

        public static bool ToDouble(object source, out double value)
        {
            value = 0;
            source = Unwrap(source);
            switch (source)
            {
                case null: return false;
                case double d: value = d; return true;
                case float f: value = f; return true;
                case int i: value = i; return true;
                case long l: value = l; return true;
                case bool b: value = b ? 1 : 0; return true;
                case Enum e: value = Convert.ToDouble(e, CultureInfo.InvariantCulture); return true;
                case string s: return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                default:
                    if (source is IConvertible c)
                    {
                        try { value = c.ToDouble(CultureInfo.InvariantCulture); return true; } catch { return false; }
                    }
                    return false;
            }
        }

        public static bool ToInt(object source, out int value)
        {
            value = 0;
            object raw = Unwrap(source);
            if (raw is string s)
            {
                if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) return true;
                if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double ds)) return false;
                value = (int)Math.Round(ds);
                return true;
            }
            if (raw is Enum e) { value = Convert.ToInt32(e, CultureInfo.InvariantCulture); return true; }
            if (!ToDouble(raw, out double d)) return false;
            value = (int)Math.Round(d);
            return true;
        }
    }

    public class GH_Integer : GH_Goo<int>
    {
        public GH_Integer() { }
        public GH_Integer(int value) : base(value) { }
        public override bool IsValid => true;
        public override string TypeName => "Integer";
        public override string TypeDescription => "A 32-bit signed integer";
        public override IGH_Goo Duplicate() => new GH_Integer(m_value);
        public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);
        public override bool CastFrom(object source)
        {
            if (!GH_Cast.ToInt(source, out int v)) return false;
            m_value = v;
            return true;
        }
        public override bool CastTo<Q>(ref Q target)
        {
            object o = null;
            if (typeof(Q) == typeof(int)) o = m_value;
            else if (typeof(Q) == typeof(double)) o = (double)m_value;
            else if (typeof(Q) == typeof(GH_Number)) o = new GH_Number(m_value);
            else if (typeof(Q) == typeof(string)) o = ToString();
            else if (typeof(Q) == typeof(GH_String)) o = new GH_String(ToString());
            else if (typeof(Q) == typeof(bool)) o = m_value != 0;
            else if (typeof(Q) == typeof(GH_Boolean)) o = new GH_Boolean(m_value != 0);
            else if (typeof(Q).IsEnum) o = Enum.ToObject(typeof(Q), m_value);
            if (o == null) return base.CastTo(ref target);
            target = (Q)o;
            return true;
        }
    }

    public class GH_Number : GH_Goo<double>
    {
        public GH_Number() { }
        public GH_Number(double value) : base(value) { }
        public override bool IsValid => !double.IsNaN(m_value);
        public override string TypeName => "Number";
        public override string TypeDescription => "A double precision floating point number";
        public override IGH_Goo Duplicate() => new GH_Number(m_value);
        public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);
        public override bool CastFrom(object source)
        {
            if (!GH_Cast.ToDouble(source, out double v)) return false;
            m_value = v;
            return true;
        }
        public override bool CastTo<Q>(ref Q target)
        {
            object o = null;
            if (typeof(Q) == typeof(double)) o = m_value;
            else if (typeof(Q) == typeof(int)) o = (int)Math.Round(m_value);
            else if (typeof(Q) == typeof(GH_Integer)) o = new GH_Integer((int)Math.Round(m_value));
            else if (typeof(Q) == typeof(string)) o = ToString();
            else if (typeof(Q) == typeof(GH_String)) o = new GH_String(ToString());
            else if (typeof(Q) == typeof(bool)) o = m_value != 0;
            if (o == null) return base.CastTo(ref target);
            target = (Q)o;
            return true;
        }
    }

    public class GH_String : GH_Goo<string>
    {
        public GH_String() { m_value = string.Empty; }
        public GH_String(string value) : base(value) { }
        public override bool IsValid => m_value != null;
        public override string TypeName => "Text";
        public override string TypeDescription => "A string of characters";
        public override IGH_Goo Duplicate() => new GH_String(m_value);
        public override string ToString() => m_value;
        public override bool CastFrom(object source)
        {
            object raw = GH_Cast.Unwrap(source);
            if (raw == null) return false;
            m_value = raw is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : raw.ToString();
            return true;
        }
        public override bool CastTo<Q>(ref Q target)
        {
            object o = null;
            if (typeof(Q) == typeof(string)) o = m_value;
            else if (typeof(Q) == typeof(int) || typeof(Q) == typeof(GH_Integer))
            {
                if (!GH_Cast.ToInt(m_value, out int i)) return false;
                o = typeof(Q) == typeof(int) ? (object)i : new GH_Integer(i);
            }
            else if (typeof(Q) == typeof(double) || typeof(Q) == typeof(GH_Number))
            {
                if (!GH_Cast.ToDouble(m_value, out double d)) return false;
                o = typeof(Q) == typeof(double) ? (object)d : new GH_Number(d);
            }
            else if (typeof(Q) == typeof(bool) || typeof(Q) == typeof(GH_Boolean))
            {
                var b = new GH_Boolean();
                if (!b.CastFrom(m_value)) return false;
                o = typeof(Q) == typeof(bool) ? (object)b.Value : b;
            }
            if (o == null) return base.CastTo(ref target);
            target = (Q)o;
            return true;
        }
    }

    public class GH_Boolean : GH_Goo<bool>
    {
        public GH_Boolean() { }
        public GH_Boolean(bool value) : base(value) { }
        public override bool IsValid => true;
        public override string TypeName => "Boolean";
        public override string TypeDescription => "A boolean value";
        public override IGH_Goo Duplicate() => new GH_Boolean(m_value);
        public override string ToString() => m_value ? "True" : "False";
        public override bool CastFrom(object source)
        {
            object raw = GH_Cast.Unwrap(source);
            switch (raw)
            {
                case bool b: m_value = b; return true;
                case string s:
                    var t = s.Trim().ToLowerInvariant();
                    if (t == "true" || t == "yes" || t == "1") { m_value = true; return true; }
                    if (t == "false" || t == "no" || t == "0") { m_value = false; return true; }
                    return false;
                default:
                    if (!GH_Cast.ToDouble(raw, out double d)) return false;
                    m_value = d != 0;
                    return true;
            }
        }
        public override bool CastTo<Q>(ref Q target)
        {
            object o = null;
            if (typeof(Q) == typeof(bool)) o = m_value;
            else if (typeof(Q) == typeof(int)) o = m_value ? 1 : 0;
            else if (typeof(Q) == typeof(GH_Integer)) o = new GH_Integer(m_value ? 1 : 0);
            else if (typeof(Q) == typeof(string)) o = ToString();
            if (o == null) return base.CastTo(ref target);
            target = (Q)o;
            return true;
        }
    }

    /// <summary>
    /// Only an Interval is accepted by the inherited cast, whereas Grasshopper also makes a domain
    /// from a number, running from zero to that number.
    /// </summary>
    public class GH_Interval : GH_Goo<Interval>
    {
        public GH_Interval() { }
        public GH_Interval(Interval value) : base(value) { }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Domain";
        public override string TypeDescription => "A numeric interval";
        public override IGH_Goo Duplicate() => new GH_Interval(m_value);
        public override string ToString() => m_value.ToString();
    }

    public class GH_ObjectWrapper : GH_Goo<object>
    {
        public GH_ObjectWrapper() { }
        public GH_ObjectWrapper(object value) : base(value) { }
        public override bool IsValid => m_value != null;
        public override string TypeName => m_value == null ? "Null" : m_value.GetType().Name;
        public override string TypeDescription => "A wrapped object";
        public override IGH_Goo Duplicate() => new GH_ObjectWrapper(m_value);
        public override string ToString() => m_value?.ToString() ?? "<null>";
    }

    /// <summary>
    /// Only a Vector3d is accepted by the inherited cast, whereas Grasshopper also turns a point
    /// into a vector.
    /// </summary>
    public class GH_Vector : GH_Goo<Vector3d>
    {
        public GH_Vector() { }
        public GH_Vector(Vector3d value) : base(value) { }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Vector";
        public override string TypeDescription => "A 3D vector";
        public override IGH_Goo Duplicate() => new GH_Vector(m_value);
        public override string ToString() => "{" + m_value + "}";
    }

    public class GH_Point : GH_GeometricGoo<Point3d>
    {
        public GH_Point() { }
        public GH_Point(Point3d value) : base(value) { }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Point";
        public override string TypeDescription => "A 3D point";
        public override BoundingBox Boundingbox => new BoundingBox(m_value, m_value);
        public override IGH_GeometricGoo DuplicateGeometry() => new GH_Point(m_value);
        public override IGH_GeometricGoo Transform(Transform xform) { m_value.Transform(xform); return this; }
        public override string ToString() => "{" + m_value + "}";
        public override bool CastFrom(object source)
        {
            object raw = GH_Cast.Unwrap(source);
            if (raw is Point3d p) { m_value = p; return true; }
            if (raw is string s)
            {
                var parts = s.Trim('{', '}', ' ').Split(',');
                if (parts.Length == 3 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double x)
                    && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double y)
                    && double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double z))
                {
                    m_value = new Point3d(x, y, z);
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// With no CastFrom override only a Line is accepted, whereas Grasshopper also takes a curve
    /// that is linear.
    /// </summary>
    public class GH_Line : GH_GeometricGoo<Line>
    {
        public GH_Line() { }
        public GH_Line(Line value) : base(value) { }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Line";
        public override string TypeDescription => "A straight line segment";
        public override BoundingBox Boundingbox => new BoundingBox(new[] { m_value.From, m_value.To });
        public override IGH_GeometricGoo DuplicateGeometry() => new GH_Line(m_value);
        public override IGH_GeometricGoo Transform(Transform xform) { m_value.Transform(xform); return this; }
        public override string ToString() => "Line (L:" + m_value.Length.ToString(CultureInfo.InvariantCulture) + ")";
        public override bool CastTo<Q>(ref Q target)
        {
            if (typeof(Q) == typeof(Curve) || typeof(Q) == typeof(LineCurve)) { target = (Q)(object)new LineCurve(m_value); return true; }
            if (typeof(Q) == typeof(GH_Curve)) { target = (Q)(object)new GH_Curve(new LineCurve(m_value)); return true; }
            return base.CastTo(ref target);
        }
    }

    public class GH_Arc : GH_GeometricGoo<Arc>
    {
        public GH_Arc() { }
        public GH_Arc(Arc value) : base(value) { }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Arc";
        public override string TypeDescription => "A circular arc";
        public override BoundingBox Boundingbox => new ArcCurve(m_value).GetBoundingBox(false);
        public override IGH_GeometricGoo DuplicateGeometry() => new GH_Arc(m_value);
        public override IGH_GeometricGoo Transform(Transform xform) { m_value.Transform(xform); return this; }
        public override string ToString() => "Arc";
        public override bool CastTo<Q>(ref Q target)
        {
            if (typeof(Q) == typeof(Curve)) { target = (Q)(object)new ArcCurve(m_value); return true; }
            if (typeof(Q) == typeof(GH_Curve)) { target = (Q)(object)new GH_Curve(new ArcCurve(m_value)); return true; }
            return base.CastTo(ref target);
        }
    }

    public class GH_Circle : GH_GeometricGoo<Circle>
    {
        public GH_Circle() { }
        public GH_Circle(Circle value) : base(value) { }
        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Circle";
        public override string TypeDescription => "A circle";
        public override BoundingBox Boundingbox => new ArcCurve(m_value).GetBoundingBox(false);
        public override IGH_GeometricGoo DuplicateGeometry() => new GH_Circle(m_value);
        public override IGH_GeometricGoo Transform(Transform xform) { m_value.Transform(xform); return this; }
        public override string ToString() => "Circle";
        public override bool CastTo<Q>(ref Q target)
        {
            if (typeof(Q) == typeof(Curve)) { target = (Q)(object)new ArcCurve(m_value); return true; }
            if (typeof(Q) == typeof(GH_Curve)) { target = (Q)(object)new GH_Curve(new ArcCurve(m_value)); return true; }
            return base.CastTo(ref target);
        }
    }

    public class GH_Curve : GH_GeometricGoo<Curve>
    {
        public GH_Curve() { }
        public GH_Curve(Curve value) : base(value) { }
        public override bool IsValid => m_value != null && m_value.IsValid;
        public override string TypeName => "Curve";
        public override string TypeDescription => "A curve";
        public override BoundingBox Boundingbox => m_value.GetBoundingBox(false);
        public override IGH_GeometricGoo DuplicateGeometry() => new GH_Curve(m_value?.DuplicateCurve());
        public override IGH_GeometricGoo Transform(Transform xform) { m_value?.Transform(xform); return this; }
        public override string ToString() => m_value == null ? "Null Curve" : m_value.GetType().Name;
        public override bool CastFrom(object source)
        {
            object raw = GH_Cast.Unwrap(source);
            switch (raw)
            {
                case Curve c: m_value = c; return true;
                case Line l: m_value = new LineCurve(l); return true;
                case Arc a: m_value = new ArcCurve(a); return true;
                case Circle ci: m_value = new ArcCurve(ci); return true;
                case Polyline p: m_value = new PolylineCurve(p); return true;
                default: return false;
            }
        }
        /// <summary>
        /// Only a LineCurve casts out, to a Line, whereas Grasshopper also yields arcs, circles and
        /// polylines from curves of that shape.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            if (m_value is LineCurve lc && typeof(Q) == typeof(Line)) { target = (Q)(object)lc.Line; return true; }
            if (m_value is LineCurve lc2 && typeof(Q) == typeof(GH_Line)) { target = (Q)(object)new GH_Line(lc2.Line); return true; }
            return base.CastTo(ref target);
        }
    }

    public class GH_Surface : GH_GeometricGoo<Brep>
    {
        public GH_Surface() { }
        public GH_Surface(Brep value) : base(value) { }
        /// <summary>
        /// A surface that is not a BrepFace leaves the value null in this stub, whereas Grasshopper
        /// wraps any surface.
        /// </summary>
        public GH_Surface(Surface surface) : base(null) { if (surface is BrepFace f) m_value = f.DuplicateFace(false); }
        public override bool IsValid => m_value != null && m_value.Faces.Count == 1;
        public override string TypeName => "Surface";
        public override string TypeDescription => "A single-face boundary representation";
        public override BoundingBox Boundingbox => m_value.GetBoundingBox(false);
        public override IGH_GeometricGoo DuplicateGeometry() => new GH_Surface((Brep)m_value?.Duplicate());
        public override IGH_GeometricGoo Transform(Transform xform) { m_value?.Transform(xform); return this; }
        /// <summary>
        /// Always reads as untrimmed here, whereas Grasshopper reports a trimmed surface as
        /// trimmed.
        /// </summary>
        public override string ToString() => "Untrimmed Surface";
        public override bool CastFrom(object source)
        {
            object raw = GH_Cast.Unwrap(source);
            // Only a single-face Brep is accepted, not a Surface object, unlike Grasshopper, which
            // takes surfaces directly.
            if (raw is Brep b && b.Faces.Count == 1) { m_value = b; return true; }
            return false;
        }
    }

    /// <summary>
    /// With no CastFrom override only a Brep is accepted, whereas Grasshopper also converts
    /// surfaces into breps.
    /// </summary>
    public class GH_Brep : GH_GeometricGoo<Brep>
    {
        public GH_Brep() { }
        public GH_Brep(Brep value) : base(value) { }
        public override bool IsValid => m_value != null;
        public override string TypeName => "Brep";
        public override string TypeDescription => "A boundary representation";
        public override BoundingBox Boundingbox => m_value.GetBoundingBox(false);
        public override IGH_GeometricGoo DuplicateGeometry() => new GH_Brep((Brep)m_value?.Duplicate());
        public override IGH_GeometricGoo Transform(Transform xform) { m_value?.Transform(xform); return this; }
        public override string ToString() => "Brep";
    }

    /// <summary>
    /// With no CastFrom override only a Mesh is accepted, whereas Grasshopper also meshes a brep
    /// passed to it.
    /// </summary>
    public class GH_Mesh : GH_GeometricGoo<Mesh>
    {
        public GH_Mesh() { }
        public GH_Mesh(Mesh value) : base(value) { }
        public override bool IsValid => m_value != null;
        public override string TypeName => "Mesh";
        public override string TypeDescription => "A polygon mesh";
        public override BoundingBox Boundingbox => m_value.GetBoundingBox(false);
        public override IGH_GeometricGoo DuplicateGeometry() => new GH_Mesh((Mesh)m_value?.Duplicate());
        public override IGH_GeometricGoo Transform(Transform xform) { m_value?.Transform(xform); return this; }
        public override string ToString() => "Mesh";
    }
}
