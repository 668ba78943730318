using PrideZa.CheckbotPlugin.PluginList.Descriptors;

namespace PrideZa.PluginSystem.Drivers;

/// <summary>
/// Hands a start to the driver of the plug-in's descriptor.
/// </summary>
internal class PluginDriverDispatcher
{
    private readonly DotNetRunnerDriver _dotNetRunnerDriver = new();

    public IPluginInstance Start(PluginStartInfo pluginStartInfo)
    {
        return pluginStartInfo.DriverDescriptor switch
        {
            DotNetRunnerDriverDescriptor => _dotNetRunnerDriver.Start(pluginStartInfo),
            var other => throw new NotSupportedException($"No plugin driver for {other?.GetType().Name ?? "null"}"),
        };
    }
}
