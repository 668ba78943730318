using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;

namespace PrideZa.ModelCoordinator.Presentation3D.Styles;

/// <summary>Colours of the objects of a disabled scene.</summary>
public static class DisabledSceneColors
{
	public static Color Member { get; } = Color.FromArgb(255, 200, 200, 200);

	public static Color ReferenceLine { get; } = Color.FromArgb(255, 160, 160, 160);
}

public static class PhysicalMemberColors
{
	public static Color Solid { get; } = Color.FromArgb(255, 178, 190, 204);

	public static Color ReferenceLine { get; } = Color.FromArgb(255, 40, 40, 40);
}

public static class AnalyticalMemberColors
{
	public static Color Solid { get; } = Color.FromArgb(255, 120, 170, 220);

	public static Color ReferenceLine { get; } = Color.FromArgb(255, 20, 80, 160);
}

public static class AnalyticalMember2DStyle
{
	public static Color Color { get; } = Color.FromArgb(255, 90, 160, 110);
}

/// <summary>Colours the mapping gives members: picked, mapped, and the material normalization added.</summary>
public static class MappingColors
{
	public static Color Picked { get; } = Color.FromArgb(255, 230, 120, 20);

	public static Color Mapped { get; } = Color.FromArgb(255, 40, 170, 80);

	public static Color AddedMaterial { get; } = Color.FromArgb(255, 60, 140, 230);
}

/// <summary>Colours of a connection's read point: snapped or not, marked or not.</summary>
public static class ReadPointStyle
{
	public static Color Unmarked { get; } = Color.FromArgb(255, 90, 90, 90);

	public static Color NotSnapped { get; } = Color.FromArgb(255, 220, 60, 40);

	public static Color MarkedNotSnapped { get; } = Color.FromArgb(255, 255, 120, 90);
}

public static class NodeCrossStyle
{
	public static Color Color { get; } = Color.FromArgb(255, 20, 20, 20);
}

/// <summary>Text and background colours of the scene labels.</summary>
public static class SceneLabelLook
{
	public static Color Text { get; } = Color.FromArgb(255, 30, 30, 30);

	public static Color ColouredBackgroundText { get; } = Color.White;

	public static Color LargeBackground { get; } = Color.FromArgb(200, 255, 255, 255);

	public static Color SmallBackground { get; } = Color.FromArgb(160, 255, 255, 255);

	public static Color ForcesBackground { get; } = Color.FromArgb(200, 70, 70, 70);

	public static Color PassedBackground { get; } = Color.FromArgb(230, 40, 150, 60);

	public static Color FailedBackground { get; } = Color.FromArgb(230, 200, 40, 40);
}

/// <summary>Colours of the two curves of a force diagram.</summary>
public static class InternalForcesColors
{
	public static Color Minima { get; } = Color.FromArgb(255, 30, 90, 220);

	public static Color Maxima { get; } = Color.FromArgb(255, 220, 40, 40);
}

/// <summary>Scales force diagrams so the largest value is drawn <see cref="Length"/> long.</summary>
public static class ForceDiagramScale
{
	/// <summary>Drawn length of the largest value, in metres.</summary>
	public const double Length = 1.0;

	/// <summary>Metres per unit of force; 0 when there is no force (or no diagram) to scale.</summary>
	public static double Fit(double maximum)
		=> double.IsFinite(maximum) && maximum > 1e-12 ? Length / maximum : 0;
}

/// <summary>Colours of the design members.</summary>
public static class DesignMemberColors
{
	public static Color ReferenceLine { get; } = Color.FromArgb(255, 40, 40, 40);

	/// <summary>The suggestion's colour while a design suggestion concerns the member, else the palette's member colour.</summary>
	public static Color Body(Color? suggestion, Color members) => suggestion ?? members;
}

/// <summary>Colours the design parts share and how a scene's view type changes them.</summary>
public static class DesignPartColorHelpers
{
	/// <summary>Alpha of a part drawn see-through.</summary>
	public const int SeeThroughAlpha = 90;

	public static Color UnbuiltHighlightColor { get; } = Color.FromArgb(255, 255, 140, 0);

	public static Color StiffeningMemberColor { get; } = Color.FromArgb(255, 150, 170, 190);

	/// <summary>A part taking part in a negative volume: red, see-through unless <paramref name="opaque"/>.</summary>
	public static Color NegativeVolumeColor(bool opaque) => Color.FromArgb(opaque ? 255 : SeeThroughAlpha, 220, 60, 60);

	/// <summary>A plate made from a source member: the member colour, greyed in a disabled scene.</summary>
	public static Color SourceMemberColor(ISceneViewModel3D scene)
		=> scene.IsDisabled ? Color.FromArgb(255, 200, 200, 200) : PhysicalMemberColors.Solid;

	/// <summary>
	/// The colour as the scene's view type draws it: see-through in the transparent view, and whenever
	/// <paramref name="solidView"/> says the view does not show the part as a solid.
	/// </summary>
	public static Color ApplyViewType(this Color color, ISceneViewModel3D scene, bool solidView)
		=> !solidView || scene.ViewType == SceneViewType.Transparent
			? Color.FromArgb(Math.Min((int)color.A, SeeThroughAlpha), color)
			: color;
}

/// <summary>How a connection's box shows its calculation state, its selection and a design suggestion.</summary>
public static class DesignConnectionStyle
{
	private static Color Of(CalculationStatus look) => look switch
	{
		CalculationStatus.Passed => Color.FromArgb(255, 40, 150, 60),
		CalculationStatus.Failed => Color.FromArgb(255, 200, 40, 40),
		CalculationStatus.NotCalculated => Color.FromArgb(255, 120, 120, 120),
		CalculationStatus.Running => Color.FromArgb(255, 60, 120, 200),
		_ => Color.FromArgb(255, 170, 170, 170),
	};

	/// <summary>The look of a box drawn for the first time: a running calculation shows as not yet calculated.</summary>
	public static CalculationStatus FirstLook(CalculationStatus status, bool isDesigned)
		=> status switch
		{
			CalculationStatus.Running or CalculationStatus.NotCalculated => isDesigned ? CalculationStatus.NotCalculated : CalculationStatus.NotDesigned,
			_ => status,
		};

	/// <summary>The look after a change: while a calculation runs the box keeps its previous look.</summary>
	public static CalculationStatus Look(CalculationStatus status, CalculationStatus previous)
		=> status == CalculationStatus.Running ? previous : status;

	public static Color Fill(CalculationStatus look, double fadeAlpha)
		=> Color.FromArgb((int)Math.Round(60 * fadeAlpha), Of(look));

	public static Color SuggestionFill(Color suggestion) => Color.FromArgb(90, suggestion);

	public static Color EdgeColor(bool isSelected, bool isHighlighted, Color? suggestion, Color selection, Color highlight,
		CalculationStatus look, double fadeAlpha)
	{
		Color edge = isSelected ? selection
			: isHighlighted ? highlight
			: suggestion ?? Of(look);
		return Color.FromArgb((int)Math.Round(edge.A * fadeAlpha), edge);
	}

	/// <summary>Selected, highlighted and suggested boxes get thicker edges, unless faded.</summary>
	public static float EdgeWidth(bool isSelected, bool isHighlighted, Color? suggestion, double fadeAlpha)
		=> fadeAlpha < 1 ? 1f : isSelected || isHighlighted || suggestion != null ? 2f : 1f;

	public static Color BallColor(bool isSelected, CalculationStatus look)
		=> isSelected ? Color.FromArgb(255, 255, 200, 0) : Of(look);

	/// <summary>The ball marks the connection where no box does, and a selected one always.</summary>
	public static bool BallShown(bool isSelected, bool boxesVisible) => isSelected || !boxesVisible;
}
