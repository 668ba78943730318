/*
 * Describes one 1D analytical member of a source scene: a mesh per segment, its local coordinate
 * system marker, a dashed reference line and a name label. Describe reads the label and palette
 * settings and derives one solid color for all segments. It then meshes each segment between its
 * start and end cross sections, with both ends offset by their eccentricities. The segment meshes
 * are numbered from 0 upward by segment index, while the marker and reference line use negative
 * part ids, so the two never clash. Label ids likewise keep the name apart from the marker
 * letters.
 */
using System.Drawing;
using System.Linq;
using System.Numerics;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;

namespace PrideZa.ModelCoordinator.Renderer.Source;

/// <summary>
/// An analytical member of a source model.
/// </summary>
public sealed class SourceAnalyticalMember1DRenderer : DescribedRendererBase<SourceAnalyticalMember1DViewModel3D>
{
    /// <summary>The first part of the local coordinate system marker.</summary>
    private const int FirstArrowPart = -1;
    /// <summary>
    /// Negative like the marker's parts, so it cannot collide with a segment index, which is never
    /// below 0, used as a part id.
    /// </summary>
    private const int ReferenceLinePart = -4;
    // Label ids of the analytical member: its name, and the first one of the coordinate system marker.
    private const int NameLabel = 0;
    private const int FirstLetterLabel = 1;

    /// <summary>Starts with the <paramref name="viewModel"/> drawn.</summary>
    public SourceAnalyticalMember1DRenderer(AdapterContext context, ChangeList changes, SourceAnalyticalMember1DViewModel3D viewModel)
        : base(context, changes, viewModel)
    {
    }

    protected override void Describe(Description description)
    {
        description.Reads(ViewModel.Root);

        ISourceAnalyticalSceneViewModel3d scene = ViewModel.Scene;
        var labels = description.Reads(scene.LabelSettings);
        PaletteSettingViewModel palette = description.Reads(Context.Presentation.PaletteSettings);

        // MemberColors.Of chooses among the palette, the disabled scene color and the solid
        // analytical color, and the result is then adjusted for the view type, with a flag set
        // only for the CrossSectionAndSegment view.
        Vector4 solid = ColorVectors.Of(DesignPartColorHelpers.ApplyViewType(
            MemberColors.Of(ViewModel, palette, scene.IsDisabled, DisabledSceneColors.Member, AnalyticalMemberColors.Solid),
            scene, scene.ViewType == SceneViewType.CrossSectionAndSegment));

        // In the CrossSectionAndSegmentExceptSegment view the segment meshes are still described,
        // but passed as not visible.
        bool membersVisible = scene.Members1DVisible && scene.ViewType != SceneViewType.CrossSectionAndSegmentExceptSegment;
        SourceAnalyticalMemberSegmentViewModel3D[] segments = ViewModel.Segments.ToArray();
        for (int i = 0; i < segments.Length; i++)
        {
            SourceAnalyticalMemberSegmentViewModel3D segment = segments[i];
            var crossSectionStart = description.Reads(segment.CrossSectionStart);
            var crossSectionEnd = description.Reads(segment.CrossSectionEnd);
            var start = description.Reads(crossSectionStart.Geometry).Regions.ToArray();
            var end = description.Reads(crossSectionEnd.Geometry).Regions.ToArray();
            // A segment whose two cross sections have different region counts, such as 2 against
            // 3, is skipped and gets no mesh.
            if (start.Length != end.Length)
            {
                continue;
            }
            Point3D startPoint = segment.Segment.StartPoint + segment.EccentricityBegin;
            Point3D endPoint = segment.Segment.EndPoint + segment.EccentricityEnd;
            // The direction passed is the vector from the offset start to the offset end, and no
            // part cuts are applied.
            var meshInputs = new MemberSegmentMeshes.Inputs(start, end, crossSectionStart.CrossSectionRotation,
                crossSectionEnd.CrossSectionRotation, segment.MirrorY, segment.MirrorZ, endPoint - startPoint, System.Array.Empty<PartCut>());
            MemberSegmentMeshes.Describe(description, i, meshInputs, startPoint, solid, SceneCategories.Analytical, membersVisible);
        }

        MemberLcsMarker.Describe(description, FirstArrowPart, FirstLetterLabel, MemberLcsMarker.MemberOrigin,
            SceneCategories.Analytical, labels.LCSVisible, ViewModel.IsHidden);
        PolyLine3D? line = ViewModel.ReferenceLine;
        Point3D[]? referenceLine = line is null
            ? null
            : Points(line);
        if (referenceLine is not null)
        {
            Color referenceColor = MemberColors.Of(ViewModel, palette, scene.IsDisabled, DisabledSceneColors.ReferenceLine, AnalyticalMemberColors.ReferenceLine);
            MemberReferenceLine.Describe(description, ReferenceLinePart, Context, referenceLine, LineDash.Dash,
                ColorVectors.Of(referenceColor), ViewModel.IsSelected || ViewModel.IsHighlighted,
                SceneCategories.Analytical, scene.Members1DVisible);
        }
        // Without a reference line the name label sits at the origin; otherwise it is placed where
        // Polylines.Along puts 0.4 on that line.
        Point3D labelAt = referenceLine is null
            ? new Point3D(0, 0, 0)
            : Polylines.Along(referenceLine, 0.4);
        description.Label(NameLabel, ViewModel.Name, SceneLabels.Member, false,
            labelAt, SceneLabels.MemberStyle, SceneCategories.Analytical, labels.MemberLabelsVisible && !ViewModel.IsHidden, 0);
    }

    /// <summary>The vertices of a <paramref name="line"/> - one per segment plus its end one.</summary>
    private static Point3D[] Points(PolyLine3D line)
    {
        // One slot per segment start plus the final end point: a line of 3 segments gives 4
        // points, and a line with no segments gives just its end point.
        var points = new Point3D[line.Count + 1];
        for (int i = 0; i < line.Count; i++)
        {
            points[i] = line.Segments[i].StartPoint;
        }
        points[^1] = line.EndPoint;
        return points;
    }
}
