namespace PrideZa.PluginSystem.Common;

/// <summary>A plug-in as its callers see it; Started once its process has answered Hello and Ready.</summary>
public enum PluginStatus
{
    Stopped,
    Starting,
    Started,
    Stopping,
}
