/*
 * Describes a source node by passing its context, view model, name, the scene's label settings and
 * node visibility to the shared analytical node description, adding no parts of its own.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;

namespace PrideZa.ModelCoordinator.Renderer.Source;

// Renders a source analytical node through the shared analytical node helper.
public sealed class SourceAnalyticalNodeRenderer(AdapterContext context, ChangeList changes, SourceNodeViewModel3D viewModel)
	: DescribedRendererBase<SourceNodeViewModel3D>(context, changes, viewModel)
{
	protected override void Describe(Description description)
	{
		AnalyticalNodes.Describe(description, Context, ViewModel, ViewModel.Name,
			ViewModel.Scene.LabelSettings, ViewModel.Scene.NodesVisible);
	}
}
