using System.Diagnostics;

namespace PrideZa.DataModel.Collections;

/// <summary>
/// An immutable list of entity lists: a two-dimensional list of entities.
/// </summary>
public sealed class EntityList2D<T> : EntityListNestedBase<EntityList<T>, EntityList2D<T>>
    where T : Entity
{
    public static readonly EntityList2D<T> Empty = new(RrbVector<EntityList<T>>.Empty);

    private EntityList2D(RrbVector<EntityList<T>> items)
        : base(items)
    {
    }

    protected override EntityList2D<T> Create(RrbVector<EntityList<T>> items) => new(items);
}

/// <summary>
/// An immutable list of two-dimensional entity lists.
/// </summary>
public sealed class EntityList3D<T> : EntityListNestedBase<EntityList2D<T>, EntityList3D<T>>
    where T : Entity
{
    public static readonly EntityList3D<T> Empty = new(RrbVector<EntityList2D<T>>.Empty);

    private EntityList3D(RrbVector<EntityList2D<T>> items)
        : base(items)
    {
    }

    protected override EntityList3D<T> Create(RrbVector<EntityList2D<T>> items) => new(items);
}

/// <summary>
/// An immutable list of three-dimensional entity lists.
/// </summary>
public sealed class EntityList4D<T> : EntityListNestedBase<EntityList3D<T>, EntityList4D<T>>
    where T : Entity
{
    public static readonly EntityList4D<T> Empty = new(RrbVector<EntityList3D<T>>.Empty);

    private EntityList4D(RrbVector<EntityList3D<T>> items)
        : base(items)
    {
    }

    protected override EntityList4D<T> Create(RrbVector<EntityList3D<T>> items) => new(items);
}

/// <summary>
/// Debugger view that lists an <see cref="EntityList{T}"/> as its entities.
/// </summary>
internal sealed class EntityListDebuggerProxy<T> where T : Entity
{
    private readonly EntityList<T> _list;

    public EntityListDebuggerProxy(EntityList<T> list)
    {
        _list = list;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
    public T[] Items => _list.ToArray();
}
