using System.Reflection;

namespace PrideZa.DataModel.Serialization.Dto.Materials;

/// <summary>
/// Maps a material entity to its DTO and back member by member: each DTO member carries the entity member of the
/// same name. A member of the same type is copied; a <c>Guid?</c> carries the id of the entity the member refers to
/// and is wired by id after restore; a <see cref="ValueDto"/> carries a value through its value mapper; a list of
/// them carries a list of values. A DTO member the entity lacks, or one of any other shape, is refused when the
/// mapper is built.
/// </summary>
internal sealed class MaterialMapper<TEntity, TDto> : IEntityDtoMapper<TEntity, TDto>
    where TEntity : Entity
    where TDto : EntityDto, new()
{
    private static readonly MethodInfo ValueMethod = typeof(DtoRead).GetMethod(nameof(DtoRead.Value))!;
    private static readonly MethodInfo ElementMethod = typeof(DtoRead).GetMethod(nameof(DtoRead.Element))!;

    private readonly List<MemberMap> _members = new();

    public MaterialMapper()
    {
        // A throwaway DTO supplies TypeId and Version, which are instance members.
        TDto prototype = new TDto();
        TypeId = prototype.TypeId;
        Version = prototype.Version;
        foreach (PropertyInfo dtoProperty in typeof(TDto).GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (dtoProperty.SetMethod == null || dtoProperty.Name == nameof(EntityDto.Id))
            {
                continue;
            }

            // The name match is case-sensitive, so a DTO member Fy finds no entity member FY.
            PropertyInfo entityProperty = typeof(TEntity).GetProperty(dtoProperty.Name, BindingFlags.Public | BindingFlags.Instance)
                ?? throw new InvalidOperationException($"'{TypeId}' member '{dtoProperty.Name}' has no member on '{typeof(TEntity).Name}'.");
            // For instance, a double DTO member against an int entity member is refused, as only
            // identical types copy.
            _members.Add(new MemberMap(dtoProperty, entityProperty, KindOf(dtoProperty.PropertyType, entityProperty.PropertyType)
                ?? throw new InvalidOperationException(
                    $"'{TypeId}' member '{dtoProperty.Name}' is a '{dtoProperty.PropertyType.Name}', which does not carry the " +
                    $"'{entityProperty.PropertyType.Name}' of '{typeof(TEntity).Name}'.")));
        }
    }

    public string TypeId { get; }

    public int Version { get; }

    public Type DomainType => typeof(TEntity);

    public Type DtoType => typeof(TDto);

    public TDto ToDto(TEntity source, IDtoCaptureContext context)
    {
        TDto dto = new TDto { Id = source.Id };
        foreach (MemberMap member in _members)
        {
            object? value = member.Entity.GetValue(source);
            // A null reference becomes a null id and a null value a null ValueDto, but a ValueList
            // member is assumed non-null; copied members are assigned as they are.
            member.Dto.SetValue(dto, member.Kind switch
            {
                MemberKind.Reference => ((Entity?)value)?.Id,
                MemberKind.Value => value == null ? null : context.ToValueDto(value),
                MemberKind.ValueList => ((System.Collections.IEnumerable)value!).Cast<object>().Select(context.ToValueDto).ToList(),
                _ => value,
            });
        }

        return dto;
    }

    public TEntity ToDomain(TDto source, IDtoRestoreContext context)
    {
        // TEntity needs a public parameterless constructor here; only TDto has the new()
        // constraint.
        TEntity entity = (TEntity)Activator.CreateInstance(typeof(TEntity))!;
        typeof(Entity).GetProperty(nameof(Entity.Id))!.SetValue(entity, source.Id);
        foreach (MemberMap member in _members)
        {
            object? value = member.Dto.GetValue(source);
            switch (member.Kind)
            {
                case MemberKind.Copy:
                    member.Entity.SetValue(entity, value);
                    break;
                // A null ValueDto or value list matches no case and leaves the entity's member as
                // constructed; Reference members also fall through, for WireReferences.
                case MemberKind.Value when value != null:
                    member.Entity.SetValue(entity, ValueMethod.MakeGenericMethod(member.Entity.PropertyType)
                        .Invoke(null, [context, value, TypeId, member.Dto.Name]));
                    break;
                case MemberKind.ValueList when value != null:
                    // A list left unset in the DTO keeps the entity's own empty list.
                    Type elementType = ElementTypeOf(member.Entity.PropertyType)!;
                    System.Collections.IList values = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType))!;
                    List<ValueDto> dtos = (List<ValueDto>)value;
                    for (int i = 0; i < dtos.Count; i++)
                    {
                        // The index is passed along, so the third element carries 2.
                        values.Add(ElementMethod.MakeGenericMethod(elementType).Invoke(null, [context, dtos[i], TypeId, member.Dto.Name, i]));
                    }

                    // The new list replaces the entity's list rather than adding to it.
                    member.Entity.SetValue(entity, values);
                    break;
            }
        }

        return entity;
    }

    public void WireReferences(TEntity entity, TDto source)
    {
        foreach (MemberMap member in _members)
        {
            // A null Guid? boxes to null and fails the pattern, leaving the member unset.
            if (member.Kind == MemberKind.Reference && member.Dto.GetValue(source) is Guid id)
            {
                EntityRestore.SetReferenceById(entity, member.Entity.Name, id, member.Entity.PropertyType);
            }
        }
    }

    /// <summary>
    /// Checks run in order and the first match wins, so a Guid? entity member facing a Guid? DTO
    /// member is a Copy, not a Reference. A ValueDto is accepted against any entity type.
    /// </summary>
    private static MemberKind? KindOf(Type dtoType, Type entityType)
    {
        if (dtoType == entityType)
        {
            return MemberKind.Copy;
        }

        if (dtoType == typeof(Guid?) && typeof(Entity).IsAssignableFrom(entityType))
        {
            return MemberKind.Reference;
        }

        if (dtoType == typeof(ValueDto))
        {
            return MemberKind.Value;
        }

        if (dtoType == typeof(List<ValueDto>) && ElementTypeOf(entityType) is Type element
            && typeof(IReadOnlyList<>).MakeGenericType(element).IsAssignableFrom(typeof(List<>).MakeGenericType(element)))
        {
            return MemberKind.ValueList;
        }

        return null;
    }

    /// <summary>
    /// Only a constructed IReadOnlyList&lt;T&gt; itself yields T; List&lt;T&gt; or IList&lt;T&gt;
    /// gives null, so such an entity member cannot be a ValueList.
    /// </summary>
    private static Type? ElementTypeOf(Type listType) =>
        listType.IsGenericType && listType.GetGenericTypeDefinition() == typeof(IReadOnlyList<>) ? listType.GetGenericArguments()[0] : null;

    private enum MemberKind
    {
        Copy,
        Reference,
        Value,
        ValueList,
    }

    private sealed record MemberMap(PropertyInfo Dto, PropertyInfo Entity, MemberKind Kind);
}
