using System;

namespace PrideZa.Common.PresentationLogic.Units;

/// <summary>Tells view models that the display units changed, so they re-format what they show.</summary>
public interface IUnitsChangedNotifier
{
    event Action UnitsChanged;
}

/// <summary>The notifier a host holds: <see cref="NotifyUnitsChanged"/> when the user changes the units.</summary>
public sealed class UnitsChangedNotifier : IUnitsChangedNotifier
{
    public event Action? UnitsChanged;

    public void NotifyUnitsChanged() => UnitsChanged?.Invoke();
}
