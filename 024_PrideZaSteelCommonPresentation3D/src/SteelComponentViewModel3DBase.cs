using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Common base for steel component view-models. Routes highlight notifications to the owning scene.
/// </summary>
public abstract class SteelComponentViewModel3DBase : ViewModel3DBase
{
    /// <summary>
    /// The scene is kept under its steel-component type so that highlight changes can reach
    /// OnPartHighlightChanged.
    /// </summary>
    protected SteelComponentViewModel3DBase(ISteelComponentSceneViewModel3D scene, IIdeaStructuredLogger logger)
        : base(scene, logger)
    {
        Scene = scene;
    }

    public ISteelComponentSceneViewModel3D Scene { get; }

    /// <summary>
    /// Forwards the highlight change to the scene.
    /// </summary>
    protected override void OnHighlightedChanged(bool value) => Scene.OnPartHighlightChanged(this, value);
}
