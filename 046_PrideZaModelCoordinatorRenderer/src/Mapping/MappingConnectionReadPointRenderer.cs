/*
 * Describes a connection read point of the Mapping scene's physical half as a ball of radius 0.05
 * with the read point's label above it. Both parts are shown only while the scene's
 * Elements1DVisible is set, and the label is also hidden while the view model is hidden. The
 * ball's color comes from BallColor, which treats fallback read points apart from the others.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Mapping;
using System.Drawing;

namespace PrideZa.ModelCoordinator.Renderer.Mapping;

/// <summary>
/// A read point of the Mapping scene's physical half – a small ball and the read point's
/// label next to it.
/// </summary>
public sealed class MappingConnectionReadPointRenderer
    : DescribedRendererBase<MappingConnectionReadPointViewModel3D>
{
    private const int BallPart = 0;
    private const int NameLabel = 0;

    public MappingConnectionReadPointRenderer(
        AdapterContext context, ChangeList changes, MappingConnectionReadPointViewModel3D viewModel)
        : base(context, changes, viewModel)
    {
    }

    protected override void Describe(Description description)
    {
        // The value is discarded, and the read is kept only for what it records in the
        // description.
        _ = description.Reads(ViewModel.Root);
        PaletteSettingViewModel palette = description.Reads(Context.Presentation.PaletteSettings);
        bool visible = ViewModel.Scene.Elements1DVisible;
        Balls.Describe(
            description, BallPart, radius: 0.05,
            ColorVectors.Of(BallColor(palette)), SceneCategories.Physical, visible);
        // NamePlace lies 0.1 up, which is twice the ball's radius.
        description.Label(
            NameLabel, ViewModel.Label, SceneLabels.Member, sharedText: false,
            NamePlace, SceneLabels.MemberStyle, SceneCategories.Physical,
            visible && !ViewModel.IsHidden);
    }

    /// <summary>
    /// A fallback point uses the not-snapped styles, taking the marked variant when it is selected
    /// or highlighted. So a selected fallback point gets MarkedNotSnapped rather than
    /// palette.Selection. For any other point, selection takes precedence over highlight, and
    /// highlight over the unmarked style.
    /// </summary>
    private Color BallColor(PaletteSettingViewModel palette)
    {
        bool highlighted = ViewModel.IsReadPointSelected || ViewModel.IsHighlighted;
        if (ViewModel.IsFallback)
        {
            return highlighted ? ReadPointStyle.MarkedNotSnapped : ReadPointStyle.NotSnapped;
        }

        return ViewModel.IsReadPointSelected
            ? palette.Selection
            : ViewModel.IsHighlighted
                ? palette.Highlight
                : ReadPointStyle.Unmarked;
    }

    /// <summary>
    /// Just above the ball, so the label reads cleanly off it.
    /// </summary>
    private static readonly Point3D NamePlace = new(0, 0, 0.1);
}
