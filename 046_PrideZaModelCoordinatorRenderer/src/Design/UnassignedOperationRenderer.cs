/*
 * Draws an unassigned operation as a 0.1-radius ball at its position, and only when that position
 * is known. It is tinted with the palette's selection color while selected, otherwise its
 * highlight color while highlighted, and otherwise the unbuilt highlight color. Its visibility
 * follows the ConnectionDesignVisible label setting.
 */
using PrideZa.Common.Renderer.Adapter;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;

namespace PrideZa.ModelCoordinator.Renderer.Design;

/// <summary>An unassigned operation with known coordinates: a small ball at its position.</summary>
public sealed class UnassignedOperationRenderer
	: DescribedRendererBase<UnassignedOperationViewModel3D>
{
	private const int BallPart = 0;
	private const double Radius = 0.1;

	public UnassignedOperationRenderer(AdapterContext context, ChangeList changes,
		UnassignedOperationViewModel3D viewModel) : base(context, changes, viewModel)
	{
	}

	protected override void Describe(Description description)
	{
		// Returning here, before any read, means nothing at all is described for an operation with
		// an unknown position.
		if (!ViewModel.HasKnownPosition)
			return;
		Presentation3D.ViewModels.SceneSettingsViewModel setting =
			description.Reads(ViewModel.Scene.LabelSettings);
		var palette = description.Reads(Context.Presentation.PaletteSettings);
		// Selection wins over highlight when both are set.
		System.Drawing.Color tint = ViewModel.IsSelected ? palette.Selection
			: ViewModel.IsHighlighted ? palette.Highlight
			: DesignPartColorHelpers.UnbuiltHighlightColor;
		Balls.Describe(description, BallPart, Radius, ColorVectors.Of(tint),
			SceneCategories.Physical, setting.ConnectionDesignVisible);
	}
}
