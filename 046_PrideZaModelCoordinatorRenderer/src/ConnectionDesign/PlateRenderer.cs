using System.Drawing;
using System.Numerics;
using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Presentation3D.Styles;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign;

namespace PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

/// <summary>
///     A plate&#39;s outline extruded through its plane, with a name label that sits either on its
///     face or in the middle of the outline.
/// </summary>
public sealed class PlateRenderer : DescribedRendererBase<PlateViewModel3D>
{
    /// Part id of the plate&#39;s extruded solid.
    private const int SolidPart = 0;
    
    /// Label id of <see cref="ConnectionDesignPartViewModel3DBase.Name" />.
    private const int NameLabel = 0;

    public PlateRenderer(AdapterContext context, ChangeList changes, PlateViewModel3D viewModel)
        : base(context, changes, viewModel)
    {
    }

    /// <summary>
    ///     Describes the plate&#39;s solid and its name label; the label settings and the palette are
    ///     read so that a change to either redraws the plate.
    /// </summary>
    protected override void Describe(Description description)
    {
        // Read first, so the description depends on the root, the label settings and the palette.
        _ = description.Reads((NotifyWithTracingBase)ViewModel.Root);
        var scene = ViewModel.Scene;
        var settings = description.Reads(scene.LabelSettings);
        var palette = description.Reads(Context.Presentation.PaletteSettings);

        var thickness = ViewModel.Thickness;
        // A plate with zero or negative thickness gets no solid, but its label below is still
        // described.
        if (thickness > 0)
        {
            // The cutters are read before the cuts are turned into mesh inputs.
            PartCuts.ReadCutters(description, ViewModel.Cuts);
            // Centred on the plate's plane: thickness 12 gives Bottom -6 and Depth 12, spanning -6
            // to 6.
            var solid = new ExtrudedRegions.Inputs(
                ViewModel.Geometry,
                Bottom: -thickness / 2,
                Depth: thickness,
                PartCuts.Of(ViewModel.Cuts, ViewModel.LCS, new Point3D(0, 0, 0)));
            description.Part(
                SolidPart,
                ExtrudedRegions.Key(in solid),
                solid,
                ExtrudedRegions.Build,
                AtLcs,
                ColorVectors.Of(SolidColor(palette, scene)),
                SceneCategories.Physical,
                Material.Lit,
                SizeOnScreen.Default,
                pickable: true,
                wanted: settings.ConnectionDesignVisible);
        }

        // Labels follow the layer and the hidden flag only, not the connection-design visibility
        // or the thickness.
        var labelled = ViewModel.Layer.Visible && !ViewModel.IsHidden;
        switch (ViewModel.LabelKind)
        {
            case PlateLabelKind.Plate:
                // Sits on the plate's top face, so it isn't swallowed by the solid.
                description.Label(
                    NameLabel,
                    ViewModel.Name,
                    SceneLabels.Plate,
                    sharedText: false,
                    new Point3D(0, 0, thickness / 2),
                    SceneLabels.PlateStyle,
                    SceneCategories.Physical,
                    visible: labelled && settings.PlateLabelsVisible);
                break;

            // Placed in the outline's middle at z = 0, which is the plate's mid-plane.
            case PlateLabelKind.Member:
                description.Label(
                    NameLabel,
                    ViewModel.Name,
                    SceneLabels.Member,
                    sharedText: false,
                    MiddleOfOutline(),
                    SceneLabels.MemberStyle,
                    SceneCategories.Physical,
                    visible: labelled && settings.MemberLabelsVisible);
                break;

            // Other label kinds describe no label.
            default:
                break;
        }
    }

    /// <summary>
    /// Example: bounds X 0 to 200 and Y -50 to 50 give (100, 0, 0). When no bounds can be computed,
    /// the origin is used.
    /// </summary>
    private Point3D MiddleOfOutline()
    {
        return Region2DBoundsExtensions.TryComputeBounds([ViewModel.Geometry], out var bounds)
            ? new Point3D((bounds.MinX + bounds.MaxX) * 0.5, (bounds.MinY + bounds.MaxY) * 0.5, 0)
            : new Point3D(0, 0, 0);
    }

    /// <summary>
    ///     Picks the part&#39;s colour, in this order: selection outranks the highlight, which outranks
    ///     negative volume (a plate that is subtracted rather than welded in); then the role colour.
    ///     All but the negative-volume colour are adjusted to the scene&#39;s view type.
    /// </summary>
    private Color SolidColor(PaletteSettingViewModel palette, IConnectionDesignSceneViewModel3D scene)
    {
        // Negative volume shows only when the plate is neither selected nor highlighted. It
        // returns before the view-type adjustment.
        if (!ViewModel.IsSelected && !ViewModel.IsHighlighted && ViewModel.IsNegativeVolume)
        {
            return DesignPartColorHelpers.NegativeVolumeColor(true);
        }

        // Any colour role not listed falls back to the plate colour.
        var role = ViewModel.IsSelected
            ? palette.Selection
            : ViewModel.IsHighlighted
                ? palette.Highlight
                : ViewModel.ColorRole switch
                {
                    PlateColorRole.MemberMesh => palette.Members,
                    PlateColorRole.StiffeningMemberMesh => DesignPartColorHelpers.StiffeningMemberColor,
                    PlateColorRole.SourceMember => DesignPartColorHelpers.SourceMemberColor(scene),
                    _ => palette.Plates
                };

        return DesignPartColorHelpers.ApplyViewType(role, scene, true);
    }

    /// Coordinate system the plate&#39;s solid is placed in; the plate&#39;s outline is already in
    /// its own coordinates, so the default system is used.
    private static readonly CoordinateSystem AtLcs = CoordinateSystem.Default;
}
