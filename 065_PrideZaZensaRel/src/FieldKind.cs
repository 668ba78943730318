namespace PrideZa.ZensaRel;

/// <summary>How <see cref="WireTranslator"/> carries one mapped field across.</summary>
internal enum FieldKind
{
    /// <summary>A scalar, string or bytes value: copied as it is, under the other side's number.</summary>
    Copy,

    /// <summary>An enum value, or packed enum values: each number is translated.</summary>
    Enum,

    /// <summary>A nested message: translated with its own map.</summary>
    Message,

    /// <summary>A google.protobuf.Any: the message it packs is translated with the map its type URL names.</summary>
    Any,
}
