using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Grpc.Core;

namespace PrideZa.ZensaRel;

/// <summary>
/// <para>
/// Translates wire bytes between the contract's schema and the schema the server runs.
/// Field numbers are what travels on the wire, while the two sides agree on names, so this maps
/// the first to the second per type, by name. It fails on a message, field, enum value, service
/// or method it cannot find, and on a field whose shape differs.
/// </para>
/// <para>
/// <see cref="CreateMarshaller{T}"/> wraps this as a <see cref="Marshaller{T}"/>, so that every
/// request is translated to the server's schema and every reply back to the contract's.
/// </para>
/// </summary>
public sealed class SchemaMap
{
    /// <summary>
    /// What an enum value with no counterpart on the other side turns into — a number of our
    /// own contract that is not assigned to anything.
    /// </summary>
    public const int UnknownEnumValue = -1;

    private const string WellKnownTypesPrefix = "google.protobuf.";

    // Carries another message per value, so it needs wire translation just like a nested
    // contract message.
    private const string AnyFullName = WellKnownTypesPrefix + "Any";

    private readonly Dictionary<string, MessageMap> _messages;

    private SchemaMap(Dictionary<string, MessageMap> messages)
    {
        _messages = messages;
    }

    /// <param name="service">
    /// The gRPC surface to check against the server's service. Left out, no service or method
    /// is checked.
    /// </param>
    /// <exception cref="SchemaMismatchException"/>
    public static SchemaMap Build(
        IEnumerable<MessageDescriptor> contract,
        ServerSchema server,
        SchemaCompatibility compatibility,
        ContractService? service = null)
    {
        var builder = new Builder(server, compatibility);
        // Order does not matter, because Map returns the existing map for a type it has already
        // seen, including types reached through fields.
        foreach (var type in contract)
        {
            builder.Map(type);
        }

        if (service is not null)
        {
            builder.MapService(service);
        }

        return builder.Finish();
    }

    // ---- the two directions ---------------------------------------------------------------

    /// <summary>A message we send, serialized against our contract, made to that same message on the server's schema.</summary>
    public byte[] ToServer(MessageDescriptor type, byte[] ours)
    {
        return WireTranslator.Translate(this, Get(type), ours, toServer: true);
    }

    /// <summary>A message the server sent, made to our contract's schema before we read it with it.</summary>
    public byte[] FromServer(MessageDescriptor type, byte[] server)
    {
        return WireTranslator.Translate(this, Get(type), server, toServer: false);
    }

    /// <remarks>
    /// Serializing translates the message to the server's schema; parsing translates the
    /// server's bytes to the contract's schema before reading them.
    /// </remarks>
    public Marshaller<T> CreateMarshaller<T>() where T : class, IMessage<T>, new()
    {
        // Looking the type up here makes a type outside the contract fail when the marshaller is
        // created, not on the first call.
        var map = Get(new T().Descriptor);
        var parser = new MessageParser<T>(() => new T());
        return Marshallers.Create(
            message => WireTranslator.Translate(this, map, message.ToByteArray(), toServer: true),
            bytes => parser.ParseFrom(WireTranslator.Translate(this, map, bytes, toServer: false)));
    }

    internal bool IsIdentity(MessageDescriptor type) => Get(type).IsIdentity;

    // ---- utilities ------------------------------------------------------------------------

    internal MessageMap? Find(string fullName) => _messages.GetValueOrDefault(fullName);

    private MessageMap Get(MessageDescriptor type)
    {
        return Find(type.FullName)
            ?? throw new ArgumentException(type.FullName + " is not part of the contract this map was built for.", nameof(type));
    }

    // ---- Builder --------------------------------------------------------------------------

    private sealed class Builder
    {
        private readonly ServerSchema _server;
        private readonly SchemaCompatibility _compatibility;
        private readonly Dictionary<string, MessageMap> _messages = new(StringComparer.Ordinal);
        private readonly Dictionary<string, EnumMap> _enums = new(StringComparer.Ordinal);
        /// <summary>
        /// Messages whose own fields need no translation. Whether the messages they carry agree as
        /// well is decided in Finish.
        /// </summary>
        private readonly HashSet<MessageMap> _ownFieldsIdentical = [];
        private readonly List<string> _problems = [];

        public Builder(ServerSchema server, SchemaCompatibility compatibility)
        {
            _server = server;
            _compatibility = compatibility;
        }

        public MessageMap Map(MessageDescriptor contract)
        {
            // During recursion this can be a map whose fields are still being added. Nothing reads
            // them before Finish.
            if (_messages.TryGetValue(contract.FullName, out var done))
            {
                return done;
            }

            // Registered before anything else, so a message that reaches itself — directly or
            // through another one — gets this map back instead of looping.
            var map = new MessageMap(contract.FullName);
            _messages[contract.FullName] = map;

            if (contract.FullName.StartsWith(WellKnownTypesPrefix, StringComparison.Ordinal))
            {
                // Well-known types are the same on both sides.
                _ownFieldsIdentical.Add(map);
                return map;
            }

            // A missing message keeps its empty, registered map, so other fields can still point
            // at it. Finish then throws.
            var server = _server.FindMessage(contract.FullName);
            if (server is null)
            {
                _problems.Add($"message {contract.FullName} is missing");
                return map;
            }

            // The first server field of each name is the one matched.
            var fields = server.Field
                .GroupBy(f => f.Name, StringComparer.Ordinal)
                .ToDictionary(g => g.Key, g => g.First(), StringComparer.Ordinal);

            var ownFieldsIdentical = true;
            foreach (var field in contract.Fields.InDeclarationOrder())
            {
                var qualified = contract.FullName + "." + field.Name;
                // A missing field listed as optional is not reported. It only stops the message
                // from being identical when its number is taken on the server.
                if (!fields.TryGetValue(field.Name, out var counterpart))
                {
                    if (!_compatibility.OptionalFields.Contains(qualified))
                    {
                        _problems.Add($"field {qualified} is missing");
                    }
                    else if (server.Field.Any(f => f.Number == field.FieldNumber))
                    {
                        // The field number carries something else on the server, so leaving
                        // the bytes as they are would hand them to that other field.
                        ownFieldsIdentical = false;
                    }

                    continue;
                }

                var mismatch = Difference(field, counterpart);
                if (mismatch is not null)
                {
                    _problems.Add($"field {qualified} {mismatch}");
                    // A mismatched field is left out of the map, and Finish throws because of the
                    // problem already recorded.
                    continue;
                }

                var entry = field.FieldType switch
                {
                    FieldType.Message when field.MessageType.FullName == AnyFullName
                        => new FieldMap(field.FieldNumber, counterpart.Number, FieldKind.Any, message: null, enumMap: null),

                    // A group carries its message too. WireReader refuses group bytes, so one whose
                    // message needs translating fails the call instead of passing through unchanged.
                    FieldType.Message or FieldType.Group
                        => new FieldMap(field.FieldNumber, counterpart.Number, FieldKind.Message, Map(field.MessageType), enumMap: null),

                    FieldType.Enum
                        => new FieldMap(field.FieldNumber, counterpart.Number, FieldKind.Enum, message: null, MapEnum(field.EnumType)),

                    _ => new FieldMap(field.FieldNumber, counterpart.Number, FieldKind.Copy, message: null, enumMap: null),
                };

                // A singular enum field without presence is left off the wire when it holds 0, so
                // there are no bytes to translate. The server would then read its own value 0,
                // which means something else, so this is rejected instead of mapped.
                if (entry.Enum is { ZeroMatches: false } && !field.IsRepeated && !field.HasPresence)
                {
                    _problems.Add($"field {qualified} leaves out value 0, and {field.EnumType.FullName} has a different value 0 on the server");
                    continue;
                }

                map.Add(entry);
                // An Any field is never identical: the message packed inside it is only known per
                // value and may itself need translating. A changed number or a renumbered enum
                // also rules out passing bytes through.
                ownFieldsIdentical &= entry.OurNumber == entry.ServerNumber && entry.Kind != FieldKind.Any && (entry.Enum?.IsIdentity ?? true);
            }

            if (ownFieldsIdentical)
            {
                _ownFieldsIdentical.Add(map);
            }

            return map;
        }

        public void MapService(ContractService contract)
        {
            var service = _server.FindService(contract.FullName);
            if (service is null)
            {
                _problems.Add("service " + contract.FullName + " is missing");
            }

            foreach (var method in contract.Methods)
            {
                // Both message types are mapped even when the service is missing, so their
                // problems are reported in the same exception.
                Map(method.Request);
                Map(method.Response);

                if (service is null)
                {
                    continue;
                }

                var qualified = contract.FullName + "." + method.Name;
                // The first server method with this name is the one compared.
                var counterpart = service.Method.FirstOrDefault(m => m.Name == method.Name);
                if (counterpart is null)
                {
                    _problems.Add("method " + qualified + " is missing");
                    continue;
                }

                // `input_type` / `output_type` may be stored with a leading dot.
                var input = counterpart.InputType.TrimStart('.');
                if (input != method.Request.FullName)
                {
                    _problems.Add($"method {qualified} takes {input} on the server, {method.Request.FullName} in the contract");
                }

                var output = counterpart.OutputType.TrimStart('.');
                if (output != method.Response.FullName)
                {
                    _problems.Add($"method {qualified} returns {output} on the server, {method.Response.FullName} in the contract");
                }
            }
        }

        public SchemaMap Finish()
        {
            // Throws before any identity is worked out, so a map with problems is never returned.
            if (_problems.Count > 0)
            {
                // The same element can be reported more than once.
                throw new SchemaMismatchException(_problems.Distinct().ToList());
            }

            // What this map's messages *carry* is known only now, once all of them exist.
            foreach (var map in _messages.Values)
            {
                // At this point only a message's own fields count. What it carries is settled by
                // the loop below.
                map.IsIdentity = _ownFieldsIdentical.Contains(map);
            }

            // A message is identical only when every message it carries is.
            bool changed;
            // A fixed-point loop, because one pass can clear a message only after a message it
            // carries was cleared later in the same pass. It ends because IsIdentity only ever
            // goes from true to false. Messages that carry each other in a cycle stay identical
            // when all their own fields are.
            do
            {
                changed = false;
                foreach (var map in _messages.Values.Where(m => m.IsIdentity))
                {
                    if (map.Fields.Any(f => f.Message is { IsIdentity: false }))
                    {
                        map.IsIdentity = false;
                        changed = true;
                    }
                }
            }
            while (changed);

            return new SchemaMap(_messages);
        }

        private EnumMap MapEnum(EnumDescriptor contract)
        {
            if (_enums.TryGetValue(contract.FullName, out var done))
            {
                return done;
            }

            var toServer = new Dictionary<int, int>();
            var toOurs = new Dictionary<int, int>();
            var server = _server.FindEnum(contract.FullName);

            // A missing enum is reported and never counted as identical, but it still gets a map
            // so that fields using it can be built.
            var identity = server is not null;
            if (server is null)
            {
                _problems.Add("enum " + contract.FullName + " is missing");
            }
            else
            {
                foreach (var value in contract.Values)
                {
                    // The server's value of the same name wins; otherwise the configured alias.
                    var counterpart = FindValue(server, contract.FullName, value.Name);
                    if (counterpart is null)
                    {
                        // An unmatched value keeps the enum from being identical even when it is
                        // optional, since its bytes cannot pass through unchanged.
                        identity = false;
                        if (!IsOptional(contract.FullName, value.Name))
                        {
                            _problems.Add($"enum value {contract.FullName}.{value.Name} is missing");
                        }

                        continue;
                    }

                    toServer[value.Number] = counterpart.Number;
                    // When two contract values land on the same server number, for example through
                    // an alias, the first one in declaration order is what that number turns back
                    // into.
                    toOurs.TryAdd(counterpart.Number, value.Number);
                }
            }

            // Identical only when every mapped value keeps its number.
            identity &= toServer.All(p => p.Key == p.Value);

            // Value 0 has to be 0 on the other side for an omitted field to mean the same thing
            // there as here. An enum the server does not carry at all cannot disagree.
            var zeroMatches = server is null || toServer.TryGetValue(0, out var to) && to == 0 && toOurs.TryGetValue(0, out var fromServer) && fromServer == 0;

            var map = new EnumMap(contract.FullName, toServer, toOurs, identity, zeroMatches);
            _enums[contract.FullName] = map;
            return map;
        }

        private EnumValueDescriptorProto? FindValue(EnumDescriptorProto server, string enumName, string valueName)
        {
            var value = server.Value.FirstOrDefault(v => v.Name == valueName);
            // The alias is only consulted when the server has no value of the same name.
            if (value is null && _compatibility.EnumValueAliases.TryGetValue((enumName, valueName), out var server2))
            {
                value = server.Value.FirstOrDefault(v => v.Name == server2);
            }

            return value;
        }

        private bool IsOptional(string enumName, string valueName)
        {
            return _compatibility.EnumsWithOptionalValues.Contains(enumName)
                || _compatibility.OptionalEnumValues.Contains((enumName, valueName));
        }

        private static string? Difference(FieldDescriptor ours, FieldDescriptorProto server)
        {
            // Only repeated versus not repeated is compared. Whether a field tracks presence is
            // not.
            var repeated = server.Label is FieldDescriptorProto.Types.Label.Repeated;
            if (ours.IsRepeated != repeated)
            {
                return repeated ? "is repeated on the server" : "is not repeated on the server";
            }

            // Group and Message are different wire shapes, so a change between them counts as a
            // mismatch like any other type change.
            var type = ProtoType(ours.FieldType);
            if (server.Type != type)
            {
                return $"is {server.Type} on the server, {type} in the contract";
            }

            // `type_name` may have a leading dot.
            string? ourName = ours.FieldType switch
            {
                FieldType.Message or FieldType.Group => ours.MessageType.FullName,
                FieldType.Enum => ours.EnumType.FullName,
                _ => null,
            };

            // Scalars have an empty type name, so the name check only applies to message and enum
            // fields.
            var serverName = server.TypeName.TrimStart('.');
            if (ourName is not null && serverName != ourName)
            {
                return $"is {serverName} on the server, {ourName} in the contract";
            }

            return null;
        }

        private static FieldDescriptorProto.Types.Type ProtoType(FieldType type) => type switch
        {
            FieldType.Double => FieldDescriptorProto.Types.Type.Double,
            FieldType.Float => FieldDescriptorProto.Types.Type.Float,
            FieldType.Int64 => FieldDescriptorProto.Types.Type.Int64,
            FieldType.UInt64 => FieldDescriptorProto.Types.Type.Uint64,
            FieldType.Int32 => FieldDescriptorProto.Types.Type.Int32,
            FieldType.Fixed64 => FieldDescriptorProto.Types.Type.Fixed64,
            FieldType.Fixed32 => FieldDescriptorProto.Types.Type.Fixed32,
            FieldType.Bool => FieldDescriptorProto.Types.Type.Bool,
            FieldType.String => FieldDescriptorProto.Types.Type.String,
            FieldType.Group => FieldDescriptorProto.Types.Type.Group,
            FieldType.Message => FieldDescriptorProto.Types.Type.Message,
            FieldType.Bytes => FieldDescriptorProto.Types.Type.Bytes,
            FieldType.UInt32 => FieldDescriptorProto.Types.Type.Uint32,
            FieldType.SFixed32 => FieldDescriptorProto.Types.Type.Sfixed32,
            FieldType.SFixed64 => FieldDescriptorProto.Types.Type.Sfixed64,
            FieldType.SInt32 => FieldDescriptorProto.Types.Type.Sint32,
            FieldType.SInt64 => FieldDescriptorProto.Types.Type.Sint64,
            FieldType.Enum => FieldDescriptorProto.Types.Type.Enum,
            _ => throw new ArgumentOutOfRangeException(nameof(type), type, null),
        };
    }
}

/// <summary>
/// The contract no longer fits the server it talks to. Thrown while the map is being built,
/// with every part that does not agree instead of only the first.
/// </summary>
public sealed class SchemaMismatchException : Exception
{
    /// <summary>
    /// Problems is kept as given. Finish has already removed duplicates.
    /// </summary>
    public SchemaMismatchException(IReadOnlyList<string> problems)
        : base("The server schema does not match the contract:" + Environment.NewLine + string.Join(Environment.NewLine, problems))
    {
        Problems = problems;
    }

    public IReadOnlyList<string> Problems { get; }
}
