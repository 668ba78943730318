/*
 * Turns one design-scene connection view model into a scene description: a filled box and its
 * outline, a ball, a name label and, when the view model has one, a suggestion bubble. Every
 * Describe call works out a status look from the current calculation status and the look kept from
 * the call before, so the colours depend on the order of calls. The box and edge meshes are unit
 * cubes built once under fixed mesh keys and scaled per connection by a coordinate system whose
 * axes are the connection size long.
 */
using System.Drawing;
using System.Linq;
using System.Numerics;
using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;

namespace PrideZa.ModelCoordinator.Renderer.Design
{
	/// <summary>
	/// A connection in the design scene: a box with its edges, a ball, its name and an optional
	/// suggestion bubble.
	/// </summary>
	public sealed class DesignConnectionRenderer : DescribedRendererBase<DesignConnectionViewModel3D>
	{
		/// <summary>
		/// Part ids only need to be distinct within this renderer; FillPart and EdgesPart show the
		/// same cube as a lit solid and as lines.
		/// </summary>
		private const int FillPart = 0;
		private const int EdgesPart = 1;
		private const int BallPart = 2;

		/// <summary>
		/// Labels are numbered apart from parts, so NameLabel 0 and FillPart 0 do not clash.
		/// </summary>
		private const int NameLabel = 0;
		private const int BubbleLabel = 1;

		private static readonly MeshKey BoxKey =
			new MeshKeyBuilder("connection box").Build();

		private static readonly MeshKey EdgesKey =
			new MeshKeyBuilder("connection box edges").Build();

		/// <summary>
		/// Null until the first Describe; after that it holds the look chosen last time, which the
		/// next call passes back to DesignConnectionStyle.Look.
		/// </summary>
		private CalculationStatus? _look;

		public DesignConnectionRenderer(
			AdapterContext context,
			ChangeList changes,
			DesignConnectionViewModel3D viewModel)
			: base(context, changes, viewModel)
		{
		}

		protected override void Describe(Description description)
		{
			description.Reads(ViewModel.Root);

			ModelCoordinatorDesignSceneViewModel3D scene = ViewModel.Scene;
			SceneSettingsViewModel settings = description.Reads(scene.LabelSettings);
			PaletteSettingViewModel palette = description.Reads(Context.Presentation.PaletteSettings);

			double size = ViewModel.Size;

			// Each axis is size long and the origin is zero, so the cube from -0.5 to 0.5 becomes
			// a box of edge size centred on the connection; with size 0.2 it spans -0.1 to 0.1.
			CoordinateSystem where = new CoordinateSystem
			{
				Origin = new Point3D(0, 0, 0),
				AxisX = new Vector3D(size, 0, 0),
				AxisY = new Vector3D(0, size, 0),
				AxisZ = new Vector3D(0, 0, size),
			};

			// The first call has no earlier look and decides from the status and IsDesigned; later
			// calls hand the stored look to Look, so the result can differ for the same status.
			CalculationStatus look = _look is CalculationStatus previous
				? DesignConnectionStyle.Look(ViewModel.CalculationStatus, previous)
				: DesignConnectionStyle.FirstLook(ViewModel.CalculationStatus, ViewModel.IsDesigned);
			_look = look;

			// Palette colours are forced to alpha 255 here; fading is left to FadeAlpha inside the
			// style.
			Color edge = DesignConnectionStyle.EdgeColor(
				ViewModel.IsSelected,
				ViewModel.IsHighlighted,
				ViewModel.SuggestionColor,
				Color.FromArgb(255, palette.Selection),
				Color.FromArgb(255, palette.Highlight),
				look,
				ViewModel.FadeAlpha);

			// A suggestion colour replaces the status fill entirely, and FadeAlpha is not applied
			// to it.
			Color fill = ViewModel.SuggestionColor is Color suggestion
				? DesignConnectionStyle.SuggestionFill(suggestion)
				: DesignConnectionStyle.Fill(look, ViewModel.FadeAlpha);

			bool connectionsVisible = scene.ConnectionsVisible;
			// The box and its edges need both the scene switch and the label setting; the ball has
			// its own rule below.
			bool boxesVisible = connectionsVisible && settings.ConnectionBoxesVisible;

			description.Part(
				FillPart,
				BoxKey,
				Box,
				where,
				ColorVectors.Of(fill),
				SceneCategories.Physical,
				Material.Lit,
				SizeOnScreen.Default,
				pickable: true,
				wanted: boxesVisible);

			description.Part(
				EdgesPart,
				EdgesKey,
				Edges,
				where,
				ColorVectors.Of(edge),
				SceneCategories.Physical,
				Context.Line(DesignConnectionStyle.EdgeWidth(
					ViewModel.IsSelected,
					ViewModel.IsHighlighted,
					ViewModel.SuggestionColor,
					ViewModel.FadeAlpha)),
				SizeOnScreen.Default,
				pickable: true,
				wanted: boxesVisible);

			// The ball is 0.05 across at every connection size and is still gated by the scene's
			// ConnectionsVisible.
			Balls.Describe(
				description,
				BallPart,
				0.05,
				ColorVectors.Of(DesignConnectionStyle.BallColor(ViewModel.IsSelected, look)),
				SceneCategories.Physical,
				connectionsVisible && DesignConnectionStyle.BallShown(ViewModel.IsSelected, settings.ConnectionBoxesVisible));

			// Both labels are dropped for a hidden connection or one on a hidden layer.
			bool named = !ViewModel.IsHidden && ViewModel.Layer.Visible;

			bool running = ViewModel.CalculationStatus == CalculationStatus.Running;

			// While running, the name gets the progress after three spaces, for example "C1
			// 40%"; it sits one size above the centre, half a size above the box top.
			description.Label(
				NameLabel,
				running ? $"{ViewModel.Name}   {ViewModel.CalculationProgressPercent}%" : ViewModel.Name,
				SceneLabels.Member,
				sharedText: false,
				relative: new Point3D(0, 0, size),
				style: SceneLabels.ConnectionStyle(ViewModel.CalculationStatus),
				categories: SceneCategories.Physical,
				visible: named
					&& (settings.ConnectionLabelsVisible
						|| running
						|| ViewModel.KeepLabelVisibleAfterCalculation),
				priority: 0);

			// Without a bubble no BubbleLabel is described at all; with one it takes priority 1
			// against the name's 0.
			if (ViewModel.SuggestionBubble is SuggestionBubble bubble)
			{
				description.Label(
					BubbleLabel,
					bubble.Text,
					SceneLabels.SuggestionBubble,
					sharedText: false,
					relative: bubble.Offset,
					style: SceneLabels.SuggestionBubbleStyle(bubble),
					categories: SceneCategories.Physical,
					visible: named && connectionsVisible,
					priority: 1,
					alignment: SceneLabels.SuggestionBubbleAlignment(bubble.Side),
					offset: bubble.ScreenOffset);
			}
		}

		/// <summary>
		/// A cube from -0.5 to 0.5, centred on the joint.
		/// </summary>
		private static MeshData Box()
		{
			return Meshes.ToMeshData(Primitives.Box(
				new Point3D(-0.5, -0.5, -0.5),
				new Point3D(0.5, 0.5, 0.5), 0u));
		}

		/// <summary>
		/// The twelve edges of the unit cube, as pairs of corner indices.
		/// </summary>
		private static MeshData Edges()
		{
			// Bit 0 of i gives x, bit 1 gives y, bit 2 gives z, each as -0.5 or 0.5; i = 5 (binary
			// 101) gives (0.5, -0.5, 0.5).
			Vector3[] corners = Enumerable.Range(0, 8)
				.Select(i => new Vector3((i & 1) - 0.5f, ((i >> 1) & 1) - 0.5f, ((i >> 2) & 1) - 0.5f))
				.ToArray();

			// Each row pairs corners that differ in one bit: the first row gives the four x edges,
			// the second the four y edges, the third the four z edges, 24 indices in all.
			uint[] edges =
			{
				0u, 1u, 2u, 3u, 4u, 5u, 6u, 7u,
				0u, 2u, 1u, 3u, 4u, 6u, 5u, 7u,
				0u, 4u, 1u, 5u, 2u, 6u, 3u, 7u,
			};

			return MeshData.Lines(corners, edges);
		}
	}
}
