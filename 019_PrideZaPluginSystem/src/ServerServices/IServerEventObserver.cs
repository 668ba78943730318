using PrideZa.CheckbotPlugin.Models;

namespace PrideZa.PluginSystem.ServerServices;

/// <summary>
/// A plug-in's subscription to its events. OnNext completes when the plug-in took the event and throws
/// when it refused it, did not answer or is gone.
/// </summary>
internal interface IServerEventObserver
{
    Task OnNext(Event evt);
}
