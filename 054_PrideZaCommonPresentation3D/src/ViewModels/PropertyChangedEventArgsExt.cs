using System.ComponentModel;

namespace PrideZa.Common.Presentation3D.ViewModels;

/// <summary>
/// A property change carrying the value before and after it.
/// </summary>
public class PropertyChangedEventArgsExt : PropertyChangedEventArgs
{
    public PropertyChangedEventArgsExt(string? propertyName, object? oldValue, object? newValue)
        : base(propertyName)
    {
        OldValue = oldValue;
        NewValue = newValue;
    }

    /// <summary>Value before the change (null when not known, as for a bulk notification).</summary>
    public object? OldValue { get; }

    /// <summary>Value after the change.</summary>
    public object? NewValue { get; }
}
