/*
 * Describes one analytical 1D element of the Mapping scene as separate parts. The solid is a mesh
 * built from the start and end cross-section regions, placed between the eccentricity-shifted ends
 * of the segment. An LCS marker sits at the member origin. A dashed reference line runs between
 * the unshifted segment ends, and the element's name label is placed along that line. The solid
 * and the reference line take their colors from MappingMemberColors, which switches to the mapping
 * color while ShowMapped is set. Each part has its own visibility flag from the scene or its label
 * settings.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Mapping;
using System.Linq;

namespace PrideZa.ModelCoordinator.Renderer.Mapping;

/// <summary>
/// An analytical 1D element of the Mapping scene's analytical half: its solid, its LCS marker,
/// its reference line and its name label along that line.
/// </summary>
public sealed class MappingAnalyticalElement1DRenderer
    : DescribedRendererBase<MappingAnalyticalElement1DViewModel3D>
{
    /// <summary>
    /// Part numbers key each described piece. The label number below is passed to the separate
    /// Label call, so NameLabel can also be 0.
    /// </summary>
    private const int SolidPart = 0;
    private const int FirstArrowPart = -1;
    private const int ReferenceLinePart = -4;
    private const int NameLabel = 0;
    private const int FirstLetterLabel = 1;

    public MappingAnalyticalElement1DRenderer(
        AdapterContext context, ChangeList changes, MappingAnalyticalElement1DViewModel3D viewModel)
        : base(context, changes, viewModel)
    {
    }

    protected override void Describe(Description description)
    {
        // The value is discarded, and the read is kept only for what it records in the
        // description.
        _ = description.Reads(ViewModel.Root);
        IMappingAnalyticalSceneViewModel3d scene = ViewModel.Scene;
        SceneSettingsViewModel settings = description.Reads(scene.LabelSettings);
        PaletteSettingViewModel palette = description.Reads(Context.Presentation.PaletteSettings);
        Geometry.LineSegment3D line = ViewModel.SegmentLine;
        CrossSectionViewModel3D crossSectionStart = description.Reads(ViewModel.CrossSectionStart);
        CrossSectionViewModel3D crossSectionEnd = description.Reads(ViewModel.CrossSectionEnd);
        // The regions are copied to arrays so their counts can be compared and handed to the mesh
        // inputs.
        Geometry.Region2D[] sectionStart = description.Reads(crossSectionStart.Geometry).Regions.ToArray();
        Geometry.Region2D[] sectionEnd = description.Reads(crossSectionEnd.Geometry).Regions.ToArray();

        // A solid is only built when both ends have the same number of regions, for example 2 and
        // 2. With 2 and 1 no solid part is described, but the marker, reference line and label
        // still are.
        if (sectionStart.Length == sectionEnd.Length)
        {
            // MappingMemberColors.Of returns the Picked color for a picked member in picking mode,
            // and otherwise the mapped or solid color. The ApplyViewType flag is true only in the
            // Analytical view type for an element that is not ShowMapped.
            System.Numerics.Vector4 color = ColorVectors.Of(
                MappingMemberColors.Of(
                    ViewModel, ViewModel.ShowMapped, palette, scene, DisabledSceneColors.Member, AnalyticalMemberColors.Solid)
                    .ApplyViewType(scene, scene.ViewType == Common.Presentation3D.ViewModels.SceneViewType.Analytical && !ViewModel.ShowMapped));
            // The eccentricities move only the solid. A start of (0,0,0) with eccentricity
            // (0,0,0.2) gives a solid starting at (0,0,0.2), while the reference line stays at the
            // origin.
            Geometry.Point3D start = line.StartPoint + ViewModel.EccentricityBegin;
            Geometry.Point3D end = line.EndPoint + ViewModel.EccentricityEnd;
            // The member axis is the shifted end minus the shifted start, and no cuts are applied.
            MemberSegmentMeshes.Inputs input = new(
                sectionStart,
                sectionEnd,
                crossSectionStart.CrossSectionRotation,
                crossSectionEnd.CrossSectionRotation,
                ViewModel.MirrorY,
                ViewModel.MirrorZ,
                end - start,
                System.Array.Empty<PartCut>());
            // The solid needs Elements1DVisible and any view type other than Physical.
            MemberSegmentMeshes.Describe(
                description, SolidPart, in input, start, color, SceneCategories.Analytical,
                scene.Elements1DVisible && scene.ViewType != Common.Presentation3D.ViewModels.SceneViewType.Physical);
        }

        // One marker part, shown according to the label settings' LCSVisible, with IsHidden passed
        // through.
        MemberLcsMarker.Describe(
            description, FirstArrowPart, 1, MemberLcsMarker.MemberOrigin, SceneCategories.Analytical,
            settings.LCSVisible, ViewModel.IsHidden);

        Geometry.Point3D[] referenceLine = [line.StartPoint, line.EndPoint];
        System.Drawing.Color referenceLineColor = MappingMemberColors.Of(
            ViewModel, ViewModel.ShowMapped, palette, scene, DisabledSceneColors.ReferenceLine, AnalyticalMemberColors.ReferenceLine);
        // The emphasis flag is set when the element is selected, highlighted or shown as mapped.
        MemberReferenceLine.Describe(
            description, ReferenceLinePart, Context, referenceLine, LineDash.Reference, ColorVectors.Of(referenceLineColor),
            ViewModel.IsSelected || ViewModel.IsHighlighted || ViewModel.ShowMapped, SceneCategories.Analytical, scene.Elements1DVisible);

        // Unlike the solid, the label ignores Elements1DVisible. It depends only on the
        // member-label setting and on the element not being hidden.
        description.Label(
            NameLabel,
            ViewModel.Name,
            SceneLabels.Member,
            sharedText: false,
            Polylines.Along(referenceLine, 0.4),
            SceneLabels.MemberStyle,
            SceneCategories.Analytical,
            settings.MemberLabelsVisible && !ViewModel.IsHidden);
    }
}
