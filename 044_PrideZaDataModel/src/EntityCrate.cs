using PrideZa.DataModel.Internal;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace PrideZa.DataModel;

/// <summary>
/// A reference property's slot: the id of the referenced entity, and the entity itself once it
/// has been resolved or assigned.
/// </summary>
internal struct EntityCrate
{
    /// <summary>
    /// Marks a crate whose entity has not been resolved yet, distinct from null, which means
    /// resolved to nothing. It is compared by reference only.
    /// </summary>
    private static readonly Entity NoData = new NoEntity();

    /// <remarks>
    /// The kind is recorded at the crate, not derived from the entity it points at, so it
    /// survives dropping the entity later. <see cref="Type"/> is <see langword="null"/> for a
    /// crate which never had a kind given.
    /// </remarks>
    private readonly Guid _id;
    private readonly Type? _type;
    private Entity? _local;

    public readonly Guid Id => _id;

    /// <summary>
    /// The kind recorded at the crate, or <see langword="null"/> when none was given.
    /// </summary>
    public readonly Type? Type => _type;

    /// <summary>
    /// The marker is never handed out: an unresolved crate reports no entity.
    /// </summary>
    public readonly Entity? Entity => ReferenceEquals(_local, NoData) ? null : _local;
    /// <summary>
    /// IsNull reads the id and IsEmpty reads the slot. A default crate, as in a new array or after
    /// clearing a reference, has a null slot, so it is null but not empty.
    /// </summary>
    public readonly bool IsNull => Id == Guid.Empty;
    public readonly bool IsEmpty => ReferenceEquals(_local, NoData);

    private EntityCrate(Guid id, Type? type, Entity? local)
    {
        _id = id;
        _type = type;
        _local = local;
    }

    public EntityCrate(Entity entity)
        : this(entity.Id, entity.GetType(), entity) { }

    public EntityCrate(Guid id, Entity? local)
        : this(id, local != null && !ReferenceEquals(local, NoData) ? local.GetType() : null, local) { }

    public EntityCrate(Guid id, Type? type)
        : this(id, type, NoData) { }

    public EntityCrate(Guid id)
        : this(id, null, NoData) { }

    public EntityCrate()
        : this(Guid.Empty, null, NoData) { }

    /// <summary>
    /// Resolves the entity behind this crate against <paramref name="entityAccessor"/> and
    /// remembers it: a crate which already holds an entity answers with it. Throws when the
    /// entity cannot be resolved.
    /// </summary>
    public T? Fetch<T>(IEntityAccessor? entityAccessor)
           where T : Entity
    {
        // A resolved or assigned slot answers first. For a default crate this is null, without
        // touching the accessor.
        if (!IsEmpty)
        {
            return (T?)_local;
        }

        if (IsNull)
        {
            // A crate without an id resolves to null and remembers that.
            _local = null;
            return null;
        }

        if (entityAccessor == null)
        {
            ThrowHelpers.ThrowNoEntityAccessor();
        }

        T? entity = entityAccessor.GetById<T>(Id);

        if (entity == null)
        {
            ThrowHelpers.ThrowEntityNotFound(Id);
        }

        // This mutates the crate. Called on an array element, the entity is kept in place; called
        // on a copy, only the copy keeps it.
        _local = entity;

        return entity;
    }

    public readonly bool Equals(EntityCrate other, IEntityAccessor? entityAccessor)
    {
        return Id == other.Id;
    }

    /// <summary>
    /// The entity held by this crate, if it holds one.
    /// </summary>
    public readonly bool TryGetLocal([NotNullWhen(true)] out Entity? entity)
    {
        if (_local is not null && !IsEmpty)
        {
            entity = _local;
            return true;
        }

        entity = null;
        return false;
    }

    /// <summary>
    /// Whether this crate's entity must be kept rather than replaced with the committed state
    /// under its id: it has been written to and is not yet in the storage.
    /// </summary>
    /// <param name="local">The entity behind the crate.</param>
    /// <param name="id">The crate's id.</param>
    /// <param name="entityAccessor">
    /// The storage the entity is attached to; with <see langword="null"/> nothing is kept.
    /// </param>
    internal static bool KeepsLocal(Entity local, Guid id, IEntityAccessor? entityAccessor)
    {
        // An entity is kept only when attached, dirty, and absent from the storage. A clean
        // entity, or one the storage already holds, is read again by id.
        return entityAccessor != null && local.IsDirty && !entityAccessor.Contains(id);
    }

    /// <summary>
    /// The state of this crate once attached to <paramref name="entityAccessor"/>. An entity
    /// which must be kept keeps its crate; anything else decays to its id, to be resolved
    /// against the storage.
    /// </summary>
    public readonly EntityCrate ToAttached(IEntityAccessor entityAccessor)
    {
        if (TryGetLocal(out Entity? entity) && KeepsLocal(entity, Id, entityAccessor))
        {
            return new EntityCrate(entity);
        }

        // Decays to the id and the recorded kind, unresolved, so the next Fetch reads through the
        // new accessor.
        return new EntityCrate(Id, Type);
    }

    internal record NoEntity : Entity
    {
        public NoEntity() : base(Guid.Empty)
        { }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("NoEntity");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public virtual bool Equals(NoEntity? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }

        protected NoEntity(NoEntity original)
            : base(original)
        {
        }
    }
}
