namespace PrideZa.PluginSystem.Common;

/// <summary>Something the host does for a plug-in that the host's own observers are told of.</summary>
public abstract record Activity;

/// <summary>A procedure begins: the check application is being opened for the plug-in.</summary>
public sealed record ProcedureBeginActivity : Activity;
