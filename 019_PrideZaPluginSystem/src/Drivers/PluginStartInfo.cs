using PrideZa.CheckbotPlugin.PluginList.Descriptors;

namespace PrideZa.PluginSystem.Drivers;

/// <summary>
/// What a driver needs to start a plug-in: its descriptor, the host port the plug-in connects to, and the
/// session id it announces itself with.
/// </summary>
internal sealed record PluginStartInfo(PluginDriverDescriptor DriverDescriptor, int Port, string CommunicationId);
