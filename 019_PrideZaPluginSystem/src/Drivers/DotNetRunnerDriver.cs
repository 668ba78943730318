/*
 * Starts a .NET plugin through a runner executable that sits beside this assembly. It passes the
 * port, the communication id, the descriptor's path and, when set, its class name as options.
 */
using System.Reflection;
using PrideZa.CheckbotPlugin.PluginList.Descriptors;

namespace PrideZa.PluginSystem.Drivers;

internal class DotNetRunnerDriver
{
    const string PluginRunnerPath = "PrideZa.PluginRunner.exe";
    const string PathOption = "path";
    const string ClassNameOption = "class-name";

    public IPluginInstance Start(PluginStartInfo pluginStartInfo)
    {
        var descriptor = (DotNetRunnerDriverDescriptor)pluginStartInfo.DriverDescriptor;
        PluginProcessStartInfo result = new PluginProcessStartInfo(GetPluginRunnerPath(),
                pluginStartInfo.Port, pluginStartInfo.CommunicationId)
            .AddOption(PathOption, descriptor.Path);

        if (!string.IsNullOrEmpty(descriptor.ClassName))
        {
            result = result.AddOption(ClassNameOption, descriptor.ClassName);
        }

        return PluginInstanceStarter.Start(result);
    }

    private static string GetPluginRunnerPath()
    {
        // The runner is resolved against the executing assembly's directory, not the current
        // working directory.
        return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), PluginRunnerPath));
    }
}
