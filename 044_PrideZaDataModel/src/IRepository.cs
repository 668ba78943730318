namespace PrideZa.DataModel;

/// <summary>
/// Reads and writes the entities of a data model. Writes go to the current transaction and throw
/// outside one; reads see the current transaction, or the committed model outside one.
/// </summary>
public interface IRepository
{
    /// <summary>Adds or updates the entity and the entities it holds.</summary>
    void Update<T>(T entity, bool deepUpdateExisting = true) where T : Entity;

    /// <summary>Adds or updates each entity and the entities it holds.</summary>
    void UpdateRange<T>(IEnumerable<T> entities, bool deepUpdateExisting = true) where T : Entity;

    /// <summary>Removes the entity and the entities it aggregates.</summary>
    bool Remove(Guid id);

    /// <summary>Removes the entities and the entities they aggregate.</summary>
    bool RemoveRange(IEnumerable<Guid> ids);

    /// <summary>Every entity of type <typeparamref name="T"/>.</summary>
    IEnumerable<T> GetAll<T>() where T : Entity;

    /// <summary>Every entity.</summary>
    IEnumerable<Entity> GetAll();

    /// <summary>The entity with the id if it is a <typeparamref name="T"/>, else null.</summary>
    T? GetById<T>(Guid id) where T : Entity;

    /// <summary>The entity with the id, or null.</summary>
    Entity? GetById(Guid id);

    /// <summary>The entities the entity refers to.</summary>
    IEnumerable<EntityRelation> GetReferences(Guid id);

    /// <summary>The entities referring to the entity.</summary>
    IEnumerable<EntityRelation> GetReferencedBy(Guid id);
}
