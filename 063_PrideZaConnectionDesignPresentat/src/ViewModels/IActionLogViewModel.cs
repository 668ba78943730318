namespace PrideZa.ConnectionDesign.PresentationLogic.ViewModels;

/// <summary>
/// Receives plain-text messages only; nothing here reads them back.
/// </summary>
public interface IActionLogViewModel
{
    /// <summary>
    /// Add an action into the action log
    /// </summary>
    void LogAction(string message);
}
