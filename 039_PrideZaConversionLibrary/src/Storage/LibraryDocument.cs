/*
 * Loads, inspects and rewrites the JSON text of a conversion library. Parse or CreateEmpty
 * produces a document whose root object and entries array are held as live JSON nodes, so every
 * change made through Add, Remove or SetLastUsed lands directly in the tree that Serialize later
 * writes out. ReadableEntries runs each array element through the nested EntryJson reader and
 * hands back the node together with its model, so callers can later touch or remove that exact
 * node. Nodes the reader rejects are never rebuilt from a model, so their JSON passes through a
 * save unchanged. After creation, only Serialize changes the format field, and only upward.
 */
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace PrideZa.ConversionLibrary.Storage;

/// <summary>
/// The <c>.scl</c> document of one files writer. Reads are tolerant — entries this build cannot
/// model are skipped. Writes keep unknown fields, and an entry of an unknown <c>kind</c> stays
/// in the document as its verbatim JSON node. Failures surface as
/// <see cref="ConversionLibraryException"/>.
/// </summary>
internal sealed class LibraryDocument
{
    private const string FormatField = "format";
    private const string EntriesField = "entries";

    private static readonly JsonSerializerOptions WriteOptions = new() { WriteIndented = true };

    /// <summary>
    /// Fields of the root other than format and entries are never read or replaced here, so they
    /// survive a save as they were.
    /// </summary>
    private readonly JsonObject root;
    /// <summary>
    /// This is the same array instance stored under the root's entries field, not a copy, which is
    /// why adding to or removing from it changes what Serialize writes.
    /// </summary>
    private readonly JsonArray entries;

    private LibraryDocument(JsonObject root, JsonArray entries, LibraryFormatVersion format)
    {
        this.root = root;
        this.entries = entries;
        Format = format;
    }

    /// <summary>
    /// Holds the parsed value until Serialize raises an older one to Current; IsWritable compares
    /// majors only, so with Current at 1.1 a document at 1.7 stays writable and one at 2.0 does
    /// not.
    /// </summary>
    public LibraryFormatVersion Format { get; private set; }

    /// <summary>A newer library format must not be rewritten by an older build.</summary>
    public bool IsWritable => Format.Major <= LibraryFormatVersion.Current.Major;

    public static LibraryDocument CreateEmpty()
    {
        JsonArray entries = new();
        JsonObject root = new()
        {
            [FormatField] = LibraryFormatVersion.Current.ToString(),
            [EntriesField] = entries,
        };
        return new LibraryDocument(root, entries, LibraryFormatVersion.Current);
    }

    /// <summary>
    /// Checks run in order: JSON syntax, root is an object, format is a readable string, entries is
    /// an array; any failure becomes Corrupt with the path in the message. Individual entries are
    /// not validated here, and a format newer than Current still parses.
    /// </summary>
    public static LibraryDocument Parse(string json, string sourcePath)
    {
        JsonNode? rootNode;
        try
        {
            rootNode = JsonNode.Parse(json);
        }
        catch (JsonException ex)
        {
            throw Corrupt(sourcePath, ex.Message, ex);
        }

        if (rootNode is not JsonObject rootObject)
        {
            throw Corrupt(sourcePath, "the root is not a JSON object");
        }

        // A format stored as a JSON number such as 1.1 rather than the string "1.1" fails, because
        // TryGetString accepts only string values.
        if (!TryGetString(rootObject, FormatField, out string formatText) ||
            !LibraryFormatVersion.TryParse(formatText, out LibraryFormatVersion format))
        {
            throw Corrupt(sourcePath, $"missing or invalid '{FormatField}'");
        }

        if (rootObject[EntriesField] is not JsonArray entries)
        {
            throw Corrupt(sourcePath, $"missing or invalid '{EntriesField}'");
        }

        return new LibraryDocument(rootObject, entries, format);
    }

    /// <summary>
    /// The entries which parse into the v1 model. Nodes that do not are skipped; they
    /// stay in the document and survive every write.
    /// </summary>
    public IEnumerable<(JsonObject Node, ConversionEntry Entry)> ReadableEntries()
    {
        // Null or non-object elements in the array are passed over silently, as are objects
        // TryRead rejects.
        foreach (JsonNode? node in entries)
        {
            if (node is JsonObject obj && EntryJson.TryRead(obj, out ConversionEntry? entry))
            {
                // TryRead assigns entry before returning true, so it is non-null here.
                yield return (obj, entry!);
            }
        }
    }

    /// <summary>
    /// The node is returned so the caller can later pass it to SetLastUsed or Remove.
    /// </summary>
    public JsonObject Add(ConversionEntry entry)
    {
        JsonObject node = EntryJson.Write(entry);
        entries.Add(node);
        return node;
    }

    /// <summary>
    /// Expects a node obtained from ReadableEntries or Add; a node not in the array leaves the
    /// array unchanged.
    /// </summary>
    public void Remove(JsonObject node)
    {
        entries.Remove(node);
    }

    /// <summary>Touches one entry's last-used time; every other field of the node is untouched.</summary>
    public static void SetLastUsed(JsonObject node, DateTimeOffset lastUsed)
    {
        // Written in the same round-trip layout TryGetTime parses, so the entry stays readable
        // after the touch.
        node[EntryJson.LastUsedField] = EntryJson.FormatTime(lastUsed);
    }

    /// <summary>Serializes the document; an older format version is upgraded to the current one first.</summary>
    public string Serialize()
    {
        // A document read as 1.0 is written as 1.1; one read as 1.4 keeps 1.4, since the
        // comparison is positive and nothing is downgraded.
        if (Format.CompareTo(LibraryFormatVersion.Current) < 0)
        {
            Format = LibraryFormatVersion.Current;
            root[FormatField] = Format.ToString();
        }

        return root.ToJsonString(WriteOptions);
    }

    /// <summary>
    /// A missing field, explicit JSON null, number or object fails; an empty string succeeds.
    /// </summary>
    private static bool TryGetString(JsonObject obj, string field, out string value)
    {
        value = string.Empty;
        if (obj[field] is JsonValue json &&
            json.TryGetValue<string>(out string? text) &&
            text is not null)
        {
            value = text;
            return true;
        }

        return false;
    }

    private static ConversionLibraryException Corrupt(
        string path, string reason, Exception? inner = null) =>
        new(
            ConversionLibraryFailure.Corrupt,
            $"The conversion library '{path}' cannot be read: {reason}.",
            inner);

    /// <summary>JSON mapping of one entry.</summary>
    private static class EntryJson
    {
        public const string LastUsedField = "lastUsed";

        private const string IdField = "id";
        private const string KindField = "kind";
        private const string DesignCodeField = "designCode";
        private const string SourceNameField = "sourceName";
        private const string SourceApplicationField = "sourceApplication";
        private const string LayerField = "layer";
        private const string TargetField = "target";
        private const string AlternativeTargetsField = "alternativeTargets";
        private const string TargetFormatField = "format";
        private const string TargetVersionField = "version";
        private const string TargetDisplayNameField = "displayName";
        private const string TargetPayloadField = "payload";
        private const string CreatedField = "created";
        private const string OriginProjectField = "originProject";

        /// <summary>
        /// All-or-nothing: the first field that fails stops the chain and the whole entry counts as
        /// unreadable. id, kind, sourceName, layer, target, created and lastUsed are required;
        /// designCode, sourceApplication, originProject and alternativeTargets may be absent.
        /// </summary>
        public static bool TryRead(JsonObject node, out ConversionEntry? entry)
        {
            entry = null;
            if (!TryGetString(node, IdField, out string id) ||
                !TryGetEnum(node, KindField, out ConversionKind kind) ||
                !TryGetOptionalString(node, DesignCodeField, out string? designCode) ||
                !TryGetString(node, SourceNameField, out string sourceName) ||
                !TryGetOptionalString(node, SourceApplicationField, out string? sourceApplication) ||
                !TryGetEnum(node, LayerField, out ConversionLayer layer) ||
                !TryGetTarget(node[TargetField], out ConversionTarget? target) ||
                !TryGetAlternatives(node, out IReadOnlyList<ConversionTarget> alternatives) ||
                !TryGetTime(node, CreatedField, out DateTimeOffset created) ||
                !TryGetTime(node, LastUsedField, out DateTimeOffset lastUsed) ||
                !TryGetOptionalString(node, OriginProjectField, out string? originProject))
            {
                return false;
            }

            // target is set whenever TryGetTarget returned true, which the chain above guarantees.
            entry = new ConversionEntry(
                id,
                new ConversionKey(kind, designCode, sourceName, sourceApplication),
                layer,
                target!,
                created,
                lastUsed,
                originProject) { Alternatives = alternatives };
            return true;
        }

        public static JsonObject Write(ConversionEntry entry)
        {
            JsonObject node = new()
            {
                [IdField] = entry.Id,
                [KindField] = entry.Key.Kind.ToString(),
                [DesignCodeField] = entry.Key.DesignCode,
                [SourceNameField] = entry.Key.SourceName,
                [SourceApplicationField] = entry.Key.SourceApplication,
                [LayerField] = entry.Layer.ToString(),
                [TargetField] = WriteTarget(entry.Target),
                [CreatedField] = FormatTime(entry.Created),
                [LastUsedField] = FormatTime(entry.LastUsed),
                [OriginProjectField] = entry.OriginProject,
            };
            // An empty chain writes no alternativeTargets field, which TryGetAlternatives reads
            // back as an empty chain, so the round trip matches.
            if (entry.Alternatives.Count > 0)
            {
                node[AlternativeTargetsField] = new JsonArray(
                    entry.Alternatives.Select(t => (JsonNode)WriteTarget(t)).ToArray());
            }

            return node;
        }

        private static JsonObject WriteTarget(ConversionTarget target) =>
            new()
            {
                [TargetFormatField] = target.Format,
                [TargetVersionField] = target.FormatVersion,
                [TargetDisplayNameField] = target.DisplayName,
                [TargetPayloadField] = target.Payload,
            };

        /// <summary>
        /// A target needs format, displayName and payload as strings and version as a JSON integer;
        /// anything else rejects it.
        /// </summary>
        private static bool TryGetTarget(JsonNode? node, out ConversionTarget? target)
        {
            target = null;
            if (node is not JsonObject obj ||
                !TryGetString(obj, TargetFormatField, out string format) ||
                !TryGetInt(obj, TargetVersionField, out int version) ||
                !TryGetString(obj, TargetDisplayNameField, out string displayName) ||
                !TryGetString(obj, TargetPayloadField, out string payload))
            {
                return false;
            }

            target = new ConversionTarget(format, version, displayName, payload);
            return true;
        }

        /// <summary>
        /// The <c>alternativeTargets</c> fallback chain — absent in v1 documents, which read as
        /// an empty chain.
        /// </summary>
        private static bool TryGetAlternatives(
            JsonObject node, out IReadOnlyList<ConversionTarget> alternatives)
        {
            alternatives = Array.Empty<ConversionTarget>();
            // An absent field, or explicit JSON null, reads as an empty chain.
            if (node[AlternativeTargetsField] is not JsonNode field)
            {
                return true;
            }

            if (field is not JsonArray array)
            {
                return false;
            }

            List<ConversionTarget> parsed = new(array.Count);
            foreach (JsonNode? item in array)
            {
                // One malformed item rejects the whole chain, and with it the entry, instead of
                // dropping just that item.
                if (!TryGetTarget(item, out ConversionTarget? target))
                {
                    return false;
                }

                parsed.Add(target!);
            }

            alternatives = parsed;
            return true;
        }

        /// <summary>
        /// The invariant "O" round-trip pattern is exactly the layout TryGetTime accepts.
        /// </summary>
        public static string FormatTime(DateTimeOffset time) =>
            time.ToString("O", CultureInfo.InvariantCulture);

        private static bool TryGetOptionalString(JsonObject obj, string field, out string? value)
        {
            value = null;
            // Missing and JSON null both yield null.
            if (obj[field] is not JsonNode node)
            {
                return true;
            }

            if (node is JsonValue json &&
                json.TryGetValue<string>(out string? text))
            {
                // Whitespace-only text is normalized to null, so a designCode of "  " reads the
                // same as an absent one.
                value = string.IsNullOrWhiteSpace(text) ? null : text;
                return true;
            }

            // A present value that is not a string, such as a number or object, rejects the entry.
            return false;
        }

        private static bool TryGetEnum<TEnum>(
            JsonObject obj, string field, out TEnum value)
            where TEnum : struct, Enum
        {
            value = default;
            if (!TryGetString(obj, field, out string text))
            {
                return false;
            }

            // Names are compared ordinally, so "crossSection" or "0" fails for ConversionKind; an
            // entry whose kind this build lacks fails here and stays in the document as its raw
            // node.
            foreach (TEnum candidate in Enum.GetValues<TEnum>())
            {
                if (string.Equals(candidate.ToString(), text, StringComparison.Ordinal))
                {
                    value = candidate;
                    return true;
                }
            }

            return false;
        }

        private static bool TryGetInt(JsonObject obj, string field, out int value)
        {
            value = 0;
            // The value-kind check rejects the string "2"; TryGetValue rejects fractional or
            // out-of-range numbers such as 1.5.
            return obj[field] is JsonValue json &&
                   json.GetValueKind() == JsonValueKind.Number &&
                   json.TryGetValue<int>(out value);
        }

        private static bool TryGetTime(
            JsonObject obj, string field, out DateTimeOffset value)
        {
            value = default;
            // Text must match the "O" layout exactly; any other date layout rejects the entry.
            return TryGetString(obj, field, out string text) &&
                   DateTimeOffset.TryParseExact(
                       text, "O", CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
        }
    }
}
