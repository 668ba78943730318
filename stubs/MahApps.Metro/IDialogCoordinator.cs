// Stand-in for MahApps.Metro's MahApps.Metro.Controls.Dialogs.IDialogCoordinator (not served here).
// The code base only passes it on and registers it, so it has no members.
namespace MahApps.Metro.Controls.Dialogs
{
    /// <summary>Shows the dialogs of a window's view model.</summary>
    public interface IDialogCoordinator
    {
    }
}
