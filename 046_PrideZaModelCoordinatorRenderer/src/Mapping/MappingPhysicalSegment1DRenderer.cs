/*
 * Describes one physical member segment of the mapping view: a swept body between its two
 * cross-sections, an optional normalization stub at each end, local axis arrows, a dashed
 * reference line and its name and end labels. Colours come from MappingMemberColors using the
 * palette, the scene and whether the segment is shown as mapped, and the Cad view fades the body
 * through BodyColor. The body and the stubs are drawn through MemberSegmentMeshes along
 * eccentricity-shifted points, while the reference line and labels use the plain segment. Solid
 * parts are wanted only outside the analytical view, but the reference line follows only the
 * scene's 1D visibility.
 */
using System.Drawing;
using System.Linq;
using System.Numerics;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Mapping;
using PrideZa.ModelCoordinator.Translations;

namespace PrideZa.ModelCoordinator.Renderer.Mapping
{
	/// <summary>
	/// A physical member segment in the mapping view: its body, normalization stubs, local axes,
	/// reference line and labels.
	/// </summary>
	public sealed class MappingPhysicalSegment1DRenderer : DescribedRendererBase<MappingPhysicalSegment1DViewModel3D>
	{
		private const int BodyPart = 0;
		private const int StartStubPart = 1;
		private const int EndStubPart = 2;
		/// <summary>
		/// Arrow and reference-line parts use negative ids, so they stay clear of the body and stub
		/// ids 0 to 2.
		/// </summary>
		private const int FirstArrowPart = -1;

		private const int ReferenceLinePart = -4;

		private const int NameLabel = 0;
		private const int FirstLetterLabel = 1;
		private const int End1Label = 4;
		private const int End2Label = 5;

		public MappingPhysicalSegment1DRenderer(
			AdapterContext context,
			ChangeList changes,
			MappingPhysicalSegment1DViewModel3D viewModel)
			: base(context, changes, viewModel)
		{
		}

		protected override void Describe(Description description)
		{
			description.Reads(ViewModel.Root);

			IMappingPhysicalSceneViewModel3d scene = ViewModel.Scene;
			SceneSettingsViewModel settings = description.Reads(scene.LabelSettings);
			PaletteSettingViewModel palette = description.Reads(Context.Presentation.PaletteSettings);

			// In the analytical view the solid body and stubs are not wanted and the reference
			// line switches to a long dash.
			bool twin = scene.ViewType == SceneViewType.Analytical;
			bool mainModelWanted = scene.Elements1DVisible && !twin;

			CrossSectionViewModel3D start = description.Reads(ViewModel.CrossSectionStart);
			CrossSectionViewModel3D end = description.Reads(ViewModel.CrossSectionEnd);

			Region2D[] startRegions = description.Reads(start.Geometry).Regions.ToArray();
			Region2D[] endRegions = description.Reads(end.Geometry).Regions.ToArray();

			Color own = MappingMemberColors.Of(
				ViewModel,
				ViewModel.ShowMapped,
				palette,
				scene,
				DisabledSceneColors.Member,
				PhysicalMemberColors.Solid);

			// A body is described only when both ends have the same number of regions; otherwise
			// this call describes no body part, while the stubs, arrows, line and labels still go
			// ahead.
			if (startRegions.Length == endRegions.Length)
			{
				LineSegment3D body = ViewModel.Body;

				// Eccentricities shift each end on its own, so the sweep can tilt: a body from
				// (0,0,0) to (5,0,0) with end eccentricity (0,0,0.1) and none at the start sweeps
				// (5,0,0.1).
				Point3D from = body.StartPoint + ViewModel.EccentricityBegin;
				Point3D to = body.EndPoint + ViewModel.EccentricityEnd;

				MemberSegmentMeshes.Inputs bodyInputs = new MemberSegmentMeshes.Inputs(
					startRegions,
					endRegions,
					start.CrossSectionRotation,
					end.CrossSectionRotation,
					ViewModel.MirrorY,
					MirrorZ: false,
					Sweep: to - from,
					Cuts: System.Array.Empty<PartCut>());

				MemberSegmentMeshes.Describe(
					description,
					BodyPart,
					bodyInputs,
					from,
					ColorVectors.Of(BodyColor(own, scene)),
					SceneCategories.Physical,
					mainModelWanted);
			}

			// Each stub is a constant section: it uses one end's regions and rotation at both ends
			// and that end's eccentricity at both of its points.
			Stub(description, StartStubPart, ViewModel.NormalizationDeltaStart, startRegions, start.CrossSectionRotation,
				ViewModel.EccentricityBegin, own, palette, scene, mainModelWanted);

			Stub(description, EndStubPart, ViewModel.NormalizationDeltaEnd, endRegions, end.CrossSectionRotation,
				ViewModel.EccentricityEnd, own, palette, scene, mainModelWanted);

			MemberLcsMarker.Describe(
				description,
				FirstArrowPart,
				1,
				MemberLcsMarker.MemberOrigin,
				SceneCategories.Physical,
				settings.LCSVisible,
				ViewModel.IsHidden);

			// Reference line and labels use Segment without eccentricities, so they can sit off
			// the body's axis.
			LineSegment3D line = ViewModel.Segment;
			Point3D[] meshed = { line.StartPoint, line.EndPoint };

			Color dashColor = MappingMemberColors.Of(
				ViewModel,
				ViewModel.ShowMapped,
				palette,
				scene,
				DisabledSceneColors.ReferenceLine,
				PhysicalMemberColors.ReferenceLine);

			// The line is emphasised when selected, highlighted or shown as mapped, and is wanted
			// even in the analytical view as long as 1D elements are visible.
			MemberReferenceLine.Describe(
				description,
				ReferenceLinePart,
				Context,
				meshed,
				twin ? LineDash.Long : LineDash.Dash,
				ColorVectors.Of(dashColor),
				ViewModel.IsSelected || ViewModel.IsHighlighted || ViewModel.ShowMapped,
				SceneCategories.Physical,
				scene.Elements1DVisible);

			description.Label(
				NameLabel,
				ViewModel.Name,
				SceneLabels.Member,
				sharedText: false,
				relative: Polylines.Along(meshed, 0.4),
				style: SceneLabels.MemberStyle,
				categories: SceneCategories.Physical,
				visible: settings.MemberLabelsVisible && !ViewModel.IsHidden,
				priority: 0);

			// The end labels appear only on the segment that starts or ends the member, and only
			// while it is shown as mapped and not hidden.
			bool lettersWanted = ViewModel.ShowMapped && !ViewModel.IsHidden;

			if (ViewModel.IsMemberStart)
			{
				description.Label(
					End1Label,
					Resources.Mc_Mapping_End1,
					SceneLabels.Member,
					sharedText: true,
					relative: line.StartPoint,
					style: SceneLabels.MemberStyle,
					categories: SceneCategories.Physical,
					visible: lettersWanted,
					priority: 0);
			}

			if (ViewModel.IsMemberEnd)
			{
				description.Label(
					End2Label,
					Resources.Mc_Mapping_End2,
					SceneLabels.Member,
					sharedText: true,
					relative: line.EndPoint,
					style: SceneLabels.MemberStyle,
					categories: SceneCategories.Physical,
					visible: lettersWanted,
					priority: 0);
			}
		}

		/// <summary>
		/// Opaque outside the Cad view; in it the body fades, less so while it is shown as mapped.
		/// </summary>
		private Color BodyColor(Color own, IMappingPhysicalSceneViewModel3d scene)
		{
			// Outside Cad the colour's own alpha is dropped and the body is fully opaque.
			if (scene.ViewType != SceneViewType.Cad)
			{
				return Color.FromArgb(255, own);
			}

			int alpha = ViewModel.ShowMapped
				? 204
				: 45;

			// The alpha is capped, never raised: own alpha 255 gives 204 when mapped and 45
			// otherwise, while own alpha 100 stays 100 when mapped.
			return Color.FromArgb((int)System.Math.Min(own.A, alpha), own);
		}

		private void Stub(
			Description description,
			int id,
			NormalizationDelta? delta,
			Region2D[] regions,
			double rotation,
			Vector3D eccentricity,
			Color own,
			PaletteSettingViewModel palette,
			IMappingPhysicalSceneViewModel3d scene,
			bool wanted)
		{
			// A missing normalization delta means no stub part for that end.
			if (delta is not NormalizationDelta d)
			{
				return;
			}

			Point3D from = d.Stub.StartPoint + eccentricity;
			Point3D to = d.Stub.EndPoint + eccentricity;

			MemberSegmentMeshes.Inputs inputs = new MemberSegmentMeshes.Inputs(
				regions,
				regions,
				rotation,
				rotation,
				ViewModel.MirrorY,
				MirrorZ: false,
				Sweep: to - from,
				Cuts: System.Array.Empty<PartCut>());

			// Grown material takes the added-material colour computed as not mapped; otherwise the
			// stub keeps the member colour when MappingMemberColors.PointedAt holds and drops to
			// alpha 60 when it does not.
			Vector4 color = ColorVectors.Of(d.Grew
				? MappingMemberColors.Of(ViewModel, false, palette, scene, DisabledSceneColors.Member, MappingColors.AddedMaterial)
				: MappingMemberColors.PointedAt(ViewModel, scene)
					? own
					: Color.FromArgb(60, own));

			MemberSegmentMeshes.Describe(
				description,
				id,
				inputs,
				from,
				color,
				SceneCategories.Physical,
				wanted);
		}
	}
}
