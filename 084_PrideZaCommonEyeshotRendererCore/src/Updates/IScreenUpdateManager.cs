using System.Collections.Generic;

namespace PrideZa.Common.EyeshotRenderer.Core.Updates;

/// <summary>
/// These methods ask for work rather than doing it. A render refreshes what is shown, while a
/// regenerate rebuilds the scene from current data.
/// </summary>
public interface IScreenUpdateManager
{

    /// <summary>
    /// Asks scene to be actualized with current data.
    /// </summary>
    void RequestRender();

    /// <summary>
    /// Asks scene to be regenerated with current data.
    /// </summary>
    void RequestRegenerate();

    /// <summary>
    /// This method is to be called whenever a change is made in the scene that requires an update.
    /// </summary>
    void AddChange(SceneUpdateItem change);

    /// <summary>
    /// This method is to be called whenever a change is made in the scene that requires an update.
    /// </summary>
    void AddChanges(IEnumerable<SceneUpdateItem> changes);

    /// <summary>
    /// Asks camera to resets itself to default position.
    /// </summary>
    void RequestCameraReset();
}
