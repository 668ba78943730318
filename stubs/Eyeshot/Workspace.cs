// Stand-in for devDept Eyeshot's workspace control (devDept.Eyeshot.Control.Workspace / Design), its viewport and
// the viewport's axis triad (devDept.Eyeshot.Viewport, devDept.Eyeshot.Control.CoordinateSystemIcon): the entities, blocks and layers of a
// scene, an orthographic camera that standard views (or a view direction with an up vector) and zoom-fit place from the entities' geometry, the projection
// between screen pixels and the scene, and a raster capture that draws the entities' edges and points with
// System.Drawing. Lighting, shading and the graphics card are not imitated.
using System.Drawing;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Control;
using devDept.Geometry;

namespace devDept.Eyeshot
{
    /// <summary>
    /// One orthographic view: the camera, the pixel size, and <see cref="ViewHeight"/>, the scene height the
    /// viewport shows. Screen pixels have their origin top-left.
    /// </summary>
    public class Viewport : IViewport
    {
        public Camera Camera { get; } = new Camera { ProjectionMode = projectionType.Orthographic };

        public Size Size { get; set; } = new Size(800, 600);

        /// <summary>The height of the scene shown over the viewport's height.</summary>
        public double ViewHeight { get; set; } = 10;

        public CoordinateSystemIcon CoordinateSystemIcon { get; } = new CoordinateSystemIcon();

        /// <summary>The camera's right and up directions on the screen.</summary>
        public (Vector3D Right, Vector3D Up) ScreenAxes()
        {
            Vector3D normal = Camera.ViewNormal;
            Vector3D worldUp = Camera.Up != null && Vector3D.Cross(Camera.Up, normal).Length > 1e-9
                ? Camera.Up
                : Math.Abs(Vector3D.Dot(normal, Vector3D.AxisZ)) > 0.999 ? Vector3D.AxisY : Vector3D.AxisZ;
            Vector3D right = Vector3D.Cross(worldUp, normal);
            right.Normalize();
            Vector3D up = Vector3D.Cross(normal, right);
            up.Normalize();
            return (right, up);
        }

        private double PixelSize => ViewHeight / (Camera.ZoomFactor > 0 ? Camera.ZoomFactor : 1) / Math.Max(1, Size.Height);

        /// <summary>The pixel a scene point falls on (may lie outside the viewport).</summary>
        public PointF WorldToScreen(Point3D point)
        {
            (Vector3D right, Vector3D up) = ScreenAxes();
            Vector3D d = point - Camera.Target;
            return new PointF(
                (float)((Size.Width / 2.0) + (Vector3D.Dot(d, right) / PixelSize)),
                (float)((Size.Height / 2.0) - (Vector3D.Dot(d, up) / PixelSize)));
        }

        /// <summary>The scene point under a pixel on the plane through the target facing the camera.</summary>
        public Point3D ScreenToWorld(PointF screenPoint)
        {
            (Vector3D right, Vector3D up) = ScreenAxes();
            return Camera.Target + (right * ((screenPoint.X - (Size.Width / 2.0)) * PixelSize)) + (up * (((Size.Height / 2.0) - screenPoint.Y) * PixelSize));
        }

        public bool ScreenToPlane(Point screenPoint, Plane plane, ref Point3D worldPoint)
        {
            Point3D onView = ScreenToWorld(screenPoint);
            Vector3D direction = -Camera.ViewNormal;
            double denominator = Vector3D.Dot(plane.AxisZ, direction);
            if (Math.Abs(denominator) < 1e-12)
            {
                return false;
            }

            double t = Vector3D.Dot(plane.AxisZ, plane.Origin - onView) / denominator;
            worldPoint = onView + (direction * t);
            return true;
        }
    }
}

namespace devDept.Eyeshot.Control
{
    /// <summary>The axis triad of a viewport.</summary>
    public class CoordinateSystemIcon : IDisposable
    {
        public Color ArrowColorX { get; set; } = Color.Red;
        public Color ArrowColorY { get; set; } = Color.Green;
        public Color ArrowColorZ { get; set; } = Color.Blue;

        /// <summary>Size in pixels.</summary>
        public int Size { get; set; } = 80;

        public Font LabelFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8.25f);

        public bool Visible { get; set; } = true;

        public void Dispose() => LabelFont?.Dispose();
    }

    /// <summary>The scene and its viewport.</summary>
    public class Workspace : IWorkspace
    {
        public EntityList Entities { get; } = new EntityList();

        public BlockKeyedCollection Blocks { get; } = new BlockKeyedCollection();

        public LayerKeyedCollection Layers { get; } = new LayerKeyedCollection();

        public Viewport ActiveViewport { get; } = new Viewport();

        /// <summary>The colour a capture is cleared with.</summary>
        public Color BackgroundColor { get; set; } = Color.White;

        /// <summary>How many times the scene was asked to redraw.</summary>
        public int InvalidateCount { get; private set; }

        /// <summary>How many times the viewport's interface elements (triad, view cube) were rebuilt.</summary>
        public int UserInterfaceCompileCount { get; private set; }

        public Size GetViewPortDimensions() => ActiveViewport.Size;

        public virtual void Invalidate() => InvalidateCount++;

        public void CompileUserInterfaceElements() => UserInterfaceCompileCount++;

        /// <summary>Turns the camera to a standard view around its target.</summary>
        public void SetView(viewType view)
        {
            Vector3D normal = view switch
            {
                viewType.Top => Vector3D.AxisZ,
                viewType.Bottom => Vector3D.AxisMinusZ,
                viewType.Front => Vector3D.AxisMinusY,
                viewType.Rear => Vector3D.AxisY,
                viewType.Left => Vector3D.AxisMinusX,
                viewType.Right => Vector3D.AxisX,
                viewType.Isometric => new Vector3D(-1, -1, 1),
                viewType.Dimetric => new Vector3D(-1, -2, 1.4),
                viewType.Trimetric => new Vector3D(-1.2, -2, 1.6),
                _ => ActiveViewport.Camera.ViewNormal,
            };
            normal.Normalize();
            Camera camera = ActiveViewport.Camera;
            double distance = Math.Max(1, Point3D.Distance(camera.Location, camera.Target));
            camera.Location = camera.Target + (normal * distance);
            camera.Up = null;
        }

        /// <summary>
        /// Turns the camera around its target to look along <paramref name="viewDirection"/> with
        /// <paramref name="upVector"/> pointing up on the screen; the stand-in never animates.
        /// </summary>
        public void SetView(Vector3D viewDirection, Vector3D upVector, bool animate)
        {
            Vector3D normal = -viewDirection.AsNormalized;
            Camera camera = ActiveViewport.Camera;
            double distance = Math.Max(1, Point3D.Distance(camera.Location, camera.Target));
            camera.Location = camera.Target + (normal * distance);
            camera.Up = upVector.AsNormalized;
        }

        public void ZoomFit() => ZoomFit(Entities, false, 0);

        public void ZoomFit(int marginPixels) => ZoomFit(Entities, false, marginPixels);

        /// <summary>Centres the camera on the entities (the selected ones only when asked) and scales the view so they fill it within the margin.</summary>
        public void ZoomFit(IList<Entity> entities, bool selectedOnly, int marginPixels)
        {
            List<Point3D> points = entities
                .Where(e => e.Visible && (!selectedOnly || e.Selected))
                .SelectMany(PointsOf)
                .ToList();
            if (points.Count == 0)
            {
                return;
            }

            Viewport viewport = ActiveViewport;
            Camera camera = viewport.Camera;
            Vector3D normal = camera.ViewNormal;
            Point3D min = new(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z));
            Point3D max = new(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z));
            Point3D centre = (min + max) / 2;
            camera.Target = centre;
            camera.Location = centre + (normal * Math.Max(1, Point3D.Distance(min, max) * 2));

            (Vector3D right, Vector3D up) = viewport.ScreenAxes();
            double width = points.Max(p => Vector3D.Dot(p - centre, right)) - points.Min(p => Vector3D.Dot(p - centre, right));
            double height = points.Max(p => Vector3D.Dot(p - centre, up)) - points.Min(p => Vector3D.Dot(p - centre, up));
            Size size = viewport.Size;
            double usableHeight = Math.Max(1, size.Height - (2 * marginPixels));
            double usableWidth = Math.Max(1, size.Width - (2 * marginPixels));
            double neededHeight = Math.Max(height / usableHeight, width / usableWidth) * size.Height;
            viewport.ViewHeight = neededHeight > 0 ? neededHeight : 1;
            camera.ZoomFactor = 1;
        }

        /// <summary>
        /// Draws the visible entities' edges and points, seen through the active viewport, on a bitmap, cleared with the background colour, of
        /// <paramref name="size"/> times <paramref name="scale"/> pixels.
        /// </summary>
        public virtual Bitmap RenderToBitmap(Size size, double scale, bool transparentBackground, bool includeUserInterface)
        {
            Bitmap bitmap = new((int)Math.Round(size.Width * scale), (int)Math.Round(size.Height * scale));
            using System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
            graphics.Clear(transparentBackground ? Color.Transparent : BackgroundColor);
            Viewport viewport = ActiveViewport;
            float sx = (float)(size.Width * scale / Math.Max(1, viewport.Size.Width));
            float sy = (float)(size.Height * scale / Math.Max(1, viewport.Size.Height));
            foreach (Entity entity in Entities.Where(e => e.Visible && (Layers[e.LayerName]?.Visible ?? true)))
            {
                PointF[] pixels = PointsOf(entity)
                    .Where(p => !IsClipped(p))
                    .Select(viewport.WorldToScreen)
                    .Select(p => new PointF(p.X * sx, p.Y * sy))
                    .ToArray();
                Color color = entity.ColorMethod == colorMethodType.byLayer && Layers[entity.LayerName] is { } layer ? layer.Color : entity.Color;
                using Pen pen = new(color, Math.Max(1, entity.LineWeight));
                if (entity is ICurve && pixels.Length > 1)
                {
                    graphics.DrawLines(pen, pixels);
                }
                else
                {
                    foreach (PointF p in pixels)
                    {
                        graphics.FillRectangle(pen.Brush, p.X, p.Y, 1, 1);
                    }
                }
            }

            return bitmap;
        }

        /// <summary>Whether an active clipping plane cuts <paramref name="point"/> away; a plain workspace clips nothing.</summary>
        protected virtual bool IsClipped(Point3D point) => false;

        /// <summary>The scene points an entity is drawn through; a block reference gives its block's points placed.</summary>
        public IEnumerable<Point3D> PointsOf(Entity entity)
        {
            switch (entity)
            {
                case ICurve curve:
                    return curve.Vertices;
                case Mesh mesh:
                    return mesh.Vertices ?? Array.Empty<Point3D>();
                case PointCloud cloud:
                    return Enumerable.Range(0, cloud.PointCount)
                        .Select(i => new Point3D(cloud.PointArray[3 * i], cloud.PointArray[(3 * i) + 1], cloud.PointArray[(3 * i) + 2]));
                case BlockReference reference when Blocks.Contains(reference.BlockName):
                    return Blocks[reference.BlockName].Entities.SelectMany(PointsOf).Select(p => reference.Transformation * p);
                default:
                    return Array.Empty<Point3D>();
            }
        }
    }

    /// <summary>The design control: the workspace that a desktop application hosts.</summary>
    public class Design : Workspace
    {
        /// <summary>The flat display mode's edge settings.</summary>
        public DisplayModeSettingsFlat Flat { get; } = new DisplayModeSettingsFlat();

        public ClippingPlane ClippingPlane1 { get; } = new ClippingPlane();
        public ClippingPlane ClippingPlane2 { get; } = new ClippingPlane();
        public ClippingPlane ClippingPlane3 { get; } = new ClippingPlane();
        public ClippingPlane ClippingPlane4 { get; } = new ClippingPlane();
        public ClippingPlane ClippingPlane5 { get; } = new ClippingPlane();
        public ClippingPlane ClippingPlane6 { get; } = new ClippingPlane();

        /// <summary>An active plane keeps the points on the side its normal points away from.</summary>
        protected override bool IsClipped(Point3D point)
            => new[] { ClippingPlane1, ClippingPlane2, ClippingPlane3, ClippingPlane4, ClippingPlane5, ClippingPlane6 }
                .Any(c => c.Active && c.Plane != null && c.Plane.DistanceTo(point) > 0);
    }
}

namespace devDept.Eyeshot
{
    /// <summary>One of the design's clipping planes: the plane, whether it cuts, and the cap drawn on the cut.</summary>
    public class ClippingPlane
    {
        public Plane Plane { get; set; }
        public bool Active { get; set; }
        public bool Capping { get; set; }
        public Color CappingColor { get; set; } = Color.Gray;
    }

    /// <summary>How edges take their colour.</summary>
    public enum edgeColorMethodType { EntityColor, SingleColor, EntityColorAndSingleColor }

    /// <summary>When silhouette edges are drawn.</summary>
    public enum silhouettesDrawingType { Never, LastFrame, Always }

    /// <summary>Edge settings of the flat display mode (held; the raster capture draws edges in entity colours).</summary>
    public class DisplayModeSettingsFlat
    {
        public bool ShowEdges { get; set; } = true;
        public edgeColorMethodType EdgeColorMethod { get; set; } = edgeColorMethodType.EntityColor;
        public Color EdgeColor { get; set; } = Color.Black;
        public float EdgeThickness { get; set; } = 1f;
        public silhouettesDrawingType SilhouettesDrawingMode { get; set; } = silhouettesDrawingType.LastFrame;
        public bool ShowInternalWires { get; set; }
    }
}
