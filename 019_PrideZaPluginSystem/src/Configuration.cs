namespace PrideZa.PluginSystem;

/// <summary>
/// Settings of the plug-in host.
/// </summary>
public class Configuration
{
    /// <summary>
    /// The loopback TCP port the host listens on and hands to every plug-in it starts. 0 takes a free port,
    /// which the host writes back here once it listens.
    /// </summary>
    public int Port { get; set; }

    /// <summary>How long a plug-in may take to answer an event before it counts as not responding.</summary>
    public TimeSpan ResponseTimeout { get; set; } = TimeSpan.FromSeconds(30);
}
