namespace PrideZa.Connections.PresentationLogic.Scene;

using ConModeler.ConnectionPlugIn;

/// <summary>
/// Scene-related options condensed for the scene.
/// See <see cref="ConnectionSceneViewModel"/>.
/// </summary>
/// <param name="PlateLabels">Whether to show plate labels in the scene.</param>
/// <param name="MemberLcs">Whether to show member LCSs in the scene.</param>
/// <param name="LoadsHidden">Whether to hide loads.
/// Note: there is no plate label option in code, so plate labels must be separately controlled by the scene.</param>
public readonly record struct ConnectionSceneOptions(
    bool PlateLabels = false,
    bool MemberLcs = false,
    bool LoadsHidden = false)
{
    /// <summary>
    /// Prepares the options.
    /// </summary>
    /// <param name="setup"><see cref="ConnectionInputModel.Setup"/>.</param>
    /// <returns><see cref="ConnectionSceneOptions"/>.</returns>
    public static ConnectionSceneOptions From(ConnectionDrawingSetup setup) => new(
        setup.DisplayPlateLabel,
        setup.DrawBeamLCS,
        setup is { DisplayLoad: false } or { ActualTaskID: TaskIdent.PreviewStart });
}
