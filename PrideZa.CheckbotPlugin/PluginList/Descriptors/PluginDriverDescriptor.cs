namespace PrideZa.CheckbotPlugin.PluginList.Descriptors;

/// <summary>
/// How a plug-in of the plug-in list is started; each driver has its own descriptor.
/// </summary>
public abstract record PluginDriverDescriptor;

/// <summary>
/// A .NET plug-in started by the plug-in runner: the assembly at Path, and the class ClassName in it (when
/// empty, the runner takes the one class that implements ICheckbotPlugin).
/// </summary>
public record DotNetRunnerDriverDescriptor(string Path, string ClassName = null) : PluginDriverDescriptor;
