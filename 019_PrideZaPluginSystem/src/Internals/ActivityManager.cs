using PrideZa.PluginSystem.Common;

namespace PrideZa.PluginSystem.Internals;

/// <summary>
/// Tells the host's own observers what the host does for a plug-in.
/// </summary>
internal class ActivityManager
{
    private readonly List<Func<Plugin, Activity, Task>> _observers = new();

    public void Subscribe(Func<Plugin, Activity, Task> observer)
    {
        lock (_observers)
        {
            _observers.Add(observer);
        }
    }

    public Task Notify(Plugin plugin, Activity activity)
    {
        Func<Plugin, Activity, Task>[] observers;
        lock (_observers)
        {
            observers = _observers.ToArray();
        }

        return Task.WhenAll(observers.Select(o => o(plugin, activity)));
    }
}
