namespace PrideZa.DataModel;

/// <summary>
/// Creates entities of a given type under a given id, as a document restores them.
/// </summary>
public static class EntityFactory
{
    /// <summary>
    /// An entity of the given <paramref name="type"/>, with the given id, created without running
    /// its constructor and with none of its values set.
    /// </summary>
    public static  Entity Create(Type type, Guid id)
    {
        // No constructor runs, so no fresh id is drawn: the given id is used as it is.
        return Entity.CreateForRestore(type, id);
    }
}
