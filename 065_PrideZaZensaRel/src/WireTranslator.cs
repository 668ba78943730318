/*
 * Re-encodes a serialized protobuf message field by field, replacing each field number with the
 * other side's number from a MessageMap and dropping fields the map lacks. Translate is the entry
 * point. TranslateInto walks the tags and dispatches on each field's kind: it recurses for
 * sub-messages, remaps enum values through WriteEnum and MapEnum, and rewrites google.protobuf.Any
 * payloads through TranslateAny, which looks up the packed type in the SchemaMap. The toServer
 * flag picks the direction for every lookup along the way.
 */
namespace PrideZa.ZensaRel;

/// <summary>
/// Rewrites a message from our numbering into the server's, or back, by walking two contracts in
/// parallel.
///
/// <para>A <see cref="MessageMap"/> holds the fields both sides know; sub-messages recurse through
/// their own map. A field that is not in the map is dropped.
/// </para>
/// </summary>
internal static class WireTranslator
{
    /// <summary>
    /// Field numbers of type_url and value in google.protobuf.Any.
    /// </summary>
    private const int AnyTypeUrlField = 1;
    private const int AnyValueField = 2;

    public static byte[] Translate(SchemaMap schema, MessageMap map, byte[] input, bool toServer)
    {
        if (map.IsIdentity)
        {
            // An identity map returns the caller's own array, not a copy.
            return input;
        }

        // The input length is only a starting capacity; the writer grows as needed.
        var output = new WireWriter(input.Length);
        TranslateInto(schema, map, input, toServer, output);
        return output.ToArray();
    }

    private static void TranslateInto(
        SchemaMap schema, MessageMap map, ReadOnlySpan<byte> input, bool toServer, WireWriter output)
    {
        if (map.IsIdentity)
        {
            output.WriteRaw(input);
            return;
        }

        var fields = map.BySourceNumber(toServer);
        var position = 0;

        while (position < input.Length)
        {
            var tag = WireReader.ReadVarint(input, ref position);
            // A tag packs the field number and the wire type together: 0x12 is field 2 with wire
            // type 2, length-delimited.
            var number = (int)(tag >> 3);
            var wireType = (Google.Protobuf.WireFormat.WireType)(int)(tag & 7);
            var valueStart = position;

            // The value is skipped before the lookup so the position reaches the next tag even
            // when the field is dropped.
            WireReader.SkipValue(input, ref position, wireType);

            if (!fields.TryGetValue(number, out var field))
            {
                continue;
            }

            var target = toServer ? field.ServerNumber : field.OurNumber;
            // For a length-delimited field this slice still includes its length prefix.
            var value = input[valueStart..position];

            switch (field.Kind)
            {
                case FieldKind.Copy:
                    output.WriteTag(target, wireType);
                    // The raw bytes are copied unchanged, length prefix included, under the new
                    // tag.
                    output.WriteRaw(value);
                    break;

                case FieldKind.Enum:
                    WriteEnum(field.Enum!, number, target, wireType, value, toServer, output, map);
                    break;

                case FieldKind.Message:
                    RequireLengthDelimited(wireType, map, number);
                    if (field.Message!.IsIdentity)
                    {
                        output.WriteTag(target, wireType);
                        output.WriteRaw(value);
                    }
                    else
                    {
                        // The prefix is stripped here and a fresh one written after the recursion,
                        // because renumbered tags can change the payload's length.
                        var nested = WireReader.Payload(value);
                        var nestedOutput = new WireWriter(nested.Length);
                        TranslateInto(schema, field.Message, nested, toServer, nestedOutput);

                        output.WriteTag(target, Google.Protobuf.WireFormat.WireType.LengthDelimited);
                        output.WriteLengthDelimited(nestedOutput.Written);
                    }

                    break;

                case FieldKind.Any:
                    RequireLengthDelimited(wireType, map, number);
                    output.WriteTag(target, Google.Protobuf.WireFormat.WireType.LengthDelimited);
                    output.WriteLengthDelimited(TranslateAny(schema, WireReader.Payload(value), toServer));
                    break;
            }
        }
    }

    private static void WriteEnum(
        EnumMap enumMap, int number, int target, Google.Protobuf.WireFormat.WireType wireType,
        ReadOnlySpan<byte> value, bool toServer, WireWriter output, MessageMap owner)
    {
        if (wireType == Google.Protobuf.WireFormat.WireType.Varint)
        {
            // Read position inside the varint slice, which holds only this one value.
            var payload = 0;
            output.WriteTag(target, wireType);
            output.WriteVarint(MapEnum(enumMap, WireReader.ReadVarint(value, ref payload), toServer));
            return;
        }

        // proto3 writes a repeated scalar packed, so the values sit in one length-delimited chunk.
        RequireLengthDelimited(wireType, owner, number);

        var packed = WireReader.Payload(value);
        var repacked = new WireWriter(packed.Length);

        var position = 0;
        while (position < packed.Length)
        {
            // Each value is re-encoded separately, so the packed chunk can change length and gets
            // a new prefix.
            repacked.WriteVarint(MapEnum(enumMap, WireReader.ReadVarint(packed, ref position), toServer));
        }

        output.WriteTag(target, wireType);
        output.WriteLengthDelimited(repacked.Written);
    }

    private static ulong MapEnum(EnumMap enumMap, ulong raw, bool toServer)
    {
        // Negative enum values arrive sign-extended: -1 is ulong.MaxValue, the int cast gives back
        // -1, and the cast to ulong on return extends the mapped value to ten bytes again.
        var number = (int)raw;
        return (ulong)(toServer ? enumMap.ToServer(number) : enumMap.FromServer(number));
    }

    /// <summary>
    /// google.protobuf.Any glues two field numbers together: type_url names a type, value carries
    /// bytes encoded against it. The packed message is rewritten with the map for the type it names.
    /// </summary>
    private static ReadOnlySpan<byte> TranslateAny(SchemaMap schema, ReadOnlySpan<byte> any, bool toServer)
    {
        var typeUrl = ReadOnlySpan<byte>.Empty;
        var value = ReadOnlySpan<byte>.Empty;
        var hasTypeUrl = false;
        var hasValue = false;

        var position = 0;
        // Fields with other numbers or other wire types are skipped; a repeated type_url or value
        // keeps the last one seen.
        while (position < any.Length)
        {
            var tag = WireReader.ReadVarint(any, ref position);
            var wireType = (Google.Protobuf.WireFormat.WireType)(int)(tag & 7);
            var valueStart = position;

            WireReader.SkipValue(any, ref position, wireType);
            if (wireType != Google.Protobuf.WireFormat.WireType.LengthDelimited)
            {
                continue;
            }

            var number = (int)(tag >> 3);
            switch (number)
            {
                case AnyTypeUrlField:
                    typeUrl = WireReader.Payload(any[valueStart..position]);
                    hasTypeUrl = true;
                    break;

                case AnyValueField:
                    value = WireReader.Payload(any[valueStart..position]);
                    hasValue = true;
                    break;
            }
        }

        var output = new WireWriter(any.Length);
        // An Any with neither field comes back empty, and the caller writes it as a zero-length
        // value.
        if (!hasTypeUrl && !hasValue)
        {
            return output.Written;
        }

        var name = TypeName(typeUrl);
        var message = schema.Find(name);
        // When Find returns null, an unknown packed type is passed through unchanged if it comes
        // from the server, but a send is stopped.
        if (message is null && toServer)
        {
            throw new InvalidOperationException(
                $"{name} is packed in an Any but is not part of the contract, so it cannot be sent.");
        }

        if (hasTypeUrl)
        {
            output.WriteTag(AnyTypeUrlField, Google.Protobuf.WireFormat.WireType.LengthDelimited);
            // The type URL is copied as it stands; only the packed value is renumbered.
            output.WriteLengthDelimited(typeUrl);
        }

        if (hasValue)
        {
            output.WriteTag(AnyValueField, Google.Protobuf.WireFormat.WireType.LengthDelimited);
            if (message is null)
            {
                output.WriteLengthDelimited(value);
            }
            else
            {
                var packedOutput = new WireWriter(value.Length);
                TranslateInto(schema, message, value, toServer, packedOutput);
                output.WriteLengthDelimited(packedOutput.Written);
            }
        }

        return output.Written;
    }

    private static string TypeName(ReadOnlySpan<byte> typeUrl)
    {
        var text = System.Text.Encoding.UTF8.GetString(typeUrl);
        var slash = text.LastIndexOf('/');
        // Takes what follows the last slash: type.googleapis.com/shop.Order gives shop.Order, and
        // text with no slash is returned whole.
        return text[(slash + 1)..];
    }

    private static void RequireLengthDelimited(Google.Protobuf.WireFormat.WireType wireType, MessageMap map, int number)
    {
        if (wireType != Google.Protobuf.WireFormat.WireType.LengthDelimited)
        {
            // The error names the field by its source number and by the map's full name.
            throw new System.IO.InvalidDataException(
                $"Field {number} of {map.FullName} arrived as {wireType}, expected LengthDelimited.");
        }
    }
}
