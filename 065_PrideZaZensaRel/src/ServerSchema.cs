/*
 * Indexes the message, enum and service definitions of a set of file descriptors by
 * fully-qualified name, so callers can test and look up names the server defines. The constructor
 * does all the indexing once, and lookups afterwards only read the three dictionaries.
 */
using Google.Protobuf.Reflection;

namespace PrideZa.ZensaRel;

/// <summary>
/// The contract the server actually serves, read from the .proto files it sends back at runtime.
/// </summary>
public sealed class ServerSchema
{
    private readonly Dictionary<string, DescriptorProto> _messages =
        new(StringComparer.Ordinal);
    private readonly Dictionary<string, EnumDescriptorProto> _enums =
        new(StringComparer.Ordinal);
    private readonly Dictionary<string, ServiceDescriptorProto> _services =
        new(StringComparer.Ordinal);

    public ServerSchema(IEnumerable<FileDescriptorProto> files)
    {
        // Files that share a name keep their first copy, in input order.
        Files = files.GroupBy(f => f.Name, StringComparer.Ordinal).Select(g => g.First()).ToList();

        foreach (var file in Files)
        {
            foreach (var message in file.MessageType)
            {
                // Index recurses into nested types: for package shop, a message Order holding Line
                // is stored as shop.Order and shop.Order.Line.
                Index(Qualify(file.Package, message.Name), message);
            }

            foreach (var @enum in file.EnumType)
            {
                // Indexer assignment means that when two files define the same full name, the
                // later file wins.
                _enums[Qualify(file.Package, @enum.Name)] = @enum;
            }

            foreach (var service in file.Service)
            {
                _services[Qualify(file.Package, service.Name)] = service;
            }
        }
    }

    public IReadOnlyList<FileDescriptorProto> Files { get; }

    public static ServerSchema Parse(byte[] fileDescriptorSet)
    {
        var set = FileDescriptorSet.Parser.ParseFrom(fileDescriptorSet);
        return new ServerSchema(set.File);
    }

    /// <summary>
    /// Method names are not indexed, so only message, enum and service names return true.
    /// </summary>
    public bool Defines(string fullName)
        => _messages.ContainsKey(fullName) || _enums.ContainsKey(fullName) || _services.ContainsKey(fullName);

    /// <summary>
    /// Each lookup returns null when the name is unknown.
    /// </summary>
    internal DescriptorProto? FindMessage(string fullName) => _messages.GetValueOrDefault(fullName);
    internal EnumDescriptorProto? FindEnum(string fullName) => _enums.GetValueOrDefault(fullName);
    internal ServiceDescriptorProto? FindService(string fullName) => _services.GetValueOrDefault(fullName);

    private void Index(string fullName, DescriptorProto message)
    {
        _messages[fullName] = message;
        foreach (var nested in message.NestedType)
        {
            Index($"{fullName}.{nested.Name}", nested);
        }

        foreach (var @enum in message.EnumType)
        {
            _enums[$"{fullName}.{@enum.Name}"] = @enum;
        }
    }

    /// <summary>
    /// An empty package gives the bare name, with no leading dot.
    /// </summary>
    private static string Qualify(string package, string name) => package.Length == 0 ? name : $"{package}.{name}";
}
