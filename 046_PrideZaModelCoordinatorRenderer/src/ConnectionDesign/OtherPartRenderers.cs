/*
 * Describes three connection design parts for the renderer: a weld as a cylinder along its line, a
 * work plane as a thin see-through square, and a solid block as its outline extruded upward. Each
 * Describe records its reads, returns without a part on degenerate geometry, and otherwise adds
 * one lit physical part at index 0. That part is keyed by its build inputs and shown by
 * ConnectionDesignVisible. PartColors gives all three their colour.
 */
using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign;

namespace PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

/// <summary>The colour of a connection design part: selection, highlight, unbuilt, else its own, as the view type shows it.</summary>
internal static class PartColors
{
	public static Color Of(ConnectionDesignPartViewModel3DBase part, PaletteSettingViewModel palette, Color own)
	{
		// The tests run in order, so the first set flag wins: a selected unbuilt part shows the
		// selection colour, and the own colour applies only when no flag is set.
		Color role = part.IsSelected ? palette.Selection
			: part.IsHighlighted ? palette.Highlight
			: part.IsUnbuilt ? DesignPartColorHelpers.UnbuiltHighlightColor
			: own;
		return DesignPartColorHelpers.ApplyViewType(role, part.Scene, true);
	}
}

/// <summary>A weld: a round bead as thick as the weld along its line.</summary>
public sealed class WeldRenderer(AdapterContext context, ChangeList changes, WeldViewModel3D viewModel)
	: DescribedRendererBase<WeldViewModel3D>(context, changes, viewModel)
{
	private const int BeadPart = 0;

	protected override void Describe(Description description)
	{
		// The reads come before the early return, so the description depends on them even when it
		// adds no part.
		description.Reads(ViewModel.Root);
		var settings = description.Reads(ViewModel.Scene.LabelSettings);
		var palette = description.Reads(Context.Presentation.PaletteSettings);

		Vector3D line = ViewModel.Line.EndPoint - ViewModel.Line.StartPoint;
		if (line.Magnitude < PartCuts.Tolerance || ViewModel.Thickness <= 0)
		{
			return;
		}

		// The bead runs along z of a frame whose z is the weld line.
		Vector3D axis = line.Normalize;
		// The helper is world z unless the weld lies within about 26° of z (|z| ≥ 0.9), where
		// world x is taken instead. Its cross product with the axis is then always at least about
		// 0.43 long before it is normalised.
		Vector3D across = ((Math.Abs(axis.DirectionZ) < 0.9 ? new Vector3D(0, 0, 1) : new Vector3D(1, 0, 0)) * axis).Normalize;
		var frame = new CoordinateSystem { Origin = ViewModel.Line.StartPoint, AxisX = across, AxisY = axis * across, AxisZ = axis };
		// The radius is half the thickness and the length is the weld's: a weld 6 thick and 200
		// long gives radius 3 and length 200.
		var bead = new Cylinders.Inputs(ViewModel.Thickness / 2, line.Magnitude, 8);
		description.Part(BeadPart, Cylinders.Key(bead), bead, Cylinders.Build, frame,
			ColorVectors.Of(PartColors.Of(ViewModel, palette, palette.Welds)), SceneCategories.Physical, Material.Lit,
			SizeOnScreen.Default, true, settings.ConnectionDesignVisible);
	}
}

/// <summary>A work plane: a see-through square on its LCS plane.</summary>
public sealed class WorkPlaneRenderer(AdapterContext context, ChangeList changes, WorkPlaneViewModel3D viewModel)
	: DescribedRendererBase<WorkPlaneViewModel3D>(context, changes, viewModel)
{
	private const int SquarePart = 0;

	/// <summary>Alpha of the plane's fill.</summary>
	private const int Alpha = 60;

	protected override void Describe(Description description)
	{
		description.Reads(ViewModel.Root);
		var settings = description.Reads(ViewModel.Scene.LabelSettings);
		var palette = description.Reads(Context.Presentation.PaletteSettings);

		double half = ViewModel.Size / 2;
		if (half <= 0)
		{
			return;
		}

		Point2D[] corners = [new(-half, -half), new(half, -half), new(half, half), new(-half, half)];
		// Each corner joins the next, and (i + 1) % 4 turns index 3 back to 0, closing the square;
		// a Size of 2 puts the corners at ±1.
		Region2D square = new(new PolyLine2D([.. corners.Select((corner, i) => (Segment2D)new LineSegment2D(corner, corners[(i + 1) % corners.Length]))]));
		// Thin as the analytical 2D members are, and centred on the plane.
		var plane = new ExtrudedRegions.Inputs(square, -5E-6, 1E-5, []);
		Color color = PartColors.Of(ViewModel, palette, palette.Plates);
		// Alpha is the lower of the colour's own and 60: an opaque 255 becomes 60, while 30 stays
		// 30.
		description.Part(SquarePart, ExtrudedRegions.Key(plane), plane, ExtrudedRegions.Build, CoordinateSystem.Default,
			ColorVectors.Of(Color.FromArgb(Math.Min((int)color.A, Alpha), color)), SceneCategories.Physical, Material.Lit,
			SizeOnScreen.Default, true, settings.ConnectionDesignVisible);
	}
}

/// <summary>A solid block: its outline extruded up from its LCS plane.</summary>
public sealed class SolidBlockRenderer(AdapterContext context, ChangeList changes, SolidBlockViewModel3D viewModel)
	: DescribedRendererBase<SolidBlockViewModel3D>(context, changes, viewModel)
{
	private const int SolidPart = 0;

	protected override void Describe(Description description)
	{
		description.Reads(ViewModel.Root);
		var settings = description.Reads(ViewModel.Scene.LabelSettings);
		var palette = description.Reads(Context.Presentation.PaletteSettings);

		if (ViewModel.Height <= 0)
		{
			return;
		}

		var block = new ExtrudedRegions.Inputs(ViewModel.Outline, 0, ViewModel.Height, []);
		description.Part(SolidPart, ExtrudedRegions.Key(block), block, ExtrudedRegions.Build, CoordinateSystem.Default,
			ColorVectors.Of(PartColors.Of(ViewModel, palette, palette.Concrete)), SceneCategories.Physical, Material.Lit,
			SizeOnScreen.Default, true, settings.ConnectionDesignVisible);
	}
}
