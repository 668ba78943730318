/*
 * Hands the whole description of a mapping analytical node to AnalyticalNodes.Describe, passing
 * its name, the scene's label settings and the scene's NodesVisible flag.
 */
using PrideZa.Common.Renderer.Adapter;
using PrideZa.ModelCoordinator.Renderer.Source;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Mapping;

namespace PrideZa.ModelCoordinator.Renderer.Mapping;

/// <summary>
/// An analytical node of the Mapping scene, with its name label.
/// </summary>
public sealed class MappingAnalyticalNodeRenderer
    : DescribedRendererBase<MappingNodeViewModel3D>
{
    public MappingAnalyticalNodeRenderer(
        AdapterContext context, ChangeList changes, MappingNodeViewModel3D viewModel)
        : base(context, changes, viewModel)
    {
    }

    protected override void Describe(Description description)
    {
        // Visibility follows NodesVisible, not the Elements1DVisible flag used by the other
        // mapping renderers.
        AnalyticalNodes.Describe(
            description, Context, ViewModel, ViewModel.Name, ViewModel.Scene.LabelSettings, ViewModel.Scene.NodesVisible);
    }
}
