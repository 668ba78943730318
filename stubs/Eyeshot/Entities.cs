// Stand-in for devDept Eyeshot's scene entities (devDept.Eyeshot.Entities): entities keep their geometry and
// display attributes and transform it for real; the primitive builders (box, sphere, cylinder, arrow) make their
// vertices and triangles. Nothing is drawn.
using System.Drawing;
using devDept.Eyeshot;
using devDept.Geometry;

namespace devDept.Eyeshot.Entities
{
    /// <summary>
    /// Imitates Eyeshot's entity classes with plain geometry. Each entity stores its points or
    /// triangles and applies a Transformation to them directly, while Regen only clears RegenNeeded
    /// and nothing is tessellated or drawn. Curves give their points through ICurve, and
    /// CompositeCurve, Region and the internal Mesh.Extrude chain those point arrays into polylines
    /// and extruded triangle meshes. The static Mesh builders generate their own vertices and index
    /// triangles, and CreateArrow joins two of them with MergeWith and then rotates the result.
    /// </summary>
    public enum colorMethodType
    {
        byLayer,
        byEntity,
        byParent,
    }

    /// <summary>Base of every scene entity: display attributes, the layer it sits on and its geometry's transform.</summary>
    public abstract class Entity : IDisposable
    {
        public Color Color { get; set; } = Color.Black;
        public colorMethodType ColorMethod { get; set; } = colorMethodType.byLayer;
        public float LineWeight { get; set; } = 1;
        public colorMethodType LineWeightMethod { get; set; } = colorMethodType.byLayer;
        public bool Selectable { get; set; } = true;
        public bool Visible { get; set; } = true;
        public string LayerName { get; set; } = "Default";
        public object EntityData { get; set; }
        public bool Selected { get; set; }
        public bool IsDisposed { get; private set; }

        /// <summary>Applies <paramref name="transformation"/> to the entity's geometry.</summary>
        public abstract void TransformBy(Transformation transformation);

        public void Translate(double dx, double dy, double dz) => TransformBy(new Translation(dx, dy, dz));

        public void Translate(Vector3D v) => TransformBy(new Translation(v));

        public void Scale(double factor) => TransformBy(new Scaling(factor));

        public void Rotate(double angleInRadians, Vector3D axis) => TransformBy(new Rotation(angleInRadians, axis));

        public void Rotate(double angleInRadians, Vector3D axis, Point3D center) => TransformBy(new Rotation(angleInRadians, axis, center));

        /// <summary>Rebuilds what the entity draws from its geometry; the stand-in draws nothing, so this only marks it current.</summary>
        public virtual void Regen(RegenParams data)
        {
            RegenNeeded = false;
        }

        public void Regen(double chordalError) => Regen(new RegenParams(chordalError));

        public bool RegenNeeded { get; set; } = true;

        public virtual object Clone() => MemberwiseClone();

        public virtual void Dispose()
        {
            IsDisposed = true;
        }
    }

    public class Line : Entity, ICurve
    {
        public Line(Point3D start, Point3D end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public Line(double x1, double y1, double z1, double x2, double y2, double z2)
            : this(new Point3D(x1, y1, z1), new Point3D(x2, y2, z2))
        {
        }

        public Point3D StartPoint { get; set; }
        public Point3D EndPoint { get; set; }
        public double Length() => Point3D.Distance(StartPoint, EndPoint);

        public override void TransformBy(Transformation transformation)
        {
            StartPoint = transformation * StartPoint;
            EndPoint = transformation * EndPoint;
        }

        public Point3D[] Vertices => new[] { StartPoint, EndPoint };
    }

    /// <summary>Something made of consecutive points that can be flattened into lines.</summary>
    public interface ICurve
    {
        Point3D StartPoint { get; }
        Point3D EndPoint { get; }
        Point3D[] Vertices { get; }
    }

    /// <summary>A polyline through its vertices.</summary>
    public class LinearPath : Entity, ICurve
    {
        public LinearPath(params Point3D[] vertices)
        {
            Vertices = vertices;
        }

        public LinearPath(IList<Point3D> vertices) : this(vertices.ToArray()) { }

        public Point3D[] Vertices { get; set; }
        public Point3D StartPoint => Vertices[0];
        public Point3D EndPoint => Vertices[^1];

        public bool IsClosed => Vertices.Length > 2 && Point3D.Distance(StartPoint, EndPoint) < 1e-9;

        public Line[] ConvertToLines()
        {
            var lines = new Line[Math.Max(0, Vertices.Length - 1)];
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = new Line(Vertices[i].Clone(), Vertices[i + 1].Clone());
            }

            return lines;
        }

        public override void TransformBy(Transformation transformation)
        {
            Vertices = Vertices.Select(v => transformation * v).ToArray();
        }
    }

    /// <summary>A chain of curves joined end to end.</summary>
    public class CompositeCurve : Entity, ICurve
    {
        public CompositeCurve(IEnumerable<ICurve> curves)
        {
            CurveList = curves.ToList();
        }

        public CompositeCurve(params ICurve[] curves) : this((IEnumerable<ICurve>)curves) { }

        public List<ICurve> CurveList { get; }

        public Point3D StartPoint => CurveList[0].StartPoint;
        public Point3D EndPoint => CurveList[^1].EndPoint;

        public bool IsClosed => CurveList.Count > 0 && Point3D.Distance(StartPoint, EndPoint) < 1e-9;

        public Point3D[] Vertices
        {
            get
            {
                var points = new List<Point3D>();
                foreach (var curve in CurveList)
                {
                    foreach (var p in curve.Vertices)
                    {
                        if (points.Count == 0 || Point3D.Distance(points[^1], p) > 1e-12)
                        {
                            points.Add(p);
                        }
                    }
                }

                return points.ToArray();
            }
        }

        /// <summary>The curve as one polyline, arcs divided into chords at most <paramref name="angularTolerance"/> radians apart.</summary>
        public LinearPath ConvertToLinearPath(double chordalError, double angularTolerance)
        {
            // In this stub chordalError goes unused and only arcs are divided, by angle alone;
            // Eyeshot's conversion also bounds each chord's deviation from the curve by the
            // chordal error.
            var points = new List<Point3D>();
            foreach (var curve in CurveList)
            {
                var vertices = curve is Arc arc ? arc.GetVertices(angularTolerance) : curve.Vertices;
                foreach (var p in vertices)
                {
                    if (points.Count == 0 || Point3D.Distance(points[^1], p) > 1e-12)
                    {
                        points.Add(p);
                    }
                }
            }

            return new LinearPath(points.ToArray());
        }

        public override void TransformBy(Transformation transformation)
        {
            foreach (var curve in CurveList)
            {
                if (curve is Entity entity)
                {
                    entity.TransformBy(transformation);
                }
            }
        }
    }

    /// <summary>A closed outer contour with holes (ContourList[0] is the outer one).</summary>
    public class Region : Entity
    {
        public Region(ICurve outer)
        {
            ContourList = new List<ICurve> { outer };
        }

        public Region(IEnumerable<ICurve> contours)
        {
            ContourList = contours.ToList();
        }

        public List<ICurve> ContourList { get; }

        public override void TransformBy(Transformation transformation)
        {
            foreach (var curve in ContourList)
            {
                (curve as Entity)?.TransformBy(transformation);
            }
        }

        /// <summary>Sweeps the contours along <paramref name="vector"/> into a closed boundary representation.</summary>
        public Brep ExtrudeAsBrep(Vector3D vector, double draftAngle, double tolerance)
        {
            // In this stub draftAngle and tolerance are ignored, so the side walls always run
            // straight along vector; in Eyeshot a non-zero draft angle tapers the extruded walls.
            var contours = ContourList.Select(c => c.Vertices).Where(v => v.Length >= 3).ToList();
            return contours.Count == 0 ? null : new Brep(Mesh.Extrude(contours, vector));
        }

        public Mesh ExtrudeAsMesh(Vector3D vector, double tolerance, Mesh.natureType nature) => ExtrudeAsMesh(vector, tolerance, 0, nature);

        public Mesh ExtrudeAsMesh(Vector3D vector, double chordalError, double angularTolerance, Mesh.natureType nature)
        {
            // In this stub chordalError and angularTolerance go unused: contours are taken at
            // their stored Vertices, whereas Eyeshot tessellates curved contours to these
            // tolerances.
            var contours = ContourList.Select(c => c.Vertices).Where(v => v.Length >= 3).ToList();
            var mesh = Mesh.Extrude(contours, vector);
            mesh.NatureType = nature;
            return mesh;
        }
    }

    /// <summary>A solid held as its triangulated boundary.</summary>
    public class Solid : Entity
    {
        public Solid(Mesh boundary)
        {
            Boundary = boundary;
        }

        public Mesh Boundary { get; }

        public static Solid CreateBox(double width, double depth, double height) => new Solid(Mesh.CreateBox(width, depth, height));

        public override void TransformBy(Transformation transformation) => Boundary.TransformBy(transformation);

        public Mesh ConvertToMesh(double tolerance = 0, double angularTolerance = 0, Mesh.natureType nature = Mesh.natureType.Plain, bool weldVertices = false)
        {
            // In this stub tolerance, angularTolerance and weldVertices go unused and the stored
            // triangles are copied as they are; Eyeshot tessellates the solid's faces to the given
            // tolerances.
            var mesh = (Mesh)Boundary.Clone();
            mesh.NatureType = nature;
            return mesh;
        }
    }

    /// <summary>A boundary representation, held as its triangulated faces.</summary>
    public class Brep : Solid
    {
        public Brep(Mesh boundary) : base(boundary) { }
    }

    /// <summary>A triangle mesh.</summary>
    public class Mesh : Entity
    {
        public enum natureType
        {
            Plain,
            Smooth,
            RichPlain,
            RichSmooth,
            ColorPlain,
            ColorSmooth,
            MulticolorPlain,
            MulticolorSmooth,
            CameraSpecific,
        }

        public enum edgeStyleType
        {
            NoEdge,
            Sharp,
            Free,
            Boundaries,
        }

        public Mesh() : this(Array.Empty<Point3D>(), Array.Empty<IndexTriangle>()) { }

        public Mesh(Point3D[] vertices, IndexTriangle[] triangles, natureType nature = natureType.Plain)
        {
            Vertices = vertices;
            Triangles = triangles;
            NatureType = nature;
        }

        public Mesh(natureType nature) : this(Array.Empty<Point3D>(), Array.Empty<IndexTriangle>(), nature) { }

        public Mesh(IList<Point3D> vertices, IList<IndexTriangle> triangles, natureType nature = natureType.Plain)
            : this(vertices.ToArray(), triangles.ToArray(), nature)
        {
        }

        public Mesh(int vertexCount, int triangleCount, natureType nature)
            : this(new Point3D[vertexCount], new IndexTriangle[triangleCount], nature)
        {
        }

        public Point3D[] Vertices { get; set; }
        public IndexTriangle[] Triangles { get; set; }
        public natureType NatureType { get; set; }
        public edgeStyleType EdgeStyle { get; set; } = edgeStyleType.Sharp;
        public bool LightWeight { get; set; }
        /// <summary>Largest angle (radians) between neighbouring faces that is still shaded smooth.</summary>
        public double SmoothingAngle { get; set; } = Math.PI / 6;
        /// <summary>Per-vertex colours of a multicolour mesh.</summary>
        public Color[] VertexColors { get; set; }

        public override void TransformBy(Transformation transformation)
        {
            for (int i = 0; i < Vertices.Length; i++)
            {
                Vertices[i] = transformation * Vertices[i];
            }
        }

        /// <summary>Unit normals of the triangles, as <see cref="UpdateNormals"/> last computed them.</summary>
        public Vector3D[] Normals { get; private set; } = Array.Empty<Vector3D>();

        /// <summary>Computes each triangle's unit normal from its vertices (counter-clockwise winding faces out).</summary>
        public void UpdateNormals()
        {
            Normals = Triangles
                .Select(t => Vector3D.Cross(Vertices[t.V2] - Vertices[t.V1], Vertices[t.V3] - Vertices[t.V1]).AsNormalized)
                .ToArray();
        }

        /// <summary>The mesh's edges, as <see cref="ComputeEdges"/> last computed them; null before.</summary>
        public IndexLine[] Edges { get; private set; }

        /// <summary>
        /// Finds the edges <see cref="EdgeStyle"/> asks for: the free edges (on one triangle only) and, for
        /// <see cref="edgeStyleType.Sharp"/>, also those whose two triangles meet at more than <see cref="SmoothingAngle"/>.
        /// </summary>
        public void ComputeEdges()
        {
            var faces = new Dictionary<(int, int), List<int>>();
            for (int i = 0; i < Triangles.Length; i++)
            {
                IndexTriangle t = Triangles[i];
                foreach (var (a, b) in new[] { (t.V1, t.V2), (t.V2, t.V3), (t.V3, t.V1) })
                {
                    var key = a < b ? (a, b) : (b, a);
                    if (!faces.TryGetValue(key, out var list))
                    {
                        faces[key] = list = new List<int>();
                    }

                    list.Add(i);
                }
            }

            UpdateNormals();
            var edges = new List<IndexLine>();
            if (EdgeStyle != edgeStyleType.NoEdge)
            {
                foreach (var (key, list) in faces)
                {
                    bool free = list.Count == 1;
                    bool sharp = EdgeStyle == edgeStyleType.Sharp && list.Count == 2
                        && Math.Acos(Math.Clamp(Vector3D.Dot(Normals[list[0]], Normals[list[1]]), -1, 1)) > SmoothingAngle;
                    if (free || sharp)
                    {
                        edges.Add(new IndexLine(key.Item1, key.Item2));
                    }
                }
            }

            Edges = edges.ToArray();
        }

        public override object Clone()
        {
            var copy = (Mesh)MemberwiseClone();
            copy.Vertices = Vertices.Select(v => v?.Clone()).ToArray();
            copy.Triangles = Triangles.Select(t => t == null ? null : new IndexTriangle(t.V1, t.V2, t.V3)).ToArray();
            return copy;
        }

        /// <summary>Adds <paramref name="other"/>'s vertices and triangles to this mesh.</summary>
        public void MergeWith(Mesh other)
        {
            int offset = Vertices.Length;
            Vertices = Vertices.Concat(other.Vertices.Select(v => v.Clone())).ToArray();
            Triangles = Triangles.Concat(other.Triangles.Select(t => new IndexTriangle(t.V1 + offset, t.V2 + offset, t.V3 + offset))).ToArray();
        }

        /// <summary>An axis-aligned box from the origin to (width, depth, height).</summary>
        public static Mesh CreateBox(double width, double depth, double height, natureType nature = natureType.Plain)
        {
            var v = new[]
            {
                new Point3D(0, 0, 0), new Point3D(width, 0, 0), new Point3D(width, depth, 0), new Point3D(0, depth, 0),
                new Point3D(0, 0, height), new Point3D(width, 0, height), new Point3D(width, depth, height), new Point3D(0, depth, height),
            };
            var t = new[]
            {
                new IndexTriangle(0, 2, 1), new IndexTriangle(0, 3, 2), // bottom
                new IndexTriangle(4, 5, 6), new IndexTriangle(4, 6, 7), // top
                new IndexTriangle(0, 1, 5), new IndexTriangle(0, 5, 4),
                new IndexTriangle(1, 2, 6), new IndexTriangle(1, 6, 5),
                new IndexTriangle(2, 3, 7), new IndexTriangle(2, 7, 6),
                new IndexTriangle(3, 0, 4), new IndexTriangle(3, 4, 7),
            };
            return new Mesh(v, t, nature);
        }

        /// <summary>A UV sphere centred on the origin.</summary>
        public static Mesh CreateSphere(double radius, int slices, int stacks, natureType nature = natureType.Plain)
        {
            var vertices = new List<Point3D>();
            var triangles = new List<IndexTriangle>();
            for (int i = 0; i <= stacks; i++)
            {
                double phi = Math.PI * i / stacks;
                for (int j = 0; j < slices; j++)
                {
                    double theta = 2 * Math.PI * j / slices;
                    vertices.Add(new Point3D(radius * Math.Sin(phi) * Math.Cos(theta), radius * Math.Sin(phi) * Math.Sin(theta), radius * Math.Cos(phi)));
                }
            }

            for (int i = 0; i < stacks; i++)
            {
                for (int j = 0; j < slices; j++)
                {
                    int a = (i * slices) + j, b = (i * slices) + ((j + 1) % slices);
                    int c = a + slices, d = b + slices;
                    triangles.Add(new IndexTriangle(a, c, b));
                    triangles.Add(new IndexTriangle(b, c, d));
                }
            }

            return new Mesh(vertices.ToArray(), triangles.ToArray(), nature);
        }

        /// <summary>A closed cylinder standing on the XY plane, axis along +Z.</summary>
        public static Mesh CreateCylinder(double radius, double height, int slices, natureType nature = natureType.Plain) =>
            CreateCone(radius, radius, height, slices, nature);

        /// <summary>A closed frustum along +Z from radius <paramref name="bottomRadius"/> at z 0 to <paramref name="topRadius"/> at <paramref name="height"/>.</summary>
        public static Mesh CreateCone(double bottomRadius, double topRadius, double height, int slices, natureType nature = natureType.Plain)
        {
            var vertices = new List<Point3D> { new Point3D(0, 0, 0), new Point3D(0, 0, height) };
            var triangles = new List<IndexTriangle>();
            for (int j = 0; j < slices; j++)
            {
                double theta = 2 * Math.PI * j / slices;
                vertices.Add(new Point3D(bottomRadius * Math.Cos(theta), bottomRadius * Math.Sin(theta), 0));
                vertices.Add(new Point3D(topRadius * Math.Cos(theta), topRadius * Math.Sin(theta), height));
            }

            for (int j = 0; j < slices; j++)
            {
                int b0 = 2 + (2 * j), t0 = b0 + 1;
                int b1 = 2 + (2 * ((j + 1) % slices)), t1 = b1 + 1;
                triangles.Add(new IndexTriangle(b0, b1, t1));
                triangles.Add(new IndexTriangle(b0, t1, t0));
                triangles.Add(new IndexTriangle(0, b1, b0));
                triangles.Add(new IndexTriangle(1, t0, t1));
            }

            return new Mesh(vertices.ToArray(), triangles.ToArray(), nature);
        }

        /// <summary>
        /// An arrow along +X: a cylinder of radius <paramref name="cylinderRadius"/> and length
        /// <paramref name="cylinderHeight"/>, then a cone of radius <paramref name="coneRadius"/> and length
        /// <paramref name="coneHeight"/>.
        /// </summary>
        public static Mesh CreateArrow(double cylinderRadius, double cylinderHeight, double coneRadius, double coneHeight, int slices, natureType nature = natureType.Plain)
        {
            var shaft = CreateCylinder(cylinderRadius, cylinderHeight, slices, nature);
            var head = CreateCone(coneRadius, 0, coneHeight, slices, nature);
            head.Translate(0, 0, cylinderHeight);
            shaft.MergeWith(head);
            // Built along +Z; a quarter turn about +Y lays it along +X.
            shaft.TransformBy(new Rotation(Math.PI / 2, Vector3D.AxisY));
            return shaft;
        }

        /// <summary>Extrudes closed planar contours (outer first, holes after) along <paramref name="vector"/>.</summary>
        internal static Mesh Extrude(IList<Point3D[]> contours, Vector3D vector)
        {
            var vertices = new List<Point3D>();
            var triangles = new List<IndexTriangle>();
            foreach (var raw in contours)
            {
                var contour = raw.Length > 1 && Point3D.Distance(raw[0], raw[^1]) < 1e-9 ? raw[..^1] : raw;
                int n = contour.Length;
                int start = vertices.Count;
                vertices.AddRange(contour.Select(p => p.Clone()));
                vertices.AddRange(contour.Select(p => p + vector));
                for (int i = 0; i < n; i++)
                {
                    int a = start + i, b = start + ((i + 1) % n);
                    triangles.Add(new IndexTriangle(a, b, b + n));
                    triangles.Add(new IndexTriangle(a, b + n, a + n));
                }
            }

            // Caps: a fan over the outer contour (holes are left open in the caps of this stand-in).
            var outer = contours[0];
            int outerCount = outer.Length > 1 && Point3D.Distance(outer[0], outer[^1]) < 1e-9 ? outer.Length - 1 : outer.Length;
            for (int i = 1; i < outerCount - 1; i++)
            {
                triangles.Add(new IndexTriangle(0, i + 1, i));
                triangles.Add(new IndexTriangle(outerCount, outerCount + i, outerCount + i + 1));
            }

            return new Mesh(vertices.ToArray(), triangles.ToArray());
        }
    }

    /// <summary>Points or line segments given as a flat array of x, y, z coordinates.</summary>
    public class PointCloud : Entity
    {
        public enum drawingStyleType
        {
            Points,
            Line,
            Lines,
            LineSet,
            LineStrip,
        }

        public PointCloud(float[] coordinates)
        {
            PointArray = coordinates;
        }

        public float[] PointArray { get; set; }
        public drawingStyleType DrawingStyle { get; set; } = drawingStyleType.Points;
        public float PointSize { get; set; } = 1;

        public int PointCount => PointArray.Length / 3;

        public override void TransformBy(Transformation transformation)
        {
            for (int i = 0; i + 2 < PointArray.Length; i += 3)
            {
                var p = transformation * new Point3D(PointArray[i], PointArray[i + 1], PointArray[i + 2]);
                PointArray[i] = (float)p.X;
                PointArray[i + 1] = (float)p.Y;
                PointArray[i + 2] = (float)p.Z;
            }
        }
    }

    /// <summary>A point cloud whose coordinate array is handed to the graphics card as it is.</summary>
    public class FastPointCloud : PointCloud
    {
        public FastPointCloud(float[] coordinates) : base(coordinates) { }
    }

    /// <summary>A placed copy of a <see cref="Block"/>: the block's entities seen through <see cref="Transformation"/>.</summary>
    public class BlockReference : Entity
    {
        public BlockReference(string blockName) : this(new Transformation(), blockName) { }

        public BlockReference(Transformation transformation, string blockName)
        {
            Transformation = transformation;
            BlockName = blockName;
        }

        public string BlockName { get; set; }
        public Transformation Transformation { get; set; }

        /// <summary>Composes <paramref name="transformation"/> onto the placement.</summary>
        public override void TransformBy(Transformation transformation)
        {
            Transformation = transformation * Transformation;
        }
    }
}
