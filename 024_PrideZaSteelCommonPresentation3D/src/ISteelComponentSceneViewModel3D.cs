namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Scene view model adding visibility flags for steel component types.
/// </summary>
public interface ISteelComponentSceneViewModel3D : Common.Presentation3D.ViewModels.ISceneViewModel3D
{
    /// <summary>
    /// Gets whether connection models shall be visible in the scene.
    /// </summary>
    bool ConnectionsVisible { get; }

    /// <summary>
    /// Gets whether plate models shall be visible in the scene.
    /// </summary>
    bool PlatesVisible { get; }

    /// <summary>
    /// Gets whether plate labels shall be shown in the scene.
    /// </summary>
    bool PlateLabelsVisible { get; }

    /// <summary>
    /// Notifies the scene that the highlight state of a part has changed.
    /// </summary>
    /// <param name="part">The part whose highlight state changed.</param>
    /// <param name="isHighlighted">True when highlighted, false otherwise.</param>
    void OnPartHighlightChanged(SteelComponentViewModel3DBase part, bool isHighlighted);
}
