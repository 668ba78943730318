namespace PrideZa.DataModel.Internal.Collections;

/// <summary>
/// What the storage needs of an entity collection: the entities it holds, and copies of it
/// attached to another accessor, cloned, or without an entity.
/// </summary>
internal interface IEntityCollectionInternal
{
    /// <summary>Whether the collection's keys are entities themselves.</summary>
    bool HasEntityKeys { get; }

    /// <summary>Whether the other collection holds the same entries.</summary>
    bool ContentEquals(IEntityCollectionInternal other);

    /// <summary>
    /// Every entry as its id, the entity when the collection holds it (else null), and whether the
    /// entry is a key.
    /// </summary>
    IEnumerable<(Guid Id, Entity? Entity, bool IsKey)> GetEntities();

    /// <summary>
    /// The collection resolving through <paramref name="entityAccessor"/>; with null, its stored
    /// form, holding ids only.
    /// </summary>
    IEntityCollectionInternal Attach(IEntityAccessor? entityAccessor);

    /// <summary>Whether <paramref name="stored"/> is this collection or its stored form.</summary>
    bool IsStoredAs(object stored);

    /// <summary>A detached copy with each entity replaced by <paramref name="clone"/> of it.</summary>
    IEntityCollectionInternal MapLocal(IEntityAccessor? entityAccessor, Func<Entity, Entity> clone);

    /// <summary>The collection without the entries naming <paramref name="id"/>.</summary>
    IEntityCollectionInternal WithRemoved(Guid id);
}
