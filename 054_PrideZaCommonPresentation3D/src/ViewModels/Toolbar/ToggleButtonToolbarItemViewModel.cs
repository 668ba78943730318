using System;
using System.ComponentModel;
using System.Linq.Expressions;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels.Toolbar;

/// <summary>
/// A checkable toolbar item - the non generic base exists so rendering just checks
/// <see cref="IsToggled"/> without ever having to know the source type.
/// </summary>
public abstract class ToggleButtonToolbarItemViewModel : ToolbarItemViewModelBase
{
    /// <summary>Toggle state of the item.</summary>
    public abstract bool IsToggled { get; }

    protected ToggleButtonToolbarItemViewModel(IIdeaStructuredLogger logger) : base(logger)
    {
    }
}

/// <summary>
/// A toolbar item grabbing its checked state via <see cref="Func{TSource, TResult}">Func</see> from a
/// property on the settings and reacting to its changes. Bind it to the option store (e.g. the camera
/// settings) so the flag is owned rather than mirrored in the view model.
/// </summary>
public class ToggleButtonToolbarItemViewModel<TSource> : ToggleButtonToolbarItemViewModel
    where TSource : INotifyPropertyChanged
{
    private readonly TSource _source;
    private readonly Func<TSource, bool> _getter;
    /// <summary>
    /// Change notifications are filtered by this name, so only this property or a bulk notification
    /// raises IsToggled.
    /// </summary>
    private readonly string _propertyName;

    /// <summary>Binds the items using a <see cref="Expression{TDelegate}">member</see> selector.</summary>
    public ToggleButtonToolbarItemViewModel(IIdeaStructuredLogger logger, TSource source,
        Expression<Func<TSource, bool>> selector)
        : this(logger, source, MemberName(selector), selector.Compile())
    {
    }

    /// <param name="propertyName">property of <paramref name="source"/> the state depends on.</param>
    public ToggleButtonToolbarItemViewModel(IIdeaStructuredLogger logger, TSource source, string propertyName,
        Func<TSource, bool> isToggled) : base(logger)
    {
        _source = source;
        _propertyName = propertyName;
        _getter = isToggled;
        // The source holds only a weak reference to this item, so the item can be collected once it
        // is no longer used; the handler then removes itself on the next change.
        _source.PropertyChanged += WeakHandler(this, _source);
    }

    private static PropertyChangedEventHandler WeakHandler(ToggleButtonToolbarItemViewModel<TSource> item, TSource source)
    {
        var weak = new WeakReference<ToggleButtonToolbarItemViewModel<TSource>>(item);
        PropertyChangedEventHandler handler = null!;
        handler = (sender, e) =>
        {
            if (weak.TryGetTarget(out var target))
                target.OnSourcePropertyChanged(sender, e);
            else
                source.PropertyChanged -= handler;
        };
        return handler;
    }

    private static string MemberName(Expression<Func<TSource, bool>> selector)
    {
        // Only a plain member access is accepted. Something like c => c.A == x is not a
        // MemberExpression and throws, while c.A.B passes but only B is watched.
        return (selector.Body as MemberExpression
            ?? throw new ArgumentException("Selector must be a simple property access", nameof(selector))).Member.Name;
    }

    private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // an empty property name is a bulk "reload all" notification
        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == _propertyName)
        {
            RaisePropertyChanged(nameof(IsToggled));
        }
    }

    /// <summary>
    /// The state is evaluated on every read and never cached, so it always reflects the source.
    /// </summary>
    public override bool IsToggled => _getter(_source);
}
