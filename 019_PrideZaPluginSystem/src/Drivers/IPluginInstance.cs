namespace PrideZa.PluginSystem.Drivers;

/// <summary>
/// A started plug-in process. Exited completes when the process ends.
/// </summary>
internal interface IPluginInstance
{
    Task<PluginExitInfo> Exited { get; }

    bool IsRunning();

    /// <summary>Kills the process and waits until it has ended.</summary>
    Task Terminate();
}

/// <summary>
/// How a plug-in process ended: graceful when it exited by itself with code 0.
/// </summary>
internal sealed record PluginExitInfo(int ExitCode, bool Terminated)
{
    public bool IsGraceful => ExitCode == 0 && !Terminated;
}
