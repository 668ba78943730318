using System.Collections;
using System.Collections.Immutable;
using System.Reflection;
using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Serialization.Dto.Memberwise;

/// <summary>
/// How a DTO member carries the domain member of the same name: a member of the same type is copied; a
/// <c>List&lt;T&gt;</c> carries a list of plain items; a <c>Guid?</c> carries the id of the entity the member refers
/// to; a <c>List&lt;Guid&gt;</c> the ids of an entity list; a <c>Dictionary&lt;TKey, Guid&gt;</c> the keys and ids of
/// an entity dictionary; a <see cref="ValueDto"/> a value through its value mapper; a <c>List&lt;ValueDto&gt;</c> a
/// list of values; a <c>List&lt;List&lt;ValueDto&gt;&gt;</c> a list of lists of values.
/// </summary>
internal enum MemberKind
{
    Copy,
    PlainList,
    Reference,
    EntityList,
    EntityDictionary,
    Value,
    ValueList,
    ValueListList,
}

/// <summary>
/// One DTO member and the domain member it carries. The kind is decided once, when the mapper is built, so a DTO
/// member of a shape that carries nothing is refused then rather than on a save.
/// </summary>
internal sealed class MemberwiseMap
{
    private static readonly MethodInfo ValueMethod = typeof(DtoRead).GetMethod(nameof(DtoRead.Value))!;
    private static readonly MethodInfo ElementMethod = typeof(DtoRead).GetMethod(nameof(DtoRead.Element))!;

    private MemberwiseMap(PropertyInfo dto, PropertyInfo domain, MemberKind kind, Type element)
    {
        Dto = dto;
        Domain = domain;
        Kind = kind;
        Element = element;
    }

    public PropertyInfo Dto { get; }

    public PropertyInfo Domain { get; }

    public MemberKind Kind { get; }

    /// <summary>The item type of a list member, the entity type of a reference or collection; otherwise null.</summary>
    public Type Element { get; }

    /// <summary>
    /// The maps of every settable DTO member but <see cref="EntityDto.Id"/>, each matched by name to a public
    /// member of <paramref name="domainType"/>.
    /// </summary>
    public static List<MemberwiseMap> Build(Type dtoType, Type domainType, string typeId)
    {
        List<MemberwiseMap> maps = new();
        foreach (PropertyInfo dto in dtoType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (dto.SetMethod == null || (dto.Name == nameof(EntityDto.Id) && dto.DeclaringType == typeof(EntityDto)))
            {
                continue;
            }

            PropertyInfo domain = FindProperty(domainType, dto.Name)
                ?? throw new InvalidOperationException($"'{typeId}' member '{dto.Name}' has no member on '{domainType.Name}'.");
            (MemberKind Kind, Type Element)? kind = KindOf(dto.PropertyType, domain.PropertyType);
            if (kind == null || domain.SetMethod == null)
            {
                throw new InvalidOperationException(
                    $"'{typeId}' member '{dto.Name}' is a '{dto.PropertyType.Name}', which does not carry the settable " +
                    $"'{domain.PropertyType.Name}' of '{domainType.Name}'.");
            }

            maps.Add(new MemberwiseMap(dto, domain, kind.Value.Kind, kind.Value.Element));
        }

        return maps;
    }

    /// <summary>The DTO form of the member's value on <paramref name="source"/>.</summary>
    public object Capture(object source, IDtoCaptureContext context)
    {
        if (Kind == MemberKind.Reference)
        {
            // The id is read from the reference itself, so an unset or unresolved reference is written without being
            // looked up.
            Entity entity = (Entity)source;
            return EntityProperties.GetReferenceId(entity, EntityProperties.Find(entity, Domain.Name))?.Id;
        }

        if (Kind == MemberKind.EntityList)
        {
            Entity entity = (Entity)source;
            return EntityProperties.GetCollectionEntries(entity, EntityProperties.Find(entity, Domain.Name)).Select(entry => entry.Id).ToList();
        }

        object value = Domain.GetValue(source);
        if (value == null)
        {
            return null;
        }

        switch (Kind)
        {
            case MemberKind.PlainList:
                IList plain = (IList)Activator.CreateInstance(Dto.PropertyType)!;
                foreach (object item in (IEnumerable)value)
                {
                    plain.Add(item);
                }

                return plain;
            case MemberKind.EntityDictionary:
                IDictionary ids = (IDictionary)Activator.CreateInstance(Dto.PropertyType)!;
                foreach (object pair in (IEnumerable)value)
                {
                    Type pairType = pair.GetType();
                    ids.Add(pairType.GetProperty("Key")!.GetValue(pair)!, ((Entity)pairType.GetProperty("Value")!.GetValue(pair)!).Id);
                }

                return ids;
            case MemberKind.Value:
                return context.ToValueDto(value);
            case MemberKind.ValueList:
                return ((IEnumerable)value).Cast<object>().Select(context.ToValueDto).ToList();
            case MemberKind.ValueListList:
                return ((IEnumerable)value).Cast<IEnumerable>().Select(inner => inner.Cast<object>().Select(context.ToValueDto).ToList()).ToList();
            default:
                return value;
        }
    }

    /// <summary>
    /// Sets the member on <paramref name="target"/> from the DTO form <paramref name="value"/>. References are left to
    /// <see cref="Wire"/>; a list or value the DTO left unset keeps the domain's own default.
    /// </summary>
    public void Restore(object target, object value, string typeId, IDtoRestoreContext context)
    {
        switch (Kind)
        {
            case MemberKind.Copy:
                Domain.SetValue(target, value);
                return;
            case MemberKind.Reference:
                return;
        }

        if (value == null)
        {
            return;
        }

        switch (Kind)
        {
            case MemberKind.PlainList:
                Domain.SetValue(target, ToDomainList(Domain.PropertyType, Element, ((IEnumerable)value).Cast<object>()));
                return;
            case MemberKind.EntityList:
                Type listType = typeof(EntityList<>).MakeGenericType(Element);
                object list = listType.GetField("Empty", BindingFlags.Public | BindingFlags.Static)!.GetValue(null)!;
                MethodInfo addReference = listType.GetMethod("AddReference", [typeof(Guid), typeof(Type)])!;
                foreach (Guid id in (List<Guid>)value)
                {
                    list = addReference.Invoke(list, [id, Element])!;
                }

                Domain.SetValue(target, list);
                return;
            case MemberKind.EntityDictionary:
                object dictionary = Domain.PropertyType.GetField("Empty", BindingFlags.Public | BindingFlags.Static)!.GetValue(null)!;
                MethodInfo addKeyReference = Domain.PropertyType.GetMethod("AddReference")!;
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    dictionary = addKeyReference.Invoke(dictionary, [entry.Key, (Guid)entry.Value!])!;
                }

                Domain.SetValue(target, dictionary);
                return;
            case MemberKind.Value:
                Domain.SetValue(target, ValueMethod.MakeGenericMethod(Domain.PropertyType).Invoke(null, [context, value, typeId, Dto.Name]));
                return;
            case MemberKind.ValueList:
                Domain.SetValue(target, ToDomainList(Domain.PropertyType, Element, Elements((List<ValueDto>)value, Element, typeId, Dto.Name, context)));
                return;
            case MemberKind.ValueListList:
                Type innerType = Domain.PropertyType.GetGenericArguments()[0];
                List<object> outer = new();
                foreach (List<ValueDto> inner in (List<List<ValueDto>>)value)
                {
                    outer.Add(ToDomainList(innerType, Element, Elements(inner, Element, typeId, Dto.Name, context)));
                }

                Domain.SetValue(target, ToDomainList(Domain.PropertyType, innerType, outer));
                return;
        }
    }

    /// <summary>Wires a reference member by the id the DTO recorded.</summary>
    public void Wire(Entity entity, object value)
    {
        if (Kind == MemberKind.Reference && value is Guid id)
        {
            EntityRestore.SetReferenceById(entity, Domain.Name, id, Element);
        }
    }

    private static IEnumerable<object> Elements(List<ValueDto> dtos, Type element, string typeId, string member, IDtoRestoreContext context)
    {
        MethodInfo read = ElementMethod.MakeGenericMethod(element);
        for (int i = 0; i < dtos.Count; i++)
        {
            yield return read.Invoke(null, [context, dtos[i], typeId, member, i])!;
        }
    }

    /// <summary>The items as the list type the domain member declares: an array, an immutable list or a list.</summary>
    private static object ToDomainList(Type declared, Type element, IEnumerable<object> items)
    {
        IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element))!;
        foreach (object item in items)
        {
            list.Add(item);
        }

        if (declared.IsArray)
        {
            Array array = Array.CreateInstance(element, list.Count);
            list.CopyTo(array, 0);
            return array;
        }

        if (declared.IsGenericType && declared.GetGenericTypeDefinition() == typeof(ImmutableList<>))
        {
            return typeof(ImmutableList).GetMethods()
                .Single(method => method.Name == nameof(ImmutableList.CreateRange) && method.GetParameters().Length == 1)
                .MakeGenericMethod(element).Invoke(null, [list])!;
        }

        return list;
    }

    private static PropertyInfo FindProperty(Type type, string name)
    {
        // The most derived declaration wins where a member is redeclared with new.
        for (Type current = type; current != null; current = current.BaseType)
        {
            PropertyInfo property = current.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (property != null)
            {
                return property;
            }
        }

        return null;
    }

    private static (MemberKind, Type)? KindOf(Type dtoType, Type domainType)
    {
        if (dtoType == domainType)
        {
            return (MemberKind.Copy, null);
        }

        if (typeof(Entity).IsAssignableFrom(domainType))
        {
            return dtoType == typeof(Guid?) ? (MemberKind.Reference, domainType) : null;
        }

        if (IsGeneric(domainType, typeof(EntityList<>)))
        {
            return dtoType == typeof(List<Guid>) ? (MemberKind.EntityList, domainType.GetGenericArguments()[0]) : null;
        }

        if (IsGeneric(domainType, typeof(EntityDictionary<,>)))
        {
            Type[] arguments = domainType.GetGenericArguments();
            return dtoType == typeof(Dictionary<,>).MakeGenericType(arguments[0], typeof(Guid)) ? (MemberKind.EntityDictionary, arguments[1]) : null;
        }

        if (dtoType == typeof(ValueDto))
        {
            return (MemberKind.Value, null);
        }

        Type element = ListElementOf(domainType);
        if (element == null)
        {
            return null;
        }

        if (dtoType == typeof(List<ValueDto>))
        {
            return (MemberKind.ValueList, element);
        }

        if (dtoType == typeof(List<List<ValueDto>>) && ListElementOf(element) is Type inner)
        {
            return (MemberKind.ValueListList, inner);
        }

        return dtoType == typeof(List<>).MakeGenericType(element) ? (MemberKind.PlainList, element) : null;
    }

    /// <summary>The item type of an array, a list, a read-only list or an immutable list; otherwise null.</summary>
    private static Type ListElementOf(Type type)
    {
        if (type.IsArray)
        {
            return type.GetElementType();
        }

        return IsGeneric(type, typeof(IReadOnlyList<>)) || IsGeneric(type, typeof(List<>)) || IsGeneric(type, typeof(ImmutableList<>))
            ? type.GetGenericArguments()[0]
            : null;
    }

    private static bool IsGeneric(Type type, Type definition) => type.IsGenericType && type.GetGenericTypeDefinition() == definition;
}
