/*
 * Draws a plate view model as one cached mesh block reference with edges, plus an optional name
 * label, and keeps both in step with view-model and palette changes. SetupBinding sends geometry
 * and thickness changes to a queued rebuild. Selection, highlight, palette, name, toggle and
 * view-type changes only recolor, retext or show and hide the existing entities.
 * CreateSceneEntities fills the plateReference and label fields, and Cleanup and the rebuild work
 * item clear them before anything is recreated. Color and visibility are decided only in GetColor,
 * GetVisibility and GetLabelVisibility, so creation and later updates follow the same rules.
 */
using System;
using System.Drawing;
using System.Text;
using devDept.Eyeshot.Entities;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;

namespace PrideZa.SteelCommon.Renderer3D.Renderers;

/// <summary>
/// Renderer for <see cref="PlateViewModel3D"/>.
/// </summary>
public sealed class PlateRenderer : RendererEyeshotBase<PlateViewModel3D>
{
    /// <summary>
    /// Alpha ceiling for concrete plates and for plates drawn translucent in Front or non-member
    /// Section views; Math.Min keeps a lower palette alpha, so alpha 255 becomes 45 while alpha 30
    /// stays 30.
    /// </summary>
    private const byte MaxConcreteAlpha = 45;

    /// <summary>
    /// Assigned from AddReference, which may yield null; UpdateColor and the constructor-time edge
    /// setup both check for null before touching it.
    /// </summary>
    private BlockWithEdgeReference plateReference;
    /// <summary>
    /// Stays null when the name is null or empty at creation; a later rebuild creates it from the
    /// name current at that time.
    /// </summary>
    private Label3D? label;

    public PlateRenderer(
        ISceneController sceneController,
        IBlockManager blockManager,
        IShapeManager shapeManager,
        PlateViewModel3D viewModel,
        IRendererEyeshotLogger logger)
        : base(sceneController, viewModel, blockManager, shapeManager, logger)
    {
    }

    protected override void SetupBinding()
    {
        // Selection, highlight and the four palette entries all feed GetColor, so each of them
        // only recolors the existing reference without rebuilding geometry.
        Bind(x => x.IsHighlighted, UpdateColor);
        Bind(x => x.IsSelected, UpdateColor);
        Bind(
            SceneController.PresentationSettings,
            x => x.PaletteSettings.Plates,
            UpdateColor);
        Bind(
            SceneController.PresentationSettings,
            x => x.PaletteSettings.Members,
            UpdateColor);
        Bind(
            SceneController.PresentationSettings,
            x => x.PaletteSettings.Concrete,
            UpdateColor);
        Bind(
            SceneController.PresentationSettings,
            x => x.PaletteSettings.Timber,
            UpdateColor);
        // Geometry and thickness change both the mesh and its cache key, so the entity is rebuilt
        // rather than patched.
        Bind(x => x.Geometry, RebuildEntity);
        Bind(x => x.Thickness, RebuildEntity);
        Bind(x => x.Name, UpdateLabelText);
        Bind(x => x.Scene.PlatesVisible, UpdateVisibility);
        // A lambda is needed here because UpdateLabelVisibility has an optional parameter and so
        // cannot be bound as a parameterless method group.
        Bind(x => x.Scene.PlateLabelsVisible, () => UpdateLabelVisibility());
        Bind(x => x.Scene.ViewType, OnViewTypeChanged);
    }

    /// <summary>
    /// View type affects all three outputs: Front and Section change translucency, Section hides
    /// member plates, and Section hides every label.
    /// </summary>
    private void OnViewTypeChanged()
    {
        UpdateColor();
        UpdateVisibility();
        UpdateLabelVisibility();
    }

    protected override void CreateSceneEntities(SceneUpdateItem updateItem)
    {
        // The key depends only on thickness and region, not on the view model's identity, so
        // plates with equal shape and thickness produce the same key; the factory ties each
        // reference back to this view model.
        plateReference = (BlockWithEdgeReference)AddReference(
            GetCacheKey(),
            CreatePlateEntity,
            applyParentColor: true,
            GetColor(),
            updateItem,
            relativeLcs: null,
            layerName: ViewModel.Layer.Name,
            selectable: true,
            visible: GetVisibility(),
            blockReferenceFactoryMethod: (originalKey, blockName) => new BlockWithEdgeReference(
                originalKey,
                ViewModel,
                blockName));

        if (plateReference != null)
        {
            // Edges get the opaque form of the fill color unless TranslucentEdges is set, since
            // GetColor(false) forces alpha 255.
            plateReference.EdgeColor = GetColor(ViewModel.TranslucentEdges);
            plateReference.UnlitEdges = true;
        }

        if (!string.IsNullOrEmpty(ViewModel.Name))
        {
            label = AddFastLabel(
                ViewModel.Name,
                GetLabelPosition(),
                backgroundFillColor: SteelComponentLabelStyle.PlateLabelBackground,
                visible: GetLabelVisibility());
        }
    }

    protected override void Cleanup(SceneUpdateItem updateItem)
    {
        RemoveReference(ref plateReference, updateItem);
        RemoveFastLabel(ref label);
    }

    protected override void UpdateLayer(string layerName)
    {
        UpdateReferenceLayer(plateReference, layerName);
    }

    protected override void OnHiddenChanged()
    {
        UpdateVisibility();
        UpdateLabelVisibility();
        ScreenUpdateManager.RequestRegenerate();
    }

    /// <summary>
    /// Thickness is written with invariant culture and at most five decimals, so the key does not
    /// change with locale; 12.0 gives "STEELPLATE_T12" and 12.345678 gives "STEELPLATE_T12.34568"
    /// before AppendRegion adds the geometry.
    /// </summary>
    private string GetCacheKey()
    {
        return SteelComponentCacheKey.AppendRegion(
                new StringBuilder("STEELPLATE_T")
                    .Append(ViewModel.Thickness.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture)),
                ViewModel.Geometry)
            .ToString();
    }

    /// <summary>
    /// When PlateMeshes.Create returns null the iterator yields nothing, so AddReference gets an
    /// empty sequence instead of a null entity.
    /// </summary>
    private System.Collections.Generic.IEnumerable<Entity> CreatePlateEntity()
    {
        var mesh = PlateMeshes.Create(ViewModel.Geometry, ViewModel.Thickness);
        if (mesh != null)
        {
            yield return new MeshWithEdge(mesh, null, true) { LightWeight = true };
        }
    }

    private void RebuildEntity()
    {
        // The work item removes the old reference and label before recreating them, so the fields
        // end up pointing at the new entities instead of leaving stale ones in the scene.
        UpdateManager.AddWorkItem(ViewModel.UniqueIdentifier, "RebuildPlate", updateItem =>
        {
            RemoveReference(ref plateReference, updateItem);
            RemoveFastLabel(ref label);
            CreateSceneEntities(updateItem);
        });
    }

    private void UpdateLabelText()
    {
        UpdateLabelText(label, ViewModel.Name ?? string.Empty);
    }

    /// <summary>
    /// Places the label at the center of the outline's XY bounding box, halfway through the
    /// thickness; segments spanning X 0..200 and Y 0..100 with thickness 10 give (100, 50, 5).
    /// </summary>
    private Point3D GetLabelPosition()
    {
        var minX = double.PositiveInfinity;
        var maxX = double.NegativeInfinity;
        var minY = double.PositiveInfinity;
        var maxY = double.NegativeInfinity;

        foreach (var segment in ViewModel.Geometry.Outline.Segments)
        {
            minX = Math.Min(minX, Math.Min(segment.StartPoint.X, segment.EndPoint.X));
            maxX = Math.Max(maxX, Math.Max(segment.StartPoint.X, segment.EndPoint.X));
            minY = Math.Min(minY, Math.Min(segment.StartPoint.Y, segment.EndPoint.Y));
            maxY = Math.Max(maxY, Math.Max(segment.StartPoint.Y, segment.EndPoint.Y));
        }

        // With no segments both minima stay positive infinity, while any single segment makes them
        // finite, so checking the minima alone detects an empty outline.
        if (double.IsInfinity(minX) || double.IsInfinity(minY))
        {
            return new Point3D(0, 0, ViewModel.Thickness * 0.5);
        }

        return new Point3D((minX + maxX) * 0.5, (minY + maxY) * 0.5, ViewModel.Thickness * 0.5);
    }

    private void UpdateLabelVisibility(bool? forcedValue = null)
    {
        if (label != null)
        {
            // A forced value overrides the computed rule; the bindings in this class call it
            // without one.
            label.Visible = forcedValue ?? GetLabelVisibility();
            ScreenUpdateManager.RequestRender();
        }
    }

    private bool GetLabelVisibility()
    {
        // Labels are hidden in Section view for every plate, whereas the plates themselves are
        // hidden there only when they are member plates.
        return ViewModel.Scene.PlateLabelsVisible &&
               ViewModel.Layer.Visible &&
               !ViewModel.IsHidden &&
               ViewModel.Scene.ViewType != SceneViewType.Section;
    }

    private void UpdateColor()
    {
        if (plateReference == null)
        {
            return;
        }

        plateReference.Color = GetColor();
        plateReference.EdgeColor = GetColor(ViewModel.TranslucentEdges);
        ScreenUpdateManager.RequestRender();
    }

    private void UpdateVisibility()
    {
        UpdateReferenceVisibility(plateReference, GetVisibility());
    }

    private bool GetVisibility()
    {
        if (!ViewModel.Scene.PlatesVisible || !ViewModel.Layer.Visible || ViewModel.IsHidden)
        {
            return false;
        }

        // In Section view only non-member plates stay visible; every other view type shows the
        // plate once the toggle, layer and hidden checks pass.
        return ViewModel.Scene.ViewType != SceneViewType.Section || !ViewModel.IsMemberPlate;
    }

    /// <summary>
    /// The base color is picked in priority order: FixedColor, then selection, highlight, concrete,
    /// timber, and finally the member or plate palette. With allowTransparency false the opaque
    /// version is returned, which is what edges use unless they are translucent.
    /// </summary>
    internal Color GetColor(bool allowTransparency = true)
    {
        Color color;
        if (ViewModel.FixedColor.HasValue)
        {
            color = ViewModel.FixedColor.Value;
            // A fixed color skips the concrete and view-type alpha caps entirely.
            return allowTransparency ? color : Color.FromArgb(255, color);
        }

        if (ViewModel.IsSelected)
        {
            color = SceneController.PresentationSettings.PaletteSettings.Selection;
        }
        else if (ViewModel.IsHighlighted)
        {
            color = SceneController.PresentationSettings.PaletteSettings.Highlight;
        }
        else if (ViewModel.IsConcrete)
        {
            color = SceneController.PresentationSettings.PaletteSettings.Concrete;
        }
        else if (ViewModel.IsTimber)
        {
            color = SceneController.PresentationSettings.PaletteSettings.Timber;
        }
        else
        {
            color = ViewModel.IsMemberPlate
                ? SceneController.PresentationSettings.PaletteSettings.Members
                : SceneController.PresentationSettings.PaletteSettings.Plates;
        }

        if (!allowTransparency)
        {
            // For example, a selection color with alpha 128 comes back as the same RGB with alpha
            // 255.
            return color.A >= 255 ? color : Color.FromArgb(255, color);
        }

        if (ViewModel.IsConcrete)
        {
            return Color.FromArgb(Math.Min(color.A, MaxConcreteAlpha), color);
        }

        // Front view caps every plate, while Section caps only non-member plates, which are the
        // only plates GetVisibility shows there.
        if (ViewModel.Scene.ViewType == SceneViewType.Front ||
            (ViewModel.Scene.ViewType == SceneViewType.Section && !ViewModel.IsMemberPlate))
        {
            return Color.FromArgb(Math.Min(color.A, MaxConcreteAlpha), color);
        }

        return color;
    }
}
