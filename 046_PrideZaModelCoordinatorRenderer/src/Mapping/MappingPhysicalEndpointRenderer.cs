using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Mapping;

namespace PrideZa.ModelCoordinator.Renderer.Mapping;

/// <summary>
/// A 1D member's end shown in the Mapping scene's physical half as a node cross,
/// with the palette selection and highlight colors.
/// </summary>
public sealed class MappingPhysicalEndpointRenderer
    : DescribedRendererBase<MappingPhysicalEndpointViewModel3D>
{
    private const int CrossPart = 0;

    public MappingPhysicalEndpointRenderer(
        AdapterContext context, ChangeList changes, MappingPhysicalEndpointViewModel3D viewModel)
        : base(context, changes, viewModel)
    {
    }

    protected override void Describe(Description description)
    {
        // The value is discarded; the read is kept only so the description depends on the root.
        _ = description.Reads(ViewModel.Root);
        PaletteSettingViewModel palette = description.Reads(Context.Presentation.PaletteSettings);
        // The cross is shown only while 1D elements are visible, and it is redrawn when the
        // palette changes.
        NodeCrosses.Describe(
            description, CrossPart, Context, ViewModel, palette, SceneCategories.Physical,
            ViewModel.Scene.Elements1DVisible);
    }
}
