using PrideZa.CheckbotPlugin.PluginList.Descriptors;

namespace PrideZa.PluginSystem.Common;

/// <summary>
/// A plug-in of the plug-in list: its name (which also names its reservation lock file), how it is started,
/// and whether only one host on the machine may run it at a time.
/// </summary>
public sealed record Plugin(string Name, PluginDriverDescriptor DriverDescriptor, bool IsSingleInstanceOnly = false)
{
    public override string ToString() => Name;
}
