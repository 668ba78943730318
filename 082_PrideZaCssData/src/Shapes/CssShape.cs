/*
 * Copies shapes and converts them to and from a JSON envelope. Copy finds a method named <Clone>$
 * on the shape's runtime type and invokes it. Read and Write both go through ShapeId, which maps a
 * guid to a concrete shape type and back, so an envelope written here reads back into the same
 * type.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PrideZa.CssData.Shapes;

public static class CssShapeExtension
{
    public static ICssShape Copy(this ICssShape shape)
    {
        // Records expose <Clone>$; any other shape type throws ArgumentException here instead of
        // returning a copy.
        return (ICssShape)(shape.GetType().
            GetMethod("<Clone>$")
            ?? throw new ArgumentException($"The type {shape.GetType()} does not have a method named '<Clone>$'")).
            Invoke(shape, [])!;
    }
}

/// <summary>
/// Shapes are serialized polymorphically as <c>{ "TypeId": "&lt;guid&gt;", "Data": { ... } }</c>
/// so adding a shape never changes the wire contract-a consumer that does not know a TypeId
/// fails loudly instead of silently losing geometry.
/// </summary>
public sealed class CssShapeJsonConverter : JsonConverter<ICssShape>
{
    private const string TypeIdProperty = "TypeId";
    private const string DataProperty = "Data";

    public override ICssShape Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        using JsonDocument doc = JsonDocument.ParseValue(ref reader);
        JsonElement root = doc.RootElement;
        // Every check must pass before the type lookup: a missing property, a non-string TypeId or
        // a malformed guid all end in the same JsonException.
        if (root.ValueKind != JsonValueKind.Object
            || !root.TryGetProperty(TypeIdProperty, out JsonElement typeIdElement)
            || !root.TryGetProperty(DataProperty, out JsonElement data)
            || typeIdElement.ValueKind != JsonValueKind.String
            || !typeIdElement.TryGetGuid(out Guid typeId))
            throw new JsonException("A shape needs a 'TypeId' guid and 'Data'.");
        Type shapeType;
        try
        {
            shapeType = ShapeId.GetType(typeId);
        }
        catch (ArgumentException exception)
        {
            // Unknown guids surface as JsonException, the error type that serializer callers
            // expect.
            throw new JsonException(exception.Message, exception);
        }
        return (ICssShape)JsonSerializer.Deserialize(data, shapeType, options)!;
    }

    public override void Write(Utf8JsonWriter writer, ICssShape value, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        writer.WriteString(TypeIdProperty, ShapeId.GetId(value));
        writer.WritePropertyName(DataProperty);
        // Serializing as the runtime type rather than ICssShape selects that type's own contract
        // instead of re-entering this converter.
        JsonSerializer.Serialize(writer, value, value.GetType(), options);
        writer.WriteEndObject();
    }
}
