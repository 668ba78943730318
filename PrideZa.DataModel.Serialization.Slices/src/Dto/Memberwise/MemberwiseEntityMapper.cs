namespace PrideZa.DataModel.Serialization.Dto.Memberwise;

/// <summary>
/// Maps an entity to its DTO and back member by member (<see cref="MemberwiseMap"/>): each DTO member carries the
/// entity member of the same name, and references are wired by id after every entity is restored.
/// </summary>
internal sealed class MemberwiseEntityMapper<TEntity, TDto> : IEntityDtoMapper<TEntity, TDto>
    where TEntity : Entity
    where TDto : EntityDto, new()
{
    private readonly List<MemberwiseMap> _members;

    public MemberwiseEntityMapper()
    {
        TDto prototype = new TDto();
        TypeId = prototype.TypeId;
        Version = prototype.Version;
        _members = MemberwiseMap.Build(typeof(TDto), typeof(TEntity), TypeId);
    }

    public string TypeId { get; }

    public int Version { get; }

    public Type DomainType => typeof(TEntity);

    public Type DtoType => typeof(TDto);

    public TDto ToDto(TEntity source, IDtoCaptureContext context)
    {
        TDto dto = new TDto { Id = source.Id };
        foreach (MemberwiseMap member in _members)
        {
            member.Dto.SetValue(dto, member.Capture(source, context));
        }

        return dto;
    }

    public TEntity ToDomain(TDto source, IDtoRestoreContext context)
    {
        // Built through reflection, since an entity with required members has no new() constraint to meet.
        TEntity entity = (TEntity)Activator.CreateInstance(typeof(TEntity))!;
        typeof(Entity).GetProperty(nameof(Entity.Id))!.SetValue(entity, source.Id);
        foreach (MemberwiseMap member in _members)
        {
            member.Restore(entity, member.Dto.GetValue(source), TypeId, context);
        }

        return entity;
    }

    public void WireReferences(TEntity entity, TDto source)
    {
        foreach (MemberwiseMap member in _members)
        {
            member.Wire(entity, member.Dto.GetValue(source));
        }
    }
}
