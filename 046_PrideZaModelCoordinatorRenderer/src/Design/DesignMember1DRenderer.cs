/*
 * Describes one design member: solids for its segments, its LCS arrows, a reference line, a name
 * label and an optional suggestion bubble. The label settings and palette are read through the
 * description before they are used. The body color comes from the member's suggestion color and
 * the palette, adjusted for the scene's view type. Solids and the LCS marker are described even
 * when the member has no segments, while the line, the name and the bubble are described only when
 * at least one segment exists.
 */
using System.Linq;
using System.Numerics;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign.Cuts;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;

namespace PrideZa.ModelCoordinator.Renderer.Design;

/// <summary>One member's segment solids, its LCS marker, reference line, name and
/// suggestion bubble.</summary>
public sealed class DesignMember1DRenderer
	: DescribedRendererBase<DesignMember1DViewModel3D>
{
	private readonly ICutExtentLogger? _logger;

	/// <summary>
	/// Part and label ids keep each shape distinct within this member; FirstLetterLabel is used as
	/// the bubble's label priority, not as a label id.
	/// </summary>
	private const int FirstArrowPart = -1;
	private const int ReferenceLinePart = -4;
	private const int NameLabel = 0;
	private const int FirstLetterLabel = 1;
	private const int BubbleLabel = 4;

	public DesignMember1DRenderer(AdapterContext context, ChangeList changes,
		DesignMember1DViewModel3D viewModel, ICutExtentLogger? logger) : base(context, changes, viewModel)
	{
		_logger = logger;
	}

	protected override void Describe(Description description)
	{
		description.Reads(ViewModel.Root);
		ModelCoordinatorDesignSceneViewModel3D scene = ViewModel.Scene;
		// In the HandleMap view the solids are hidden and the reference line is drawn with a short
		// dash instead of a solid line.
		bool handleMap = scene.ViewType == SceneViewType.HandleMap;
		SceneSettingsViewModel labelSettings =
			description.Reads(scene.LabelSettings);
		PaletteSettingViewModel palette = description.Reads(Context.Presentation.PaletteSettings);

		var segments = ViewModel.Segments.Select(PhysicalSegment.Of).ToArray();
		// The scene is never treated as disabled here, so the color comes from the member's own
		// state and its body color.
		var accent = MemberColors.Of(ViewModel, palette, sceneDisabled: false,
			DisabledSceneColors.Member,
			DesignMemberColors.Body(ViewModel.SuggestionColor, palette.Members));
		PhysicalMemberSolids.Describe(description, segments, ViewModel.Cuts, ViewModel.LCS, ViewModel.Name,
			_logger, ColorVectors.Of(
				DesignPartColorHelpers.ApplyViewType(accent, scene, true)),
			SceneCategories.Physical, scene.Members1DVisible && !handleMap);
		MemberLcsMarker.Describe(description, FirstArrowPart, 1,
			MemberLcsMarker.MemberOrigin, SceneCategories.Physical,
			labelSettings.LCSVisible, ViewModel.IsHidden);
		// The polyline below, and the name placed on it, need at least one segment.
		if (segments.Length == 0)
			return;
		Point3D[] line = PhysicalSegment.Line(segments);
		// The line is emphasized while the member is selected or highlighted, and it stays visible
		// in the HandleMap view whenever members are visible.
		MemberReferenceLine.Describe(description, ReferenceLinePart, Context, line,
			handleMap ? LineDash.ShortDash : LineDash.Solid,
			ColorVectors.Of(DesignMemberColors.ReferenceLine),
			ViewModel.IsSelected || ViewModel.IsHighlighted, SceneCategories.Physical,
			scene.Members1DVisible);
		// The name sits 0.4 of the way along the line and is hidden together with the member.
		description.Label(NameLabel, ViewModel.Name, SceneLabels.Member, false,
			Polylines.Along(line, 0.4),
			SceneLabels.MemberStyle, SceneCategories.Physical,
			labelSettings.MemberLabelsVisible && !ViewModel.IsHidden, priority: 0);
		SuggestionBubble? bubble = ViewModel.SuggestionBubble;
		// The bubble gets priority 1, after the name's 0. It shows while members are visible and
		// the member is not hidden.
		if (bubble is not null)
			description.Label(BubbleLabel, bubble.Text, SceneLabels.SuggestionBubble, false, bubble.Offset,
				SceneLabels.SuggestionBubbleStyle(bubble), SceneCategories.Physical,
				scene.Members1DVisible && !ViewModel.IsHidden, priority: FirstLetterLabel,
				alignment: SceneLabels.SuggestionBubbleAlignment(bubble.Side),
				offset: bubble.ScreenOffset);
	}
}
