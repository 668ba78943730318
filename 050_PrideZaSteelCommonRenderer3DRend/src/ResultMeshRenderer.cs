/*
 * Builds one block reference per result mesh that holds a vertex-colored triangle surface and a
 * line-set overlay of mesh edges. CreateMeshEntities gets both from the view model through two
 * static builders that return null when there is nothing to draw, so either part may be missing.
 * SetupBinding registers nothing; layer and hidden changes are handled by the overrides. The block
 * key includes the view model's unique identifier, so each result mesh gets its own block.
 */
using System.Collections.Generic;
using System.Drawing;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;

namespace PrideZa.SteelCommon.Renderer3D.Renderers;

/// <summary>
/// Renderer for colored surface and mesh-line overlay of a result mesh.
/// </summary>
public sealed class ResultMeshRenderer : RendererEyeshotBase<ResultMeshViewModel3D>
{
    /// <summary>
    /// Line thickness passed to AddReference when the view model's MeshLineWeight is null.
    /// </summary>
    private const float DefaultMeshLineWeight = 0.5f;
    /// <summary>
    /// Overlay color used when no MeshLineColor is supplied.
    /// </summary>
    private static readonly Color DefaultMeshLineColor = Color.FromArgb(64, 64, 64);

    private BlockWithEdgeReference? meshReference;

    public ResultMeshRenderer(
        ISceneController sceneController,
        IBlockManager blockManager,
        IShapeManager shapeManager,
        ResultMeshViewModel3D viewModel,
        IRendererEyeshotLogger logger)
        : base(sceneController, viewModel, blockManager, shapeManager, logger)
    {
    }

    protected override void SetupBinding()
    {
    }

    protected override void CreateSceneEntities(SceneUpdateItem updateItem)
    {
        // Visibility here depends only on the layer and hidden flags; unlike plates, there is no
        // scene toggle or view-type rule.
        meshReference = (BlockWithEdgeReference)AddReference(
            $"STEELRESMESH_{ViewModel.UniqueIdentifier}",
            CreateMeshEntities,
            applyParentColor: false,
            Color.White,
            updateItem,
            relativeLcs: null,
            layerName: ViewModel.Layer.Name,
            selectable: true,
            visible: ViewModel.Layer.Visible && !ViewModel.IsHidden,
            lineThickness: ViewModel.MeshLineWeight ?? DefaultMeshLineWeight,
            blockReferenceFactoryMethod: (originalKey, blockName) => new BlockWithEdgeReference(
                originalKey,
                ViewModel,
                blockName));
    }

    protected override void Cleanup(SceneUpdateItem updateItem)
    {
        RemoveReference(ref meshReference, updateItem);
    }

    protected override void UpdateLayer(string layerName)
    {
        UpdateReferenceLayer(meshReference, layerName);
    }

    protected override void OnHiddenChanged()
    {
        UpdateReferenceVisibility(meshReference, ViewModel.Layer.Visible && !ViewModel.IsHidden);
        ScreenUpdateManager.RequestRegenerate();
    }

    private IEnumerable<devDept.Eyeshot.Entities.Entity> CreateMeshEntities()
    {
        var colorMesh = CreateColorMesh(ViewModel.ColorGroups);
        if (colorMesh != null)
        {
            yield return new MeshWithEdge(colorMesh, null, false);
        }

        var meshLines = CreateMeshLineEntity(ViewModel, ViewModel.MeshLines, ViewModel.MeshLineColor);
        if (meshLines != null)
        {
            yield return meshLines;
        }
    }

    /// <summary>
    /// Reads each group's TriangleVertices in triples and gives every triple three new vertices
    /// carrying the group color, with no vertex sharing between triangles. Each triangle is also
    /// added a second time with reversed winding, so there is a face oriented each way. Leftover
    /// vertices are dropped: 7 vertices give starts 0 and 3 (6 + 2 is not below 7), which makes 6
    /// points and 4 index triangles.
    /// </summary>
    internal static Mesh? CreateColorMesh(IReadOnlyList<ResultMeshColorGroup> colorGroups)
    {
        var points = new List<PointRGB>();
        var triangles = new List<IndexTriangle>();

        foreach (var colorGroup in colorGroups)
        {
            var vertices = colorGroup.TriangleVertices;
            for (var triangleStart = 0; triangleStart + 2 < vertices.Count; triangleStart += 3)
            {
                var pointIndex = points.Count;
                points.Add(ToPointRGB(vertices[triangleStart], colorGroup.Color));
                points.Add(ToPointRGB(vertices[triangleStart + 1], colorGroup.Color));
                points.Add(ToPointRGB(vertices[triangleStart + 2], colorGroup.Color));
                triangles.Add(new IndexTriangle(pointIndex, pointIndex + 1, pointIndex + 2));
                triangles.Add(new IndexTriangle(pointIndex, pointIndex + 2, pointIndex + 1));
            }
        }

        // Returns null when no group holds a complete triangle, including when there are no
        // groups; the caller then yields no surface.
        if (triangles.Count == 0)
        {
            return null;
        }

        var mesh = new Mesh(Mesh.natureType.ColorSmooth)
        {
            Vertices = points.ToArray(),
            Triangles = triangles.ToArray(),
            LightWeight = true
        };
        mesh.Regen(0.1);
        return mesh;
    }

    /// <summary>
    /// Treats meshLines as a flat list of segment endpoints taken in pairs, each pair drawn as one
    /// line of the LineSet point cloud.
    /// </summary>
    internal static IdeaFastPointCloud? CreateMeshLineEntity(
        ViewModel3DBase viewModel,
        IReadOnlyList<PrideZa.Geometry.Point3D> meshLines,
        Color? lineColor = null)
    {
        // An odd count drops the last point, so 5 points become 4 and give two lines, while 0 or 1
        // point gives null.
        var pointCount = meshLines.Count - (meshLines.Count % 2);
        if (pointCount == 0)
        {
            return null;
        }

        // Coordinates are packed as consecutive x, y, z floats, narrowed from double.
        var coordinates = new float[pointCount * 3];
        for (var i = 0; i < pointCount; i++)
        {
            coordinates[i * 3] = (float)meshLines[i].X;
            coordinates[i * 3 + 1] = (float)meshLines[i].Y;
            coordinates[i * 3 + 2] = (float)meshLines[i].Z;
        }

        // byEntity coloring makes every line use the single entity color instead of per-point
        // colors.
        var entity = new IdeaFastPointCloud(viewModel, coordinates)
        {
            DrawingStyle = PointCloud.drawingStyleType.LineSet,
            Color = lineColor ?? DefaultMeshLineColor,
            ColorMethod = colorMethodType.byEntity
        };

        return entity;
    }

    private static PointRGB ToPointRGB(PrideZa.Geometry.Point3D point, Color color)
    {
        return new PointRGB(point.X, point.Y, point.Z, color);
    }
}
