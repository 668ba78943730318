/*
 * Describes a physical member end as a single node cross part, coloured from the palette and
 * placed in the physical category, shown while the scene shows 1D members.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;

namespace PrideZa.ModelCoordinator.Renderer.Source;

// A member end renders the shared node cross in the physical category.
public sealed class SourcePhysicalEndpointRenderer(AdapterContext context, ChangeList changes, SourcePhysicalEndpointViewModel3D viewModel)
	: DescribedRendererBase<SourcePhysicalEndpointViewModel3D>(context, changes, viewModel)
{
	const int CrossPart = 0;

	protected override void Describe(Description description)
	{
		description.Reads(ViewModel.Root);
		PaletteSettingViewModel palette = description.Reads(Context.Presentation.PaletteSettings);

		// Visibility follows the scene's 1D member setting, not a node setting.
		NodeCrosses.Describe(description, CrossPart, Context, ViewModel, palette,
			SceneCategories.Physical, ViewModel.Scene.Members1DVisible);
	}
}
