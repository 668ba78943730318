/*
 * Describes how a client's message contract lines up with a server's. ContractService checks each
 * outgoing call against its declared request and reply descriptors. MessageMap indexes FieldMap
 * entries by both sides' field numbers, and each FieldMap links to nested message or enum maps, so
 * nested data is converted recursively. EnumMap translates numbers separately in each direction.
 * SchemaCompatibility holds the names that differ between the two sides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Reflection;

namespace PrideZa.ZensaRel;

/// <summary>
///   A service declared in the shared contract, bound to both its full protobuf name and the
///   RPC names it is allowed to send.
/// </summary>
public sealed class ContractService
{
	public string FullName { get; }
	public IReadOnlyList<ContractMethod> Methods { get; }

	private readonly Dictionary<string, ContractMethod> _methods;

	public ContractService(string fullName, IEnumerable<ContractMethod> methods)
	{
		FullName = fullName;
		Methods = methods.ToList();
		// ToDictionary throws on a repeated method name, so each name must appear once; matching
		// is case-sensitive.
		_methods = Methods.ToDictionary(m => m.Name, StringComparer.Ordinal);
	}

	public ContractMethod Get(string name, MessageDescriptor request, MessageDescriptor response)
	{
		// An unknown name fails here, before any descriptor is compared.
		if(!_methods.TryGetValue(name, out var method))
			throw new InvalidOperationException($"{FullName}.{name} is not declared in the contract.");

		// The contract decides the message types of every call. One that disagrees is a bug in the caller, and reported
		// as one.
		if(!ReferenceEquals(method.Request, request) || !ReferenceEquals(method.Response, response))
			throw new InvalidOperationException(
				$"{FullName}.{name} is declared as {method.Request.FullName} -> {method.Response.FullName}, called as {request.FullName} -> {response.FullName}.");
		return method;
	}
}

/// <summary>
/// The record compares by value, but Get checks Request and Response by reference to the exact
/// descriptor instances.
/// </summary>
public sealed record ContractMethod(string Name, MessageDescriptor Request, MessageDescriptor Response);

/// <summary>
///   Enum value translation for one enum type. Both sides' enums come from their own compiled schema, so a value can
///   change its number, be added or be removed between versions.
/// </summary>
internal sealed class EnumMap
{
	private readonly string _fullName;
	/// <summary>
	/// Each direction has its own table because a value may exist on only one side. For example, if
	/// our 3 is the server's 5 and the server's 7 has no counterpart, _toServer holds 3→5 and
	/// _fromServer holds only 5→3.
	/// </summary>
	private readonly Dictionary<int, int> _toServer;
	private readonly Dictionary<int, int> _fromServer;

	public EnumMap(string fullName, Dictionary<int, int> toServer, Dictionary<int, int> fromServer,
		bool isIdentity, bool zeroMatches)
	{
		_fullName = fullName;
		_toServer = toServer;
		_fromServer = fromServer;
		IsIdentity = isIdentity;
		ZeroMatches = zeroMatches;
	}

	/// <summary>Both sides assign this type's values identical numbers.</summary>
	public bool IsIdentity { get; }

	/// <summary>Whether the two numbered-zero values are the same value, by number or by alias.</summary>
	public bool ZeroMatches { get; }

	/// <summary>The server's number for one of ours. Throws for a value the server does not have.</summary>
	public int ToServer(int ours)
	{
		if(!_toServer.TryGetValue(ours, out var server))
			throw new InvalidOperationException($"Value {ours} of {_fullName} does not exist on the server and cannot be sent.");
		return server;
	}

	/// <summary>Our number for a server's value, or -1 for one we do not have.</summary>
	public int FromServer(int server) => _fromServer.TryGetValue(server, out var ours) ? ours : -1;
}

/// <summary>How one field compares and converts.</summary>
internal sealed class FieldMap
{
	/// <summary>
	/// message and enumMap default to null, which is what fields of other kinds receive.
	/// </summary>
	public FieldMap(int ourNumber, int serverNumber, FieldKind kind, MessageMap message = null, EnumMap enumMap = null)
	{
		OurNumber = ourNumber;
		ServerNumber = serverNumber;
		Kind = kind;
		Message = message;
		Enum = enumMap;
	}

	public int OurNumber { get; }
	public int ServerNumber { get; }
	public FieldKind Kind { get; }

	/// <summary>The map of the nested message type, if the field holds a message.</summary>
	public MessageMap Message { get; }

	/// <summary>The map of the enum type, if the field holds an enum.</summary>
	public EnumMap Enum { get; }
}

/// <summary>
///   A message type as seen by this process and by the server, cross-referenced field by field.
/// </summary>
internal sealed class MessageMap
{
	public string FullName { get; }
	/// <summary>
	/// Both indexes point to the same FieldMap objects, so any field can be looked up from either
	/// side's number.
	/// </summary>
	private readonly Dictionary<int, FieldMap> _byOurNumber = new();
	private readonly Dictionary<int, FieldMap> _byServerNumber = new();

	/// <summary>
	/// Fields is read from the our-number index only.
	/// </summary>
	public IReadOnlyCollection<FieldMap> Fields => _byOurNumber.Values;
	/// <summary>
	/// Unlike EnumMap, this flag can be set after construction, once the fields have been added.
	/// </summary>
	public bool IsIdentity { get; set; }

	public MessageMap(string fullName) => FullName = fullName;

	public void Add(FieldMap field)
	{
		// Adding a number that is already present replaces the entry in that index only. If a
		// field reuses our number with a new server number, the older entry stays reachable
		// through the server index.
		_byOurNumber[field.OurNumber] = field;
		_byServerNumber[field.ServerNumber] = field;
	}

	/// <summary>
	/// Pass true when writing to the server, so fields are found by our numbers; pass false when
	/// reading a reply, so they are found by the server's numbers.
	/// </summary>
	public IReadOnlyDictionary<int, FieldMap> BySourceNumber(bool toServer) => toServer ? _byOurNumber : _byServerNumber;
}

/// <summary>
///   Where this contract and the server's differ, and only where it does.
/// </summary>
public sealed class SchemaCompatibility
{
	/// <summary>Our field names the server does not have.</summary>
	public HashSet<string> OptionalFields { get; } = new(StringComparer.Ordinal);

	/// <summary>Enum value aliases, keyed by enum and value name.</summary>
	public Dictionary<(string Enum, string Value), string> EnumValueAliases { get; } = new();

	/// <summary>Enum values present on only one side, keyed by enum and value name.</summary>
	public HashSet<(string Enum, string Value)> OptionalEnumValues { get; } = new();

	/// <summary>Names of enums whose values may be missing on one side.</summary>
	public HashSet<string> EnumsWithOptionalValues { get; } = new(StringComparer.Ordinal);
}
