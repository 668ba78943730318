namespace PrideZa.PluginSystem.Common;

/// <summary>What a plug-in told about itself in its Hello.</summary>
public sealed record PluginInfo(string Name, string Description, string Author, string Version);
