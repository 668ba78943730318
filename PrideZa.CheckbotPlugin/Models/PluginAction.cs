namespace PrideZa.CheckbotPlugin.Models;

/// <summary>
/// An action the host asks of one plug-in; it reaches the plug-in as the event it maps to.
/// </summary>
public abstract class PluginAction
{
    public abstract Event Map();
}

/// <summary>An action the host sends to every running plug-in.</summary>
public abstract class PluginBroadcastAction : PluginAction
{
}

public class ActionOpenCheckApplication : PluginAction
{
    public override Event Map() => new EventOpenCheckApplication();
}
