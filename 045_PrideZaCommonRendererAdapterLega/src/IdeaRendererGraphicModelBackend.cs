/*
 * Adapts the legacy graphic-model factory interface onto one D3D11Engine that the constructor
 * builds from the anti-aliasing, sample-count and hardware-acceleration choices. Each viewport
 * made later shares that engine, the single AntiAliasing object and the single logger. The factory
 * methods convert legacy points, vectors and segments through RendererEntity, turn curves into
 * chords, build meshes from renderer primitives and wrap the results in adapter entity types. Many
 * members throw the exception built by Unsupported.Member instead. Planes and meshes handed back
 * by callers must be objects this factory made, which Own checks; Dispose releases the engine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using CI;
using CI.Geometry2D;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using PrideZa.Common.MeshGeometry;
using D3D11Engine = PrideZa.Common.Renderer.D3D11.D3D11Engine;
using EngineOptions = PrideZa.Common.Renderer.D3D11.EngineOptions;
using PrideZa.Common.Renderer.Adapter.Legacy.Entities;
using PrideZa.Geometry;
using MeshEntity = PrideZa.Common.Renderer.Adapter.Legacy.Entities.MeshEntity;
using RendererPrimitives = PrideZa.Common.MeshGeometry.Primitives;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using Color = System.Windows.Media.Color;
using Point = System.Windows.Point;
using TextAlignment = CI.GraphicModel.TextAlignment;
using Vector3D = CI.Geometry3D.Vector3D;
using Plane = CI.Geometry3D.Plane;
using LineSegment3D = CI.Geometry3D.LineSegment3D;
using Region3D = CI.Geometry3D.Region3D;

namespace PrideZa.Common.Renderer.Adapter.Legacy
{
    /// <summary>
    /// An <see cref="IGraphicModelBackend"/> built on a <see cref="D3D11Engine"/>.
    /// </summary>
    public sealed class IdeaRendererGraphicModelBackend : IGraphicModelBackend, IDisposable
    {
        /// <summary>
        /// Built once in the constructor from the engine and the requested settings, then handed to
        /// every viewport from CreateViewPort, so all viewports share one anti-aliasing state.
        /// </summary>
        private readonly AntiAliasing _antiAliasing;

        /// <summary>
        /// One logger instance shared by every viewport this backend creates.
        /// </summary>
        private readonly ILegacyRendererLogger _logger = new LegacyRendererLogger();

        /// <summary>
        /// The engine has to exist first, because the notice, the failure subscription and the
        /// AntiAliasing object all read or wrap it. The samples enum is cast to int before
        /// SceneGraphics.SampleCountOf combines it with the antiAliasing flag.
        /// </summary>
        public IdeaRendererGraphicModelBackend(
            bool antiAliasing,
            AntialiasingSamplesNumberType samples,
            bool hardwareAcceleration,
            Action<Exception> renderingStopped)
        {
            // UseWarp is the inverse of hardwareAcceleration, so turning acceleration off asks the
            // engine for the WARP software device.
            Engine = new D3D11Engine(new EngineOptions
            {
                SampleCount = SceneGraphics.SampleCountOf(antiAliasing, (int)samples),
                UseWarp = !hardwareAcceleration,
            });

            // The notice uses the adapter the engine actually got, not only the requested flag, so
            // it can also reflect hardware acceleration that was asked for but not obtained.
            Engine.Notice = SoftwareRenderingNotice.For(Engine.Adapter.IsSoftware, hardwareAcceleration);

            // The caller's callback receives the exception each time the engine raises Failed.
            Engine.Failed += renderingStopped;

            _antiAliasing = new AntiAliasing(Engine, antiAliasing, samples);
        }

        /// <summary>
        /// Static and reads only the UseIdeaRenderer flag under Graphics.Scene3d, so the choice can
        /// be checked before any engine is built.
        /// </summary>
        public static bool IsChosen(ISettings<GeneralSettings> settings) =>
            settings.Fetch<bool>(root => root.Graphics.Scene3d.UseIdeaRenderer);

        /// <summary>
        /// Owned by this backend and released only through Dispose; viewports receive the same
        /// instance.
        /// </summary>
        internal D3D11Engine Engine { get; }

        public void Dispose() => Engine.Dispose();


        /// <summary>
        /// Null or invalid segments give null rather than an exception; otherwise Chords breaks the
        /// arc into points, which are converted to renderer points.
        /// </summary>
        public IArc CreateArc(IArcSegment3D arcSegment)
        {
            if (arcSegment == null || !arcSegment.IsValid()) return null;

            return new ArcEntity(Chords.Of(arcSegment).Select(RendererEntity.PointOf));
        }

        /// <summary>
        /// This and the other leader-line factories throw the exception from Unsupported.Member,
        /// named after the member, so callers get an error rather than a null entity.
        /// </summary>
        public ILabel CreateLeaderLineForWeld(IPoint3D origin, string text, Font textFont, Color textColor, double offsetX, double offsetY, int weldType, int quadrant)
            => throw Unsupported.Member(nameof(CreateLeaderLineForWeld));

        public ILabel CreateLeaderLineForWeld2(IPoint3D origin, string text, Font textFont, Color textColor, double offsetX, double offsetY, int weldType)
            => throw Unsupported.Member(nameof(CreateLeaderLineForWeld2));

        public ILabel CreateLeaderLineWithText(IPoint3D origin, string text, Font textFont, Color textColor, double offsetX, double offsetY, int quadrant)
            => throw Unsupported.Member(nameof(CreateLeaderLineWithText));

        public ILabel CreateLeaderLineWithText2(IPoint3D origin, string text, Font textFont, Color textColor, double offsetX, double offsetY)
            => throw Unsupported.Member(nameof(CreateLeaderLineWithText2));

        public ILabel CreateUnclippableLeaderLineWithText(IViewport viewport, IPoint3D origin, string text, Font textFont, Color textColor, double offsetX, double offsetY, int quadrant)
            => throw Unsupported.Member(nameof(CreateUnclippableLeaderLineWithText));

        public IEntity CreateParabola(IArcSegment3D segmentParabola, LinePattern linePattern)
            => throw Unsupported.Member(nameof(CreateParabola));

        /// <summary>
        /// Only the segment's centre, X and Y vectors and radius are read, and Chords.OfCircle
        /// traces the whole circle on that plane. The result is still wrapped as an ArcEntity. An
        /// invalid segment gives null.
        /// </summary>
        public IArc CreateCircle(IArcSegment3D arcSegment)
        {
            if (!arcSegment.IsValid()) return null;

            // GetCentrePoint writes through the ref, so it needs a real point instance to start
            // from; the tolerance passed is 1e-14.
            IPoint3D centre = new CI.Geometry3D.Point3D();
            arcSegment.GetCentrePoint(ref centre, 1e-14);
            var plane = LegacyPlane.Of(
                RendererEntity.PointOf(centre),
                RendererEntity.VectorOf(arcSegment.GetVectorX()),
                RendererEntity.VectorOf(arcSegment.GetVectorY()));

            return new ArcEntity(Chords.OfCircle(plane, arcSegment.GetRadius()).Select(RendererEntity.PointOf));
        }


        /// <summary>
        /// The plane comes from the given centre and axes, and the chords of the full circle go
        /// into a CircleEntity. There are no null or validity checks here.
        /// </summary>
        public ICircle CreateCircle(IPoint3D center, double radius, Vector3D planeAxisX, Vector3D planeAxisY)
        {
            var plane = LegacyPlane.Of(
                RendererEntity.PointOf(center),
                RendererEntity.VectorOf(planeAxisX),
                RendererEntity.VectorOf(planeAxisY));

            return new CircleEntity(Chords.OfCircle(plane, radius).Select(RendererEntity.PointOf));
        }

        public IEntity CreateArcSolid(double cylinderRadius, IPoint3D startPoint, IPoint3D centerPoint, Vector3D arcNormal, double angle, bool useSolidRendering)
            => throw Unsupported.Member(nameof(CreateArcSolid));

        public IMesh GetCircleMesh(double radius)
            => throw Unsupported.Member(nameof(GetCircleMesh));

        /// <summary>
        /// Of the three CreateBlock overloads only this name-only one builds a block; the overloads
        /// that take a base point throw.
        /// </summary>
        public IBlock CreateBlock(string blockName)
            => new BlockEntity(blockName);

        public IBlock CreateBlock(IPoint3D basePoint, string blockName)
            => throw Unsupported.Member(nameof(CreateBlock));

        public IBlock CreateBlock(double basePointX, double basePointY, double basePointZ, string blockName)
            => throw Unsupported.Member(nameof(CreateBlock));

        /// <summary>
        /// The matrix takes its origin from insertionPoint and reads only AxisX, AxisY and AxisZ
        /// from transformation.
        /// </summary>
        public IBlockReference CreateBlockReference(IPoint3D insertionPoint, IMatrix44 transformation, string blockName)
            => new BlockReferenceEntity(blockName,
                Geometry.Matrix44.FromAxes(
                    RendererEntity.PointOf(insertionPoint),
                    RendererEntity.VectorOf(transformation.AxisX),
                    RendererEntity.VectorOf(transformation.AxisY),
                    RendererEntity.VectorOf(transformation.AxisZ)));

        /// <summary>
        /// Scale and rotation are applied by BlockReferenceEntity.Scaled; the overload below does
        /// the same from raw coordinates.
        /// </summary>
        public IBlockReference CreateBlockReference(IPoint3D insertionPoint, string blockName, double sx, double sy, double sz, double rotationAngleInRadians)
            => BlockReferenceEntity.Scaled(blockName, RendererEntity.PointOf(insertionPoint), sx, sy, sz, rotationAngleInRadians);

        public IBlockReference CreateBlockReference(double x, double y, double z, string blockName, double sx, double sy, double sz, double rotationAngleInRadians)
            => BlockReferenceEntity.Scaled(blockName, new Geometry.Point3D(x, y, z), sx, sy, sz, rotationAngleInRadians);

        /// <summary>
        /// textPlane must be a LegacyPlane from this factory's CreatePlane; any other plane type
        /// makes Own throw InvalidOperationException.
        /// </summary>
        public IEntity CreateBubble(IPlane textPlane, IPoint3D insPoint, string textString, double height, TextAlignment alignment)
            => new BubbleEntity(Own<LegacyPlane>(textPlane), RendererEntity.PointOf(insPoint), textString, height, alignment);

        public IStationingDimension CreateStationingDimension(IPlane dimPlane, IPoint3D startPoint, IPoint3D endPoint, double dimLineOffset)
            => throw Unsupported.Member(nameof(CreateStationingDimension));

        public IDimension CreateDimension(IPlane dimPlane, IPoint3D startPoint, IPoint3D endPoint, double dimLineOffset)
            => throw Unsupported.Member(nameof(CreateDimension));

        public IIndexTriangle CreateIndexTriangle()
            => new IndexTriangle();

        /// <summary>
        /// Stores the three vertex indices as given, without a range check against any vertex list.
        /// </summary>
        public IIndexTriangle CreateIndexTriangle(int v1, int v2, int v3)
            => new IndexTriangle { Vertex1 = v1, Vertex2 = v2, Vertex3 = v3 };

        public IIndexTriangle CreateRichTriangle(int v1, int v2, int v3, int t1, int t2, int t3)
            => throw Unsupported.Member(nameof(CreateRichTriangle));

        /// <summary>
        /// Returns null for a null point, empty text, empty font family or a size of exactly zero.
        /// Null strings are not caught by these comparisons, and negative sizes pass.
        /// </summary>
        public ILabel CreateLabel(IPoint3D point, string text, string fontFamily, float fontSize, Color color, bool autoHide)
        {
            if (point == null || text == "" || fontFamily == "" || fontSize == 0) return null;

            return new LabelEntity(RendererEntity.PointOf(point), text, fontFamily, fontSize, color)
            {
                AutoHide = autoHide,
            };
        }

        /// <summary>
        /// A path with no points, for callers that fill it later.
        /// </summary>
        public ILinearPath CreateLinearPath()
            => new LinearPathEntity(Array.Empty<Geometry.Point3D>());

        /// <summary>
        /// A rectangle with its corner at the origin.
        /// </summary>
        public ILinearPath CreateLinearPath(double width, double height)
            => CreateLinearPath(0, 0, width, height);

        /// <summary>
        /// A closed rectangle in the z = 0 plane, with the first corner repeated at the end. For
        /// example, x 1, y 2, width 3 and height 4 give (1,2), (4,2), (4,6), (1,6) and (1,2) again.
        /// </summary>
        public ILinearPath CreateLinearPath(double x, double y, double width, double height)
            => new LinearPathEntity(
            [
                new Geometry.Point3D(x, y, 0),
                new Geometry.Point3D(x + width, y, 0),
                new Geometry.Point3D(x + width, y + height, 0),
                new Geometry.Point3D(x, y + height, 0),
                new Geometry.Point3D(x, y, 0),
            ]);

        /// <summary>
        /// Null or invalid polylines give null; otherwise every segment is turned into chord points
        /// through Chords.
        /// </summary>
        public ILinearPath CreateLinearPath(IPolyLine3D polyline)
        {
            if (polyline == null || !polyline.IsValid()) return null;

            return new LinearPathEntity(Chords.Of(polyline).Select(RendererEntity.PointOf));
        }

        /// <summary>
        /// Null or invalid segments give null; only the two end points are kept.
        /// </summary>
        public ILine CreateLine(ILineSegment3D line)
        {
            if (line == null || !line.IsValid()) return null;

            return new LineEntity(RendererEntity.PointOf(line.StartPoint), RendererEntity.PointOf(line.EndPoint));
        }

        /// <summary>
        /// Builds the line through the overload above, so the null and validity rules are the same.
        /// The pattern match turns a null result into null before colour and weight are set.
        /// </summary>
        public ILine CreateLine(ILineSegment3D line, Color color, float weight)
        {
            if (!(CreateLine(line) is LineEntity entity)) return null;

            entity.Color = color;
            entity.LineWeight = weight;
            return entity;
        }

        /// <summary>
        /// Wraps the points in a LineSegment3D so the segment passes through the same IsValid check
        /// as the other overloads.
        /// </summary>
        public ILine CreateLine(IPoint3D begin, IPoint3D end)
        {
            if (begin == null || end == null) return null;

            return CreateLine(new LineSegment3D(begin, end));
        }

        public ISceneOverlayLine CreateSceneOverlayLine(IPoint3D begin, IPoint3D end, ILine ownerLine)
            => throw Unsupported.Member(nameof(CreateSceneOverlayLine));

        public ILine CreateUnclippableLine(IViewport vp, ILine line)
            => throw Unsupported.Member(nameof(CreateUnclippableLine));

        public IJigEntity CreateLineJig(IPoint3D start, IPoint3D end)
            => throw Unsupported.Member(nameof(CreateLineJig));

        public IJigEntity CreateRectangleJig(IMatrix44 matrix, IPoint3D point1, IPoint3D point3)
            => throw Unsupported.Member(nameof(CreateRectangleJig));

        public IJigEntity CreateCircularJig(IMatrix44 matrix, IPoint3D center, double radius)
            => throw Unsupported.Member(nameof(CreateCircularJig));

        /// <summary>
        /// The name is not stored; both material overloads return a fresh MaterialEntity.
        /// </summary>
        public IMaterial CreateMaterial(string name)
            => new MaterialEntity();

        public IMaterial CreateMaterial(string name, Color diffuse)
            => new MaterialEntity { Diffuse = diffuse };

        public IMesh CreateMesh()
            => throw Unsupported.Member(nameof(CreateMesh));

        public IMesh CreateUnclippableMesh(IViewport vp, IMesh mesh)
            => throw Unsupported.Member(nameof(CreateUnclippableMesh));

        public IMesh CreateMeshTex1D(IList<IPoint3D> vertices, IList<IIndexTriangle> triangles, IList<PointF> textureCoords)
            => throw Unsupported.Member(nameof(CreateMeshTex1D));

        public ISolid SolidFromTriangles(IList<IPoint3D> vertices, IList<IIndexTriangle> triangles, bool isDotted)
            => throw Unsupported.Member(nameof(SolidFromTriangles));

        /// <summary>
        /// The cylinder runs along Z from 0 to cylLength and the cone sits on top of it. Either
        /// part is skipped when its radius or length is zero. The merged solid is then turned a
        /// quarter turn about Y.
        /// </summary>
        public IMesh CreateArrow(double cylRadius, double cylLength, double coneRadius, double coneLength, int slices)
        {
            // The slice count is raised to at least 3, so 0, 1 or 2 slices still give a closed
            // triangular section.
            var n = Math.Max(3, slices);
            var parts = new List<Common.MeshGeometry.Solid>();

            if (cylRadius != 0 && cylLength != 0)
                parts.Add(RendererPrimitives.Cylinder(cylRadius, cylLength, n, 0));

            // Moving the cone by cylLength puts its base on the cylinder's top; with no cylinder,
            // the cone is moved by that length all the same.
            if (coneRadius != 0 && coneLength != 0)
                parts.Add(RendererPrimitives.Cone(coneRadius, 0, coneLength, n, 0).Transformed(Geometry.Matrix44.Translation(0, 0, cylLength)));

            // When both parts are skipped the result is an empty mesh, not null.
            if (parts.Count == 0) return MeshEntity.Empty();
            return MeshEntity.Of(Common.MeshGeometry.Solid.Merge(parts).Transformed(Geometry.Matrix44.RotationY(Math.PI / 2)));
        }

        /// <summary>
        /// The box spans from the origin corner to (width, depth, height); any zero dimension gives
        /// an empty mesh. Negative sizes are passed on as they are.
        /// </summary>
        public IMesh CreateBox(double width, double depth, double height)
        {
            if (width == 0 || depth == 0 || height == 0) return MeshEntity.Empty();
            return MeshEntity.Of(RendererPrimitives.Box(new Geometry.Point3D(0, 0, 0), new Geometry.Point3D(width, depth, height), 0));
        }

        /// <summary>
        /// A zero height, or both radii zero, gives an empty mesh. A single zero radius is allowed
        /// and makes a pointed cone. Unlike CreateArrow, slices is passed on unclamped.
        /// </summary>
        public IMesh CreateCone(double baseRadius, double topRadius, double height, int slices)
        {
            if (height == 0) return MeshEntity.Empty();
            if (baseRadius == 0 && topRadius == 0) return MeshEntity.Empty();
            return MeshEntity.Of(RendererPrimitives.Cone(baseRadius, topRadius, height, slices, 0));
        }

        /// <summary>
        /// A zero radius or height gives an empty mesh instead of a degenerate cylinder.
        /// </summary>
        public IMesh CreateCylinder(double radius, double height, int slices)
        {
            if (radius == 0 || height == 0) return MeshEntity.Empty();
            return MeshEntity.Of(RendererPrimitives.Cylinder(radius, height, slices, 0));
        }

        public IMesh CreateSpring(double radius, double wireRadius, int sides, int rings, double pitch, double turns, bool reverseTwist)
            => throw Unsupported.Member(nameof(CreateSpring));

        /// <summary>
        /// The polyline becomes the outline of a region with no openings and goes through the
        /// region overload.
        /// </summary>
        public IMesh CreatePlanar(IPolyLine3D polyline, IPlane plane, bool checkDir)
            => CreatePlanar(new Region3D { Outline = polyline }, plane, checkDir);

        /// <summary>
        /// Returns null when RegionExtrusion.Planar yields nothing; otherwise the planar mesh is
        /// wrapped.
        /// </summary>
        public IMesh CreatePlanar(IRegion3D region3D, IPlane plane, bool checkDir)
            => RegionExtrusion.Planar(region3D) is { } planar ? MeshEntity.Of(planar) : null;

        /// <summary>
        /// A zero radius gives an empty mesh.
        /// </summary>
        public IMesh CreateSphere(double radius, int slices, int stacks)
        {
            if (radius == 0) return MeshEntity.Empty();
            return MeshEntity.Of(RendererPrimitives.Sphere(radius, slices, 0));
        }

        /// <summary>
        /// The default plane is the XY plane through the origin.
        /// </summary>
        public IPlane CreatePlane()
            => LegacyPlane.XYAt(new Geometry.Point3D(0, 0, 0));

        public IPlane CreatePlane(IPoint3D point, Vector3D normal)
            => LegacyPlane.Of(RendererEntity.PointOf(point), RendererEntity.VectorOf(normal));

        public IPlane CreatePlane(IPoint3D point, Vector3D axisX, Vector3D axisY)
            => LegacyPlane.Of(RendererEntity.PointOf(point), RendererEntity.VectorOf(axisX), RendererEntity.VectorOf(axisY));

        /// <summary>
        /// point1 becomes the origin and the axes run from it to the other two points. For example,
        /// (0,0,0), (1,0,0) and (0,1,0) give the axes (1,0,0) and (0,1,0).
        /// </summary>
        public IPlane CreatePlane(IPoint3D point1, IPoint3D point2, IPoint3D point3)
        {
            var origin = RendererEntity.PointOf(point1);
            return LegacyPlane.Of(origin, RendererEntity.PointOf(point2) - origin, RendererEntity.PointOf(point3) - origin);
        }

        public IPointCloud CreateDottedGrid(int gridRows, int gridColumns, double gridOffsetX, double gridOffsetY, float gridSize)
            => throw Unsupported.Member(nameof(CreateDottedGrid));

        public ISolid CreateSolid(IRegion3D region3D, Vector3D extrudeVector, double tolerance)
            => throw Unsupported.Member(nameof(CreateSolid));

        /// <summary>
        /// Returns null when RegionExtrusion.Extrude produces no solid.
        /// </summary>
        public IBrep CreateBrep(IRegion3D region3D, Vector3D extrudeVector, double tolerance)
            => RegionExtrusion.Extrude(region3D, extrudeVector) is { } solid ? new BrepEntity(solid) : null;

        /// <summary>
        /// A length within 1e-9 of zero gives null before any sweep is attempted, and a null result
        /// from SectionSweep.Extrude is passed on as null.
        /// </summary>
        public ISolid CreateSolid(IRegion2D region2D, IMatrix44 matrix, Vector3D translateBegin,
            Vector3D translateEnd, double rotate, double length, double tolerance)
        {
            if (length.IsZero(1e-9))
                return null;

            // The sweep runs from translateBegin.DirectionX to translateEnd.DirectionX plus
            // length. For example, begin and end offsets of 2 and a length of 5 sweep from 2 to 7.
            var solid = SectionSweep.Extrude(region2D, translateBegin, translateBegin.DirectionX,
                translateEnd, translateEnd.DirectionX + length, rotate, matrix, tolerance);
            return solid is null ? null : new SolidEntity(solid);
        }

        /// <summary>
        /// Sweeps from the begin section to the end section, using the same start and end rule as
        /// the single-section overload above. A near-zero length or a null sweep result gives null.
        /// </summary>
        public ISolid CreateSolid(IRegion2D region2DBegin, IRegion2D region2DEnd, IMatrix44 matrix,
            Vector3D translateBegin, Vector3D translateEnd, double rotate, double length, double tolerance)
        {
            if (length.IsZero(1e-9))
                return null;

            var solid = SectionSweep.Sweep(region2DBegin, translateBegin, translateBegin.DirectionX,
                region2DEnd, translateEnd, translateEnd.DirectionX + length, rotate, matrix);
            return solid is null ? null : new SolidEntity(solid);
        }

        public ISolid CreateSolid(IRegion2D region, IMatrix44 matrix, Vector3D translateBegin, Vector3D translateEnd,
            double rotate, double theta, Vector3D axis, IPoint3D center)
            => throw Unsupported.Member(nameof(CreateSolid));

        public ISolid CreateSolid(IRegion3D region, double theta, Vector3D axis, IPoint3D center)
            => throw Unsupported.Member(nameof(CreateSolid));

        public ISolid CreateSolid(IRegion3D region, ISegment3D segment, double tolerance)
            => throw Unsupported.Member(nameof(CreateSolid));

        public ISolid CreateSolid(IRegion3D region, IList<IPoint3D> points, double tolerance)
            => throw Unsupported.Member(nameof(CreateSolid));

        public List<IEntity> CreateCircleSolid(IPolyLine3D polyline, double radius, double tolerance)
            => throw Unsupported.Member(nameof(CreateCircleSolid));

        public ISolid CreateSolidCylinder(double radius, IPoint3D point1, IPoint3D point2, int slices, bool lessMisalighned)
            => throw Unsupported.Member(nameof(CreateSolidCylinder));

        public List<ISolid> Difference(ISolid first, ISolid second, bool keepFirstOperandSafe, double tol)
            => throw Unsupported.Member(nameof(Difference));

        public ISolid CreateUnclippableSolid(IViewport vp, ISolid solid)
            => throw Unsupported.Member(nameof(CreateUnclippableSolid));

        /// <summary>
        /// Like CreateBubble, this needs a LegacyPlane made by this factory.
        /// </summary>
        public IEntity CreateText(IPlane textPlane, IPoint3D insPoint, string textString, double height, TextAlignment alignment)
            => new TextEntity(Own<LegacyPlane>(textPlane), RendererEntity.PointOf(insPoint), textString, height, alignment);

        /// <summary>
        /// Each call creates a new LegacyViewport on the shared engine and passes plain through.
        /// </summary>
        public IViewport CreateViewPort(string key, bool plain)
            => new LegacyViewport(Engine, _antiAliasing, plain, _logger);

        public ISolid CreatePartiallyLoadedArea(IRegion2D regionBegin, IRegion2D regionEnd, IMatrix44 matrix,
            Vector3D translateBegin, Vector3D translateEnd, double rotate, double length, double tolerance, bool closed)
            => throw Unsupported.Member(nameof(CreatePartiallyLoadedArea));

        public ISolid ExtrudeSharpEdges(IRegion3D region, Vector3D extrudeVector, double tolerance, bool closed)
            => throw Unsupported.Member(nameof(ExtrudeSharpEdges));


        public MyMesh TriangulateRegion(IRegion2D region, double tolerance, bool closed)
            => throw Unsupported.Member(nameof(TriangulateRegion));

        /// <summary>
        /// The mesh must be a MeshEntity from this factory. It is converted by its own ToMyMesh,
        /// with edges passed through.
        /// </summary>
        public MyMesh ConvertEyeshotMesh(IMesh mesh, bool edges)
            => Own<MeshEntity>(mesh).ToMyMesh(edges);

        public MyMesh ExtrudeRegion(IRegion2D region, double tolerance, bool closed, IMatrix44 matrix, Vector3D vector, bool edges)
            => throw Unsupported.Member(nameof(ExtrudeRegion));

        public MyMesh ExtrudePolyline(IPolyLine2D polyLine, double tolerance, bool closed, IMatrix44 matrix, Vector3D vector, bool edges)
            => throw Unsupported.Member(nameof(ExtrudePolyline));

        public MyMesh PlanePolyline(IPolyLine2D polyLine, Plane plane)
            => throw Unsupported.Member(nameof(PlanePolyline));

        public MyMesh PlanePolyline(IPolyLine3D polyline)
            => throw Unsupported.Member(nameof(PlanePolyline));

        public List<MyMesh> MeshLineSupport(Point point, double scale, bool z, bool x, bool presureOnly, IMatrix44 matrix, Vector3D vector, bool edges)
            => throw Unsupported.Member(nameof(MeshLineSupport));

        public MyMesh MeshBaseFlatArrow(bool edges)
            => throw Unsupported.Member(nameof(MeshBaseFlatArrow));

        public MyMesh MeshFlatArrow(MyMesh mesh, IMatrix44 matrix, Vector3D vector, bool edges)
            => throw Unsupported.Member(nameof(MeshFlatArrow));

        public IEntity CopyRebarMesh(IEntity source, IMatrix44 transformMatrix)
            => throw Unsupported.Member(nameof(CopyRebarMesh));

        public IEntity CreateRebarMesh(IPolyLine3D polyLine3D, double radius, int slices, bool addNormals, bool mergeVerices)
            => throw Unsupported.Member(nameof(CreateRebarMesh));


        /// <summary>
        /// Casts an object that a caller hands back to the adapter type this factory creates. A
        /// wrong type throws InvalidOperationException naming the actual type. A null argument
        /// fails at GetType() with a NullReferenceException instead.
        /// </summary>
        private static T Own<T>(object made) where T : class
            => made as T
               ?? throw new InvalidOperationException(
                   $"A {made.GetType().Name} was not made by IdeaRenderer's factory.");
    }
}
