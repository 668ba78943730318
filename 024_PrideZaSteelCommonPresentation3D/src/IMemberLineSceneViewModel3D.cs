namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Scene view model that supports member line visibility and highlight changes.
/// </summary>
public interface IMemberLineSceneViewModel3D : Common.Presentation3D.ViewModels.ISceneViewModel3D
{
    /// <summary>
    /// Gets whether member lines shall be visible in the scene.
    /// </summary>
    bool MemberLinesVisible { get; }

    /// <summary>
    /// Notifies the scene that the highlight state of a member line has changed.
    /// </summary>
    void OnMemberLineHighlightChanged(MemberLineViewModel3D line, bool isHighlighted);
}
