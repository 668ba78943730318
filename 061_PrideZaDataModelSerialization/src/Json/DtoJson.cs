using System.Collections;
using System.Collections.Concurrent;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using PrideZa.Dto.Abstraction;

namespace PrideZa.DataModel.Serialization.Json;

/// <summary>
/// The JSON form of a list of documents. Every DTO is an object that names its type id and version first
/// (<c>"$type"</c>, <c>"$version"</c>) and then its members; a member holding a DTO or a list of them nests it in the
/// same form. Reading resolves each (type id, version) through the registry, so data of an unknown type id or of a
/// version above the current one is refused before anything is built from it.
/// </summary>
public sealed class DtoJson
{
    private const string DocumentsMember = "documents";
    private const string TypeMember = "$type";
    private const string VersionMember = "$version";

    private static readonly JsonSerializerOptions PlainOptions = new()
    {
        Converters = { new JsonStringEnumConverter() },
        NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
    };

    private static readonly ConcurrentDictionary<Type, Member[]> MemberCache = new();

    private readonly DtoTypeRegistry _types;

    public DtoJson(DtoTypeRegistry types)
    {
        _types = types;
    }

    /// <summary>
    /// The documents as JSON. A DTO that is not the class registered for its type id and version is refused, since
    /// it could not be read back.
    /// </summary>
    public string Write(IReadOnlyList<EntityDto> documents)
    {
        using MemoryStream stream = new();
        using (Utf8JsonWriter writer = new(stream, new JsonWriterOptions { Indented = true }))
        {
            writer.WriteStartObject();
            writer.WriteStartArray(DocumentsMember);
            foreach (EntityDto document in documents)
            {
                WriteDto(writer, document);
            }

            writer.WriteEndArray();
            writer.WriteEndObject();
        }

        return Encoding.UTF8.GetString(stream.ToArray());
    }

    /// <summary>
    /// The documents <paramref name="json"/> holds, each at the version it was written in.
    /// </summary>
    /// <exception cref="DtoFormatException">
    /// The data is not JSON of this form, names a type id this build does not know
    /// (<see cref="DtoFormatCause.UnknownTypeId"/>) or a version above the current one
    /// (<see cref="DtoFormatCause.VersionAboveCurrent"/>), or lacks a member its class requires.
    /// </exception>
    public IReadOnlyList<EntityDto> Read(string json)
    {
        JsonDocument parsed;
        try
        {
            parsed = JsonDocument.Parse(json);
        }
        catch (JsonException exception)
        {
            throw new DtoFormatException("The data is not JSON.", exception);
        }

        using (parsed)
        {
            if (parsed.RootElement.ValueKind != JsonValueKind.Object
                || !parsed.RootElement.TryGetProperty(DocumentsMember, out JsonElement documents)
                || documents.ValueKind != JsonValueKind.Array)
            {
                throw new DtoFormatException($"The data has no '{DocumentsMember}' list.");
            }

            List<EntityDto> read = new();
            int index = 0;
            foreach (JsonElement document in documents.EnumerateArray())
            {
                read.Add((EntityDto)ReadDto(document, typeof(EntityDto), $"{DocumentsMember}[{index++}]"));
            }

            return read;
        }
    }

    private void WriteDto(Utf8JsonWriter writer, IVersionedDto dto)
    {
        Type type = dto.GetType();
        if (!_types.TryResolve(dto.TypeId, dto.Version, out Type? registered) || registered != type)
        {
            throw new InvalidOperationException(
                $"'{type.FullName}' is written as '{dto.TypeId}' version {dto.Version}, but that identity is registered " +
                $"{(registered == null ? "for no class" : $"for '{registered.FullName}'")}, so it could not be read back.");
        }

        writer.WriteStartObject();
        writer.WriteString(TypeMember, dto.TypeId);
        writer.WriteNumber(VersionMember, dto.Version);
        object? fresh = null;
        foreach (Member member in MembersOf(type))
        {
            object? value = member.Property.GetValue(dto);
            if (member.Mode == DefaultValueMode.IgnoreOnWrite)
            {
                fresh ??= Activator.CreateInstance(type, nonPublic: true);
                if (Equals(value, member.Property.GetValue(fresh)))
                {
                    continue;
                }
            }

            writer.WritePropertyName(member.Property.Name);
            WriteValue(writer, value, member.Property.PropertyType);
        }

        writer.WriteEndObject();
    }

    private void WriteValue(Utf8JsonWriter writer, object? value, Type declared)
    {
        switch (value)
        {
            case null:
                writer.WriteNullValue();
                return;
            case IVersionedDto dto:
                WriteDto(writer, dto);
                return;
            case IEnumerable items when DtoElementOf(declared) is Type element:
                writer.WriteStartArray();
                foreach (object? item in items)
                {
                    WriteValue(writer, item, element);
                }

                writer.WriteEndArray();
                return;
            default:
                JsonSerializer.Serialize(writer, value, declared == typeof(object) ? value.GetType() : declared, PlainOptions);
                return;
        }
    }

    private IVersionedDto ReadDto(JsonElement element, Type declared, string path)
    {
        if (element.ValueKind != JsonValueKind.Object)
        {
            throw new DtoFormatException($"'{path}' holds {element.ValueKind} where a DTO object belongs.");
        }

        if (!element.TryGetProperty(TypeMember, out JsonElement typeId) || typeId.ValueKind != JsonValueKind.String
            || !element.TryGetProperty(VersionMember, out JsonElement versionElement) || !versionElement.TryGetInt32(out int version))
        {
            throw new DtoFormatException($"'{path}' does not name its '{TypeMember}' and '{VersionMember}'.");
        }

        // Refuses an unknown type id or a newer version with the cause the registry gives.
        string id = typeId.GetString()!;
        Type type = _types.Resolve(id, version);
        if (!declared.IsAssignableFrom(type))
        {
            throw new DtoFormatException($"'{path}' holds '{id}' version {version}, a '{type.Name}', where a '{declared.Name}' belongs.");
        }

        IVersionedDto dto = (IVersionedDto)Activator.CreateInstance(type, nonPublic: true)!;
        Member[] members = MembersOf(type);
        HashSet<string> present = new();
        foreach (JsonProperty property in element.EnumerateObject())
        {
            if (property.Name is TypeMember or VersionMember)
            {
                continue;
            }

            Member? member = Array.Find(members, m => m.Property.Name == property.Name);
            if (member == null || !present.Add(property.Name))
            {
                throw new DtoFormatException($"'{id}' version {version} has {(member == null ? "no" : "a repeated")} member '{property.Name}' (at '{path}').");
            }

            member.Property.SetValue(dto, ReadValue(property.Value, member.Property.PropertyType, $"{path}.{property.Name}"));
        }

        foreach (Member member in members)
        {
            if (member.Mode == null && !present.Contains(member.Property.Name))
            {
                throw new DtoFormatException($"'{id}' is missing the required member '{member.Property.Name}' (at '{path}').");
            }
        }

        return dto;
    }

    private object? ReadValue(JsonElement element, Type declared, string path)
    {
        if (element.ValueKind == JsonValueKind.Null)
        {
            if (declared.IsValueType && Nullable.GetUnderlyingType(declared) == null)
            {
                throw new DtoFormatException($"'{path}' is null, but a '{declared.Name}' cannot be.");
            }

            return null;
        }

        if (typeof(IVersionedDto).IsAssignableFrom(declared))
        {
            return ReadDto(element, declared, path);
        }

        if (DtoElementOf(declared) is Type elementType)
        {
            if (element.ValueKind != JsonValueKind.Array)
            {
                throw new DtoFormatException($"'{path}' holds {element.ValueKind} where a list belongs.");
            }

            List<object?> items = new();
            int index = 0;
            foreach (JsonElement item in element.EnumerateArray())
            {
                items.Add(ReadValue(item, elementType, $"{path}[{index++}]"));
            }

            IList list;
            if (declared.IsArray)
            {
                list = Array.CreateInstance(elementType, items.Count);
                for (int i = 0; i < items.Count; i++)
                {
                    list[i] = items[i];
                }

                return list;
            }

            // A member declared as an interface gets a List, which the migration walk can write into.
            list = (IList)Activator.CreateInstance(declared.IsInterface ? typeof(List<>).MakeGenericType(elementType) : declared)!;
            foreach (object? item in items)
            {
                list.Add(item);
            }

            return list;
        }

        try
        {
            return element.Deserialize(declared, PlainOptions);
        }
        catch (Exception exception) when (exception is JsonException or NotSupportedException or InvalidOperationException)
        {
            throw new DtoFormatException($"'{path}' does not hold a '{declared.Name}'.", exception);
        }
    }

    /// <summary>
    /// The element type of a list or array that holds DTOs, or lists of them; null for any other type.
    /// </summary>
    private static Type? DtoElementOf(Type declared)
    {
        if (declared == typeof(string))
        {
            return null;
        }

        Type? element = declared.IsArray
            ? declared.GetElementType()
            : (declared.IsInterface && declared.IsGenericType && declared.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? declared
                : declared.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)))
                ?.GetGenericArguments()[0];
        return element != null && (typeof(IVersionedDto).IsAssignableFrom(element) || DtoElementOf(element) != null) ? element : null;
    }

    private static Member[] MembersOf(Type type) =>
        MemberCache.GetOrAdd(type, static t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.GetMethod != null && p.SetMethod is { IsPublic: true } && p.GetIndexParameters().Length == 0)
            .OrderBy(p => p.DeclaringType == typeof(EntityDto) ? 0 : 1)
            .Select(p => new Member(p, p.GetCustomAttribute<DtoOptionalPropertyAttribute>()?.Mode))
            .ToArray());

    private sealed record Member(PropertyInfo Property, DefaultValueMode? Mode);
}
