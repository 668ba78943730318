using System.Drawing;
using System.Linq;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign.Cuts;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;

namespace PrideZa.ModelCoordinator.Renderer.Source;

// A physical member is the solids, its local coordinate system, the reference line and
// the name label.
public sealed class SourcePhysicalMember1DRenderer(AdapterContext context, ChangeList changes, SourcePhysicalMember1DViewModel3D viewModel, ICutExtentLogger logger)
	: DescribedRendererBase<SourcePhysicalMember1DViewModel3D>(context, changes, viewModel)
{
	const int FirstArrowPart = -1;
	const int ReferenceLinePart = -4;
	const int NameLabel = 0;
	const int FirstLetterLabel = 1;

	protected override void Describe(Description description)
	{
		description.Reads(ViewModel.Root);

		ISourcePhysicalSceneViewModel3d scene = ViewModel.Scene;
		SceneSettingsViewModel labels = description.Reads(scene.LabelSettings);
		PaletteSettingViewModel palette = description.Reads(Context.Presentation.PaletteSettings);
		bool cadView = scene.ViewType == SceneViewType.CadOnly;
		// The solids are hidden in the CAD view.
		bool sectionVisible = scene.Members1DVisible && !cadView;

		PhysicalSegment[] segments = [.. ViewModel.Segments.Select(PhysicalSegment.Of)];
		// The returned flag later picks the category of the reference line.
		bool showSolids = PhysicalMemberSolids.Describe(description, segments, ViewModel.Cuts, ViewModel.LCS, ViewModel.Name,
			logger, ColorVectors.Of(SolidColor(palette, scene)), SceneCategories.Physical, sectionVisible);

		// Described before the empty check, so the axis marker exists even without segments.
		MemberLcsMarker.Describe(description, FirstArrowPart, FirstLetterLabel, MemberLcsMarker.MemberOrigin,
			SceneCategories.Physical, labels.LCSVisible, ViewModel.IsHidden);

		// With no segments there is no line, so no reference line and no name label.
		if (segments.Length == 0)
		{
			return;
		}

		Point3D[] line = PhysicalSegment.Line(segments);
		// The reference line is dashed in the CAD view. With solids shown outside the CAD view
		// it goes to the CAD only category, otherwise it stays in the physical one.
		LineDash dash = cadView ? LineDash.Dashed : LineDash.Solid;
		CategoryMask category = cadView || !showSolids ? SceneCategories.Physical : SceneCategories.CadOnly;
		// The label ignores Members1DVisible and only follows label settings and the hidden flag.
		bool visible = labels.MemberLabelsVisible && !ViewModel.IsHidden;

		Color reference = MemberColors.Of(ViewModel, palette, scene.IsDisabled, DisabledSceneColors.ReferenceLine, PhysicalMemberColors.ReferenceLine);
		MemberReferenceLine.Describe(description, ReferenceLinePart, Context, line, dash,
			ColorVectors.Of(reference), ViewModel.IsSelected || ViewModel.IsHighlighted, category, scene.Members1DVisible);

		// The label is placed at parameter 0.4 along the reference line.
		description.Label(NameLabel, ViewModel.Name, SceneLabels.Member, false, Polylines.Along(line, 0.4),
			SceneLabels.MemberStyle, SceneCategories.Physical, visible);
	}

	// A member with a negative volume takes the negative volume colour unless it is selected
	// or highlighted.
	Color SolidColor(PaletteSettingViewModel palette, ISourcePhysicalSceneViewModel3d scene)
	{
		// The negative volume colour overrides the palette and the disabled scene colour.
		if (!ViewModel.IsSelected && !ViewModel.IsHighlighted && ViewModel.IsNegativeVolume)
		{
			return DesignPartColorHelpers.NegativeVolumeColor(true);
		}

		Color color = MemberColors.Of(ViewModel, palette, scene.IsDisabled, DisabledSceneColors.Member, PhysicalMemberColors.Solid);
		// The last flag is true only in the volume and surface view.
		return DesignPartColorHelpers.ApplyViewType(color, scene, scene.ViewType == SceneViewType.VolumeAndSurface);
	}
}
