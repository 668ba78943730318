using System.Diagnostics;
using PrideZa.Diagnostics;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare;

/// <summary>
/// Opens the comparison folder in Explorer at the end of the command.
/// </summary>
public sealed class ExplorerFolderOpener : IFolderOpener
{
    /// <summary>The diagnostics logger of the comparison.</summary>
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.report.scenecompare");

    /// <inheritdoc/>
    public void Open(string folder)
    {
        // Any failure is logged as a warning and swallowed, so opening the folder can never fail
        // the command.
        try
        {
            var info = new ProcessStartInfo(folder)
            {
                // a folder path is not an executable path, the shell has to open it
                UseShellExecute = true,
            };
            // The using only disposes the process handle; the opened window stays. Process.Start
            // can return null with shell execute, and a using over null does nothing.
            using (Process.Start(info))
            {
            }
        }
        catch (Exception e)
        {
            // A desktop session normally has a file manager, so this fails only in an unusual one - keep it out of the comparison.
            ideaLogger.LogWarning($"Opening '{folder}' in Explorer failed", e);
        }
    }
}
