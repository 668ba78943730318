using PrideZa.DataModel.Serialization.Json;

namespace PrideZa.DataModel.Serialization.Serialization;

/// <summary>
/// Saves and loads the entities of a model through the serialization slices: capture (entity to DTO), the JSON
/// form, migration of older documents to the current versions, and restore (DTO to entity).
/// </summary>
/// <remarks>
/// Each entity is one document; its references and collections are written as the ids of the entities they hold,
/// so a save takes every entity of the model (for example <c>IRepository.GetAll()</c>) and a load gives them back
/// for a new <see cref="DataModelRoot"/>, against which the references resolve by id.
/// </remarks>
public sealed class ModelSerializer
{
    private readonly Dictionary<Type, IEntityDtoMapper> _byDomainType = new();
    private readonly Dictionary<string, IEntityDtoMapper> _byTypeId = new();
    private readonly DtoCaptureContext _capture;
    private readonly DtoRestoreContext _restore;
    private readonly DtoMigrationPipeline _migrations;
    private readonly DtoJson _json;

    public ModelSerializer(IEnumerable<ISerializationSlice> slices)
    {
        List<ISerializationSlice> all = slices.ToList();
        Types = DtoTypeRegistry.Build(all.SelectMany(slice => slice.Registrations()));
        foreach (IEntityDtoMapper mapper in all.SelectMany(slice => slice.EntityMappers()))
        {
            if (!_byDomainType.TryAdd(mapper.DomainType, mapper) || !_byTypeId.TryAdd(mapper.TypeId, mapper))
            {
                throw new InvalidOperationException(
                    $"Two entity mappers are registered for '{mapper.DomainType.FullName}' or type id '{mapper.TypeId}'.");
            }
        }

        List<IValueDtoMapper> valueMappers = all.SelectMany(slice => slice.ValueMappers()).ToList();
        _capture = new DtoCaptureContext(valueMappers);
        _restore = new DtoRestoreContext(valueMappers);
        _migrations = new DtoMigrationPipeline(Types, all.SelectMany(slice => slice.Migrations()));
        _json = new DtoJson(Types);
    }

    /// <summary>
    /// The type ids and versions of every slice.
    /// </summary>
    public DtoTypeRegistry Types { get; }

    /// <summary>
    /// The document of each entity, in the order given.
    /// </summary>
    public IReadOnlyList<EntityDto> Capture(IEnumerable<Entity> entities)
    {
        List<EntityDto> documents = new();
        foreach (Entity entity in entities)
        {
            if (!_byDomainType.TryGetValue(entity.GetType(), out IEntityDtoMapper? mapper))
            {
                throw new InvalidOperationException($"No entity mapper captures '{entity.GetType().FullName}'.");
            }

            documents.Add(mapper.ToDto(entity, _capture));
        }

        return documents;
    }

    /// <summary>
    /// The entities the documents hold: the documents are first brought to the current versions by the slices'
    /// migrations, then restored, and then their references are wired by id.
    /// </summary>
    public IReadOnlyList<Entity> Restore(IReadOnlyList<EntityDto> documents, CancellationToken cancellationToken = default)
    {
        IReadOnlyList<EntityDto> current = _migrations.UpgradeAll(documents, cancellationToken);
        List<(Entity Entity, EntityDto Dto, IEntityDtoMapper Mapper)> restored = new();
        foreach (EntityDto document in current)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (!_byTypeId.TryGetValue(document.TypeId, out IEntityDtoMapper? mapper))
            {
                throw new InvalidOperationException($"Type id '{document.TypeId}' is registered, but no entity mapper restores it.");
            }

            if (document.Version != mapper.Version || !mapper.DtoType.IsInstanceOfType(document))
            {
                throw new InvalidOperationException(
                    $"The entity mapper of '{document.TypeId}' reads version {mapper.Version} ('{mapper.DtoType.Name}'), " +
                    $"but the current version is {document.Version} ('{document.GetType().Name}').");
            }

            restored.Add((mapper.ToDomain(document, _restore), document, mapper));
        }

        // References are wired once every entity exists, as ids the model resolves when they are read.
        foreach ((Entity entity, EntityDto dto, IEntityDtoMapper mapper) in restored)
        {
            mapper.WireReferences(entity, dto);
        }

        return restored.Select(item => item.Entity).ToList();
    }

    /// <summary>The documents as JSON (<see cref="DtoJson.Write"/>).</summary>
    public string Write(IReadOnlyList<EntityDto> documents) => _json.Write(documents);

    /// <summary>The documents of a JSON text, at the versions they were written in (<see cref="DtoJson.Read"/>).</summary>
    public IReadOnlyList<EntityDto> Read(string json) => _json.Read(json);

    /// <summary>The entities as JSON.</summary>
    public string Save(IEnumerable<Entity> entities) => Write(Capture(entities));

    /// <summary>The entities a JSON text holds, brought to the current versions.</summary>
    public IReadOnlyList<Entity> Load(string json, CancellationToken cancellationToken = default) => Restore(Read(json), cancellationToken);
}
