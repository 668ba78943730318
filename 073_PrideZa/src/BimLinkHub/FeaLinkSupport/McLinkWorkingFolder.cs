using PrideZa.Plugin;
using System.IO;

namespace PrideZa.BimLinkHub.FeaLinkSupport;

/// <summary>
/// The ModelCoordinator per-session working folder under the temporary folder, keyed by the host process id.
/// </summary>
internal static class McLinkWorkingFolder
{
    /// <summary>
    /// CreateDirectory does nothing when the folder already exists, so repeated calls with the same
    /// host pid reuse one folder.
    /// </summary>
    public static string Create(string appFolderName, int hostPid, IPluginLogger logger)
    {
        string runFolder = Path.Combine(Path.GetTempPath(), "PrideZa", "ModelCoordinator", appFolderName, hostPid.ToString());
        Directory.CreateDirectory(runFolder);
        logger.LogInformation($"Project folder set to path: '{runFolder}'");
        return runFolder;
    }
}
