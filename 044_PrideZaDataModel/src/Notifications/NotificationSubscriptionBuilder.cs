using PrideZa.DataModel.Internal;
using System.Reflection;
using System.Collections.Immutable;
using System.Linq.Expressions;

namespace PrideZa.DataModel.Notifications;

/// <summary>
/// Builds a notification subscription out of per-type handlers, so a subscriber declares what it
/// wants to be told about. Name what you want per entity type with <see cref="On{T}()"/>, and
/// finish with <see cref="Subscribe(NotificationExecution)"/>.
/// </summary>
public sealed class NotificationSubscriptionBuilder
{
    private readonly INotifications _notifications;
    private Func<DataChanges, CancellationToken, Task>? _onSelected;
    private readonly List<TypedHandlers> _typedHandlers = [];

    internal NotificationSubscriptionBuilder(INotifications notifications)
    {
        _notifications = notifications;
    }

    /// <summary>
    /// Sets the handler that receives the selected part of each change set. Optional.
    /// </summary>
    /// <param name="handler">The handler to invoke when a change set is delivered.</param>
    /// <returns>This builder, so calls can be chained.</returns>
    public NotificationSubscriptionBuilder OnSelected(Func<DataChanges, CancellationToken, Task> handler)
    {
        _onSelected = handler;
        return this;
    }

    /// <summary>
    /// Starts the handlers for entities of type <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">The entity type to select.</typeparam>
    /// <returns>A builder for this type's handlers.</returns>
    public TypedEntityHandlerBuilder<T> On<T>() where T : Entity =>
        AddTyped<T>(new EntitySelector(typeof(T), Instance: null));

    /// <summary>
    /// Starts the handlers for entities of type <typeparamref name="T"/> with the identity
    /// <paramref name="id"/>.
    /// </summary>
    /// <typeparam name="T">The entity type.</typeparam>
    /// <param name="id">The identity the selected entities must have.</param>
    /// <returns>A builder for this type's handlers.</returns>
    public TypedEntityHandlerBuilder<T> On<T>(Guid id) where T : Entity =>
        AddTyped<T>(new EntitySelector(typeof(T), id));

    private TypedEntityHandlerBuilder<T> AddTyped<T>(EntitySelector selector) where T : Entity
    {
        var handlers = new TypedHandlers { Selector = selector };
        _typedHandlers.Add(handlers);
        return new TypedEntityHandlerBuilder<T>(this, handlers);
    }

    /// <summary>
    /// Subscribes the handlers chosen so far, and keeps them subscribed until the returned
    /// disposable is disposed.
    /// </summary>
    /// <remarks>
    /// Each change set is delivered in order: added entities, updated entities, removed identities,
    /// then the dirty handlers, and last the handler set with <see cref="OnSelected"/>, which
    /// receives only the selected part of the change set and is skipped when nothing was selected.
    /// </remarks>
    /// <param name="notificationExecution">How and where handlers run plus notification creation defaults.</param>
    /// <returns>A disposable that ends the subscription.</returns>
    public IDisposable Subscribe(NotificationExecution notificationExecution)
    {
        // Selectors are captured here in handler order. Dispatch treats updates[i] as belonging to
        // _typedHandlers[i], so the two orders must line up.
        var selection = new ChangeSelection(_typedHandlers.Select(h => h.Selector).ToArray());
        return _notifications.Subscribe((changes, cancellationToken) => Dispatch(changes, selection, cancellationToken), notificationExecution, selection);
    }

    /// <summary>
    /// Delivers one change set in a fixed order: added, updated, removed, dirty, then OnSelected.
    /// All but the last run synchronously, so an exception from one handler stops the later ones
    /// for this change set.
    /// </summary>
    private Task Dispatch(DataChanges changes, ChangeSelection selection, CancellationToken cancellationToken)
    {
        // This check comes before any handler runs, so a change set without an accessor delivers
        // nothing rather than part of the change.
        if (changes.Accessor is null && _typedHandlers.Any(h => h.Selector.Reports))
        {
            throw new InvalidOperationException("A subtree or dependents clause reads the snapshot a change set carries, and this one was built without it.");
        }

        // Evaluate each update predicate once, and reuse the answer for every handler below.
        IReadOnlyList<(Entity Entity, string[] Properties)>[] updates = selection.UpdatedByClause(
            changes,
            _typedHandlers.Select(h => h.Updated is not null || h.Dirty is not null || _onSelected is not null).ToArray());

        // The outer loop is over entities and the inner over handlers. Added entities therefore
        // arrive in change-set order, and every handler that matches an entity receives it.
        foreach (var (id, entity) in changes.Added)
        {
            foreach (var handlers in _typedHandlers)
            {
                if (handlers.Added is not null && handlers.Selector.Matches(id, entity.GetType()))
                {
                    handlers.Added(entity);
                }
            }
        }

        // Unlike added and removed, updates are not filtered by Matches here; the list for handler
        // i is delivered as is.
        for (int i = 0; i < _typedHandlers.Count; i++)
        {
            if (_typedHandlers[i].Updated is { } updated)
            {
                foreach (var (entity, properties) in updates[i])
                {
                    updated(entity, properties);
                }
            }
        }

        foreach (var (id, type) in changes.Removed)
        {
            foreach (var handlers in _typedHandlers)
            {
                if (handlers.Removed is not null && handlers.Selector.Matches(id, type))
                {
                    handlers.Removed(id);
                }
            }
        }

        for (int i = 0; i < _typedHandlers.Count; i++)
        {
            if (_typedHandlers[i].Dirty is { } dirty)
            {
                DispatchDirty(_typedHandlers[i].Selector, dirty, changes, updates[i]);
            }
        }

        // Only this handler's task is returned to the caller. It is skipped when SelectedOf
        // returns null.
        if (_onSelected is not null && SelectedOf(changes, updates, selection) is { } selected)
        {
            return _onSelected(selected, cancellationToken);
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Returns null when nothing in the change set was selected, so OnSelected is never called with
    /// an empty set. Updates come from every handler's list, which is why the flags passed to
    /// UpdatedByClause are all true once _onSelected is set.
    /// </summary>
    private static DataChanges? SelectedOf(
        DataChanges changes,
        IReadOnlyList<(Entity Entity, string[] Properties)>[] updates,
        ChangeSelection selection)
    {
        // Keyed by identity, so an entity selected by several handlers is added once.
        Dictionary<Guid, Entity> added = [];
        foreach (var (id, entity) in changes.Added)
        {
            if (selection.Selects(id, entity.GetType()))
            {
                added[id] = entity;
            }
        }

        // One entry per entity: a later update replaces an earlier one only when the earlier
        // one named no properties.
        Dictionary<Guid, EntityUpdates> edited = [];
        foreach (var list in updates)
        {
            foreach (var (entity, properties) in list)
            {
                // Example: handler 0 lists (e, []) and handler 1 lists (e, ["Name"]), so the entry
                // ends as ["Name"]. Had handler 0 listed ["Size"], handler 1's ["Name"] would be
                // dropped.
                if (!edited.TryGetValue(entity.Id, out var joined) || joined.PropertiesChanged.Length == 0)
                {
                    edited[entity.Id] = new EntityUpdates(entity, properties);
                }
            }
        }

        Dictionary<Guid, Type> removed = [];
        foreach (var (id, type) in changes.Removed)
        {
            if (selection.Selects(id, type))
            {
                removed[id] = type;
            }
        }

        return added.Count == 0 && edited.Count == 0 && removed.Count == 0
            ? null
            : DataChanges.Subset(
                changes,
                added,
                edited,
                removed,
                changes.Accessor);
    }

    /// <summary>
    /// Builds one delivery per handler from the added and updated entities, minus anything removed
    /// in the same change set. The handler is not called when both results are empty.
    /// </summary>
    private static void DispatchDirty(
        EntitySelector selector,
        Action<IReadOnlyList<Entity>, IReadOnlyList<Guid>> handler,
        DataChanges changes,
        IReadOnlyList<(Entity Entity, string[] Properties)> updates)
    {
        // Dedupes by identity; a later entry for the same entity replaces an earlier one.
        Dictionary<Guid, Entity> changed = [];
        foreach (var (id, entity) in changes.Added)
        {
            if (selector.Matches(id, entity.GetType()))
            {
                changed[id] = entity;
            }
        }

        // Updates are taken without a Matches check, and an update for an entity that was also
        // added replaces the added instance.
        foreach (var (entity, _) in updates)
        {
            changed[entity.Id] = entity;
        }

        List<Guid> gone = [];
        foreach (var (id, type) in changes.Removed)
        {
            if (selector.Matches(id, type))
            {
                gone.Add(id);
                // Removal wins. An entity added and removed in one change set appears only in
                // gone.
                changed.Remove(id);
            }
        }

        if (changed.Count > 0 || gone.Count > 0)
        {
            handler([.. changed.Values], gone);
        }
    }
}

/// <summary>
/// Builds the handlers for one entity type, within <see cref="NotificationSubscriptionBuilder.On{T}()"/>.
/// </summary>
/// <typeparam name="T">The entity type the handlers are about.</typeparam>
public sealed class TypedEntityHandlerBuilder<T> where T : Entity
{
    private readonly NotificationSubscriptionBuilder _parent;
    private readonly TypedHandlers _handlers;

    /// <summary>
    /// The handlers object is shared with the parent, so every change made here, including a
    /// replaced Selector, is what the parent dispatches.
    /// </summary>
    internal TypedEntityHandlerBuilder(NotificationSubscriptionBuilder parent, TypedHandlers handlers)
    {
        _parent = parent;
        _handlers = handlers;
    }

    /// <summary>
    /// Handle newly added entities of the type.
    /// </summary>
    /// <param name="handler">Handler for newly added entities.</param>
    /// <returns>A continued builder.</returns>
    public TypedEntityHandlerBuilder<T> Added(Action<T> handler)
    {
        var previous = _handlers.Added;
        // Repeated calls chain, and earlier handlers run first. The cast throws
        // InvalidCastException if an entity that is not a T reaches it.
        _handlers.Added = previous is null ? entity => handler((T)entity) : entity => { previous(entity); handler((T)entity); };
        return this;
    }

    /// <summary>
    /// Handle updated entities of the type, with the names of what changed.
    /// </summary>
    /// <param name="handler">Handler that receives updated entities and their property names.</param>
    /// <returns>A continued builder.</returns>
    public TypedEntityHandlerBuilder<T> Updated(Action<T, string[]> handler)
    {
        var previous = _handlers.Updated;
        _handlers.Updated = previous is null
            ? (entity, properties) => handler((T)entity, properties)
            : (entity, properties) => { previous(entity, properties); handler((T)entity, properties); };
        return this;
    }

    /// <summary>
    /// Handle updated entities of the type.
    /// </summary>
    /// <param name="handler">Handler that receives updated entities.</param>
    /// <returns>A continued builder.</returns>
    /// <remarks>Use <see cref="Updated(Action{T, string[]})"/> for names of the properties that changed.</remarks>
    public TypedEntityHandlerBuilder<T> Updated(Action<T> handler) => Updated((T entity, string[] _) => handler(entity));

    /// <summary>
    /// Handle removed entities of the type, by identity.
    /// </summary>
    /// <param name="handler">Handler that receives identities of removed entities.</param>
    /// <returns>A continued builder.</returns>
    public TypedEntityHandlerBuilder<T> Removed(Action<Guid> handler)
    {
        var previous = _handlers.Removed;
        _handlers.Removed = previous is null ? handler : id => { previous(id); handler(id); };
        return this;
    }

    /// <summary>
    /// Handle every changed or removed entity of the type as one delivery.
    /// </summary>
    /// <param name="handler">Handler that receives changed entities and removed identities.</param>
    /// <returns>A continued builder.</returns>
    public TypedEntityHandlerBuilder<T> Dirty(Action<DirtySet<T>> handler)
    {
        // Each call builds a new DirtySet, so chained handlers never share one instance.
        void typed(IReadOnlyList<Entity> changed, IReadOnlyList<Guid> gone) =>
            handler(new DirtySet<T>([.. changed.Cast<T>()], gone));
        var previous = _handlers.Dirty;
        _handlers.Dirty = previous is null ? typed : (changed, gone) => { previous(changed, gone); typed(changed, gone); };
        return this;
    }

    /// <summary>
    /// Deliver the entities that changed the value of at least one of the named properties.
    /// </summary>
    /// <param name="property">The first property.</param>
    /// <param name="more">Further properties.</param>
    /// <returns>A continued builder.</returns>
    /// <remarks>
    /// Turns the named properties into one mask up front, joined with any mask named before.
    /// </remarks>
    public TypedEntityHandlerBuilder<T> WhenChanged(Expression<Func<T, object>> property, params Expression<Func<T, object>>[] more)
    {
        var descriptor = PropertyDescriptionCache.Get(typeof(T));

        // Errors always name the parameter property, even when the bad expression came from more.
        var named = PropertyMask.Of(more.Prepend(property).Select(p => descriptor.PropertyOrdinals[PropertyOf(descriptor, p, nameof(property)).Name]));

        // Changed is nullable, so the first call unions with the empty mask and later calls widen
        // it. Example: WhenChanged(x => x.A) followed by WhenChanged(x => x.B) selects changes to
        // A or B.
        _handlers.Selector = _handlers.Selector with { Changed = _handlers.Selector.Changed.GetValueOrDefault().Union(named) };
        return this;
    }

    /// <summary>
    /// Deliver every entity of the type added or removed, whatever it changed about itself.
    /// </summary>
    /// <returns>A continued builder.</returns>
    public TypedEntityHandlerBuilder<T> AddedOrRemoved()
    {
        // An unset Changed becomes the empty mask, and a mask already set stays as it is.
        _handlers.Selector = _handlers.Selector with { Changed = _handlers.Selector.Changed.GetValueOrDefault() };
        return this;
    }

    /// <summary>
    /// Consider the entities reached from a selected entity through the <em>named</em> references.
    /// </summary>
    /// <param name="slot">A reference slot to follow.</param>
    /// <param name="more">Further reference slots.</param>
    /// <returns>A continued builder.</returns>
    public TypedEntityHandlerBuilder<T> DependingOn(Expression<Func<T, object>> slot, params Expression<Func<T, object>>[] more)
    {
        var descriptor = PropertyDescriptionCache.Get(typeof(T));
        var names = more.Prepend(slot).Select(s => ReferenceSlotOf(descriptor, s)).ToArray();

        // Dependencies keeps order and any repeated slot. DependencySlots is a mask, so it holds
        // each slot once.
        _handlers.Selector = _handlers.Selector with
        {
            Dependencies = [.. _handlers.Selector.Dependencies, .. names],
            DependencySlots = _handlers.Selector.DependencySlots.Union(PropertyMask.Of(names.Select(s => descriptor.PropertyOrdinals[s]))),
        };
        return this;
    }

    /// <summary>
    /// Consider the owned entities below entities selected by the identity and type criteria.
    /// </summary>
    /// <returns>A continued builder.</returns>
    public TypedEntityHandlerBuilder<T> WithSubtree()
    {
        _handlers.Selector = _handlers.Selector with { Subtree = true };
        return this;
    }

    /// <remarks>A direct property of the entity, not of anything reached through a chain.</remarks>
    private static EntityPropertyDescriptor PropertyOf(EntityDescriptor descriptor, Expression<Func<T, object>> property, string parameterName)
    {
        // A value-type property in an object-returning lambda arrives wrapped in a Convert
        // (boxing), as in x => x.Count, so that wrapper is removed before matching.
        var body = property.Body is UnaryExpression { NodeType: ExpressionType.Convert } convert ? convert.Operand : property.Body;
        // The member's target must be the lambda parameter itself, so x => x.Parent.Name and
        // members of other objects are rejected.
        if (body is MemberExpression { Member: PropertyInfo member } memberExpression && ReferenceEquals(memberExpression.Expression, property.Parameters[0]))
        {
            // Matching is by name against the descriptor's stored properties; a property missing
            // from them falls through to the exception.
            foreach (var candidate in descriptor.Properties)
            {
                if (candidate.Name == member.Name)
                {
                    return candidate;
                }
            }
        }

        throw new ArgumentException($"Expected a stored property of {typeof(T).Name} itself, as in x => x.Name; got {property}.", parameterName);
    }

    private static string ReferenceSlotOf(EntityDescriptor descriptor, Expression<Func<T, object>> slot)
    {
        var property = PropertyOf(descriptor, slot, nameof(slot));
        // Only Reference and Collection properties can be followed as dependencies.
        if (property.PropertyType is not (EntityPropertyType.Reference or EntityPropertyType.Collection))
        {
            throw new ArgumentException($"{property.Name} holds a value, not a reference to another entity.", nameof(slot));
        }

        return property.Name;
    }

    /// <inheritdoc cref="NotificationSubscriptionBuilder.OnSelected" />
    public NotificationSubscriptionBuilder OnSelected(Func<DataChanges, CancellationToken, Task> handler) => _parent.OnSelected(handler);

    /// <inheritdoc cref="NotificationSubscriptionBuilder.On{T}()" />
    public TypedEntityHandlerBuilder<TOther> On<TOther>() where TOther : Entity => _parent.On<TOther>();

    /// <inheritdoc cref="NotificationSubscriptionBuilder.On{T}(Guid)" />
    public TypedEntityHandlerBuilder<TOther> On<TOther>(Guid id) where TOther : Entity => _parent.On<TOther>(id);

    /// <inheritdoc cref="NotificationSubscriptionBuilder.Subscribe"/>
    public IDisposable Subscribe(NotificationExecution notificationExecution) => _parent.Subscribe(notificationExecution);
}
