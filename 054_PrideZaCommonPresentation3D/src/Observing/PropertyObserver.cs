using PrideZa.Common.Presentation3D.ViewModels;
using System.Collections;
using System.Linq.Expressions;
using System.Reflection;

namespace PrideZa.Common.Presentation3D.Observing;

/// <summary>
/// Subscribes to property changes on the leaf of a property selector.
/// When any intermediate in the chain raises PropertyChanged with a property name in the chain,
/// re-evaluates from that level down, re-subscribing to any newly touched objects.
/// Callback invoked only if the leaf value changes as a result.
/// </summary>
public sealed class PropertyObserver<T, TProp> : IPropertyObserver
    where T : INotifyPropertyChangedExt
{
    private readonly T _root;
    private readonly PropertyInfo[] _chain;
    private readonly Action? _onChangedSimple;
    private readonly Action<T>? _onChangedWithSender;
    private readonly Action<T, PropertyChangedEventArgsExt>? _onChangedWithAllProps;
    private readonly Action<PropertyChangedEventArgsExt>[] _handlers;
    private readonly INotifyPropertyChangedExt?[] _owners;
    /// <summary>
    /// At level i, _owners[i] holds property _chain[i] and _values[i] is its value. _handlers[i] is
    /// subscribed on _owners[i]. For x =&gt; x.A.B, the owners are [root, root.A] and the values
    /// are [root.A, root.A.B].
    /// </summary>
    private readonly object?[] _values;

    private TProp? _lastLeaf;
    private bool _disposed;

    /// <summary>
    /// Binds a custom method to the provider changed event
    /// </summary>
    public PropertyObserver(T root, Expression<Func<T, TProp>> selector, Action onChangedSimple)
        : this(root, selector, onChangedSimple, null, null) { }

    /// <summary>
    /// Binds a custom method to the provider/collection changed event
    /// </summary>
    public PropertyObserver(T root, Expression<Func<T, TProp>> selector, Action<T> onChangedWithSender)
        : this(root, selector, null, onChangedWithSender, null) { }


    /// <summary>
    /// Binds a custom method to the provider changed event with arguments
    /// </summary>
    public PropertyObserver(T root, Expression<Func<T, TProp>> selector, Action<T, PropertyChangedEventArgsExt> onChangedWithProperties)
        : this(root, selector, null, null, onChangedWithProperties) { }

    private PropertyObserver(T root, Expression<Func<T, TProp>> selector,
        Action? onChangedSimple,
        Action<T>? onChangeWithSender,
        Action<T, PropertyChangedEventArgsExt>? onChangedWithProperties)
    {
        _onChangedSimple = onChangedSimple;
        _onChangedWithSender = onChangeWithSender;
        _onChangedWithAllProps = onChangedWithProperties;
        if (_onChangedSimple == null && _onChangedWithAllProps == null && _onChangedWithSender == null)
        {
            throw new ArgumentException("Incorrect initialization of onchanged method");
        }
        _root = root ?? throw new ArgumentNullException(nameof(root));
        _chain = GetPropertyChain(selector);
        if (_chain.Length == 0)
        {
            throw new ArgumentException("Selector must access at least one property.", nameof(selector));
        }

        _handlers = new Action<PropertyChangedEventArgsExt>[_chain.Length];
        _owners = new INotifyPropertyChangedExt?[_chain.Length];
        _values = new object?[_chain.Length];

        for (int i = 0; i < _chain.Length; i++)
        {
            // The for variable is shared across iterations, so capturing i directly would give
            // every handler the final index.
            int level = i;
            _handlers[i] = e =>
            {
                // level i handler is only relevant if an intermediate's own property changed
                if (e == null || string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == _chain[level].Name)
                {
                    RefreshFrom(level);
                }
            };
        }

        // Initial evaluation from the root
        EvaluateFrom(0, _root);
        // Only records the starting value. The callback is not invoked during construction.
        _lastLeaf = GetLeaf();
    }

    public object? Value => _lastLeaf;

    /// <summary>
    /// Evaluates the chain starting at <paramref name="start"/>, where
    /// <paramref name="owner"/> is the object holding property chain[start-1]
    /// (or <see cref="_root"/> if start == 0). Detaches/reattaches subscriptions
    /// for every level whose owner reference changed.
    /// </summary>
    private void EvaluateFrom(int start, INotifyPropertyChangedExt? owner)
    {
        for(int i = start; i < _chain.Length; i++)
        {
            // Subscriptions move only when the owner instance changes, so an unchanged level is
            // not subscribed twice.
            if(!ReferenceEquals(_owners[i], owner))
            {
                Detach(i, _chain[i].Name);
                _owners[i] = owner;
                Attach(i, _chain[i].Name);
            }
            _values[i] = owner != null ? _chain[i].GetValue(owner) : null;
            // A null or non-notifying value leaves deeper levels without an owner. They are
            // detached and read as null, and the leaf becomes default.
            owner = _values[i] as INotifyPropertyChangedExt;
        }
    }

    private TProp? GetLeaf()
    {
        return _values[_chain.Length - 1] is TProp typed ? typed : default;
    }

    private void RefreshFrom(int level)
    {
        // Without this check, a change raised after Dispose would reattach handlers through
        // EvaluateFrom.
        if (_disposed)
        {
            return;
        }
        // Re-read the owner's current value at this level — it might itself have changed
        EvaluateFrom(level, _owners[level]);
        var newLeaf = GetLeaf();
        // Uses default equality. A new instance equal to the old one raises nothing.
        if (!EqualityComparer<TProp>.Default.Equals(newLeaf, _lastLeaf))
        {
            var prev = _lastLeaf;
            _lastLeaf = newLeaf;
            var lastProperty = _chain[_chain.Length - 1];
            InvokeOnChanged(lastProperty.Name, prev, newLeaf);
        }
    }

    private void Attach(int level, string propName)
    {
        _owners[level]?.Subscribe(propName, _handlers[level]);
    }

    private void Detach(int level, string propName)
    {
        var owner = _owners[level];
        if (owner != null)
        {
            owner.Unsubscribe(propName, _handlers[level]);
        }
        _owners[level] = null;
    }

    private void InvokeOnChanged(string propertyName, TProp? oldValue, TProp? newValue)
    {
        if (_onChangedSimple != null)
        {
            _onChangedSimple();
        } else if (_onChangedWithSender != null)
        {
            _onChangedWithSender(_root);
        } else if (_onChangedWithAllProps != null)
        {
            // The arguments always carry the leaf property name and values, even when an
            // intermediate property caused the change.
            _onChangedWithAllProps(_root, new PropertyChangedEventArgsExt(propertyName, oldValue, newValue));
        }
    }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }
        for (int i = 0; i < _chain.Length; i++)
        {
            Detach(i, _chain[i].Name);
        }
        _disposed = true;
    }

    private static PropertyInfo[] GetPropertyChain(Expression<Func<T, TProp>> selector)
    {
        var body = selector.Body;
        // Strips casts such as x => (object)x.A so the member access underneath is found.
        while (body is UnaryExpression ue && ue.NodeType == ExpressionType.Convert)
        {
            body = ue.Operand;
        }

        // Members are collected from leaf to root, and the stack pops them in root-first order.
        var nodes = new Stack<MemberExpression>();
        while (body is MemberExpression me)
        {
            nodes.Push(me);
            if (me.Expression == null)
            {
                break;
            }
            body = me.Expression;
        }

        var result = new List<PropertyInfo>(nodes.Count);
        while (nodes.Count > 0)
        {
            var me = nodes.Pop();
            if (me.Member is PropertyInfo pi)
            {
                result.Add(pi);
            }
            else
            {
                // Only properties are accepted. A selector of just x yields an empty chain and is
                // rejected by the constructor.
                throw new ArgumentException($"Member '{me.Member.Name}' is not a property.", nameof(selector));
            }
        }
        return result.ToArray();
    }
}
