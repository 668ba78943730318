// Stand-in for the model open in the Zennefen application: the objects, the selection and the
// member internal forces the application would hold, read from a small JSON file, and the answers
// to the object-list and results calls computed from them.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Zennefen.Api.Common;
using Value = Zennefen.Api.Common.Value;

namespace ZennefenApp;

/// <summary>
/// The model file (see models/frame.json):
/// <code>
/// { "product": "rfem",                                   // or "rstab"
///   "application": { "name": "...", "version": "6.14.0" }, // what get_application_info reports
///   "model": { "modelName": "...", "modelPath": "..." },    // null or missing: no model is open
///   "baseData": { "generalSettings": { ... } },             // the product's BaseData, protobuf JSON
///   "objects": { "Node": [ {...} ], "Member": [ ... ], ... },// protobuf JSON per message name;
///        // LoadCombination and ResultCombination entries may carry "items": [ { "loading": "LC1", "factor": 1.35 } ]
///   "selected": { "Member": [ 1 ], "Node": [ 1, 2 ] },
///   "internalForces": [ { "loading": "LC1", "member": 1,
///        "sections": [ [ x, N, Vy, Vz, Mt, My, Mz ], ... ] } ] }  // x in m from the member start, N and Nm
/// </code>
/// A member without a length gets the distance between its nodes. The forces of a load
/// combination ("CO1") or result combination ("RC1") are the sum of its items' load case forces
/// times their factors.
/// </summary>
public sealed class ZennefenModel
{
    /// <summary>The columns of the member internal forces table, in order.</summary>
    public static readonly string[] InternalForcesColumns =
    [
        "loading", "loading_name", "member_no", "node_no", "location_x", "specification",
        "internal_force_n", "internal_force_vy", "internal_force_vz", "internal_force_mt", "internal_force_my", "internal_force_mz",
    ];

    private readonly List<IMessage> _objects = new();
    private readonly Dictionary<string, HashSet<int>> _selected = new();
    private readonly Dictionary<string, string> _loadingNames = new();
    private readonly List<string> _loadings = new();
    private readonly Dictionary<string, List<(string Loading, double Factor)>> _items = new();
    private readonly Dictionary<(string Loading, int Member), double[][]> _forces = new();
    private readonly List<(int No, int? NodeStart, int? NodeEnd, double Length)> _members = new();

    private ZennefenModel(Product product) => Product = product;

    public Product Product { get; }

    public ApplicationInfo Application { get; private set; }

    /// <summary>Null when no model is open.</summary>
    public ModelMainParameters MainParameters { get; private set; }

    public IMessage BaseData { get; private set; }

    /// <summary>Whether the model holds member internal forces.</summary>
    public bool HasResults => _forces.Count > 0;

    public static ZennefenModel Load(string path) => Parse(File.ReadAllText(path));

    public static ZennefenModel Parse(string json)
    {
        var root = JsonNode.Parse(json)!.AsObject();
        var model = new ZennefenModel(Product.Named((string)root["product"]));
        model.Application = Proto<ApplicationInfo>(root["application"]) ?? new ApplicationInfo();
        model.MainParameters = Proto<ModelMainParameters>(root["model"]);
        model.BaseData = root["baseData"] is { } baseData
            ? JsonParser.Default.Parse(baseData.ToJsonString(), model.Product.BaseData)
            : (IMessage)model.Product.BaseData.Parser.ParseFrom(ByteString.Empty);

        var nodes = new Dictionary<int, IMessage>();
        foreach (var (typeName, list) in root["objects"]?.AsObject() ?? new JsonObject())
        {
            var isNode = typeName == "Node";
            var type = model.Product.ObjectTypes.GetValueOrDefault(typeName)
                ?? (isNode ? model.Product.NodeType : throw new InvalidDataException($"{model.Product.Name} has no object type '{typeName}'."));
            foreach (var entry in list!.AsArray())
            {
                var fields = entry!.AsObject().DeepClone().AsObject();
                var items = fields["items"]?.AsArray();
                fields.Remove("items");
                var message = JsonParser.Default.Parse(fields.ToJsonString(), type);
                var no = NumberOf(message) ?? throw new InvalidDataException($"A {typeName} without a number: {entry.ToJsonString()}");
                if (isNode)
                {
                    nodes[no] = message;
                }

                if (type != model.Product.NodeType || model.Product.ObjectTypes.ContainsKey("Node"))
                {
                    model._objects.Add(message);
                }

                var prefix = typeName switch { "LoadCase" => "LC", "LoadCombination" => "CO", "ResultCombination" => "RC", _ => null };
                if (prefix is not null)
                {
                    var loading = prefix + no;
                    model._loadings.Add(loading);
                    model._loadingNames[loading] = Get<string>(message, "name") ?? "";
                    if (items is not null)
                    {
                        model._items[loading] = items.Select(i => ((string)i!["loading"], (double)i["factor"])).ToList();
                    }
                }
            }
        }

        foreach (var (combination, items) in model._items)
        {
            if (items.FirstOrDefault(i => !i.Loading.StartsWith("LC", StringComparison.Ordinal) || !model._loadingNames.ContainsKey(i.Loading)) is { Loading: { } unknown })
            {
                throw new InvalidDataException($"{combination} combines {unknown}, which is no load case of the model.");
            }
        }

        foreach (var member in model._objects.Where(o => o.Descriptor.Name == "Member"))
        {
            model._members.Add(WithLength(member, nodes));
        }

        foreach (var (typeName, numbers) in root["selected"]?.AsObject() ?? new JsonObject())
        {
            model._selected[typeName] = numbers!.AsArray().Select(n => (int)n).ToHashSet();
        }

        foreach (var entry in root["internalForces"]?.AsArray() ?? new JsonArray())
        {
            var loading = (string)entry!["loading"];
            var member = (int)entry["member"];
            if (!loading.StartsWith("LC", StringComparison.Ordinal) || !model._loadingNames.ContainsKey(loading) || model._members.All(m => m.No != member))
            {
                throw new InvalidDataException($"Internal forces of {loading} on member {member}: no such load case or member.");
            }

            model._forces[(loading, member)] = entry["sections"]!.AsArray()
                .Select(s => s!.AsArray().Select(v => (double)v).ToArray())
                .Select(s => s.Length == 7 ? s : throw new InvalidDataException($"A section of {loading} on member {member} is not [x, N, Vy, Vz, Mt, My, Mz]."))
                .ToArray();
        }

        return model;
    }

    /// <summary>
    /// The objects asked for, in the order of the request's types and then the model's. An object
    /// without a number stands for all objects of its type; <paramref name="onlySelected"/> keeps
    /// the selected ones.
    /// </summary>
    public ObjectList ObjectsOf(GetObjectListRequest request)
    {
        var list = new ObjectList();
        var sent = new HashSet<IMessage>(ReferenceEqualityComparer.Instance);
        foreach (var asked in request.Objects)
        {
            var typeName = Any.GetTypeName(asked.TypeUrl);
            var type = Product.ObjectTypes.Values.FirstOrDefault(t => t.FullName == typeName)
                ?? throw new RpcException(new Status(StatusCode.InvalidArgument, $"Unknown object type '{typeName}'."));
            var no = NumberOf(type.Parser.ParseFrom(asked.Value));
            var selected = _selected.GetValueOrDefault(type.Name) ?? new HashSet<int>();
            foreach (var o in _objects.Where(o => o.Descriptor == type))
            {
                var number = NumberOf(o)!.Value;
                if ((no is null || no == number) && (!request.OnlySelected || selected.Contains(number)) && sent.Add(o))
                {
                    list.Objects.Add(Any.Pack(o));
                }
            }
        }

        return list;
    }

    /// <summary>
    /// The member internal forces table: per member, per loading (load cases, then load
    /// combinations, then result combinations) one row per section, with the rows that pass every
    /// filter. A filter names a column and lists values or ranges: "1,3", "2-5", "LC1".
    /// </summary>
    public TableData InternalForces(IEnumerable<(string ColumnId, string Expression)> filters)
    {
        var rows = new List<Value[]>();
        foreach (var member in _members)
        {
            foreach (var loading in _loadings)
            {
                foreach (var s in SectionsOf(loading, member.No) ?? Array.Empty<double[]>())
                {
                    var node = Math.Abs(s[0]) < 1e-9 ? member.NodeStart : Math.Abs(s[0] - member.Length) < 1e-9 ? member.NodeEnd : null;
                    rows.Add(
                    [
                        Text(loading), Text(_loadingNames[loading]), new Value { IntValue = member.No },
                        node is { } n ? new Value { IntValue = n } : Null(), new Value { DoubleValue = s[0] }, Null(),
                        .. s.Skip(1).Select(f => new Value { DoubleValue = f }),
                    ]);
                }
            }
        }

        foreach (var (columnId, expression) in filters)
        {
            var column = Array.IndexOf(InternalForcesColumns, columnId);
            if (column < 0)
            {
                throw new RpcException(new Status(StatusCode.InvalidArgument, $"The results table has no column '{columnId}'."));
            }

            var accepted = expression.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
            rows.RemoveAll(row => !accepted.Any(a => Matches(row[column], a)));
        }

        var table = new TableData { ColumnIds = { InternalForcesColumns } };
        table.Rows.AddRange(rows.Select(r => new TableRow { Values = { r } }));
        return table;
    }

    /// <summary>The sections of a load case as given, of a combination summed from its items.</summary>
    private double[][] SectionsOf(string loading, int member)
    {
        if (!_items.TryGetValue(loading, out var items))
        {
            return _forces.GetValueOrDefault((loading, member));
        }

        var parts = items.Select(i => (i.Factor, Sections: _forces.GetValueOrDefault((i.Loading, member)))).Where(p => p.Sections is not null).ToList();
        if (parts.Count == 0)
        {
            return null;
        }

        // The items are summed at the union of their sections; a position where an item has a
        // jump (two sections at one x) comes twice, each side summed with its own side.
        var positions = parts
            .SelectMany(p => p.Sections.GroupBy(s => s[0]).Select(g => (X: g.Key, Count: g.Count())))
            .GroupBy(g => g.X)
            .OrderBy(g => g.Key)
            .SelectMany(g => Enumerable.Range(0, g.Max(c => c.Count)).Select(side => (X: g.Key, Side: side)));
        return positions.Select(position =>
        {
            var sum = new double[7];
            sum[0] = position.X;
            foreach (var (factor, sections) in parts)
            {
                var atX = sections.Where(s => s[0] == position.X).ToList();
                var at = atX.Count > 0 ? atX[Math.Min(position.Side, atX.Count - 1)] : At(sections, position.X);
                for (var c = 1; c < 7; c++)
                {
                    sum[c] += factor * at[c];
                }
            }

            return sum;
        }).ToArray();
    }

    private static double[] At(double[][] sections, double x)
    {
        var i = Array.FindIndex(sections, s => s[0] >= x);
        if (i < 0)
        {
            return sections[^1];
        }

        if (i == 0 || sections[i][0] == x)
        {
            return sections[i];
        }

        var (a, b) = (sections[i - 1], sections[i]);
        var t = (x - a[0]) / (b[0] - a[0]);
        return a.Select((v, c) => v + t * (b[c] - v)).ToArray();
    }

    private static bool Matches(Value cell, string accepted)
    {
        var text = cell.KindCase switch
        {
            Value.KindOneofCase.IntValue => cell.IntValue.ToString(CultureInfo.InvariantCulture),
            Value.KindOneofCase.DoubleValue => cell.DoubleValue.ToString("R", CultureInfo.InvariantCulture),
            Value.KindOneofCase.StringValue => cell.StringValue,
            _ => "",
        };
        if (text == accepted)
        {
            return true;
        }

        var dash = accepted.IndexOf('-', 1);
        var number = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var v);
        if (dash > 0 && number
            && double.TryParse(accepted[..dash], NumberStyles.Float, CultureInfo.InvariantCulture, out var from)
            && double.TryParse(accepted[(dash + 1)..], NumberStyles.Float, CultureInfo.InvariantCulture, out var to))
        {
            return v >= from && v <= to;
        }

        return number && double.TryParse(accepted, NumberStyles.Float, CultureInfo.InvariantCulture, out var equal) && v == equal;
    }

    /// <summary>Gives a member without a length the distance between its nodes.</summary>
    private static (int, int?, int?, double) WithLength(IMessage member, Dictionary<int, IMessage> nodes)
    {
        var no = NumberOf(member)!.Value;
        var start = Get<int?>(member, "node_start");
        var end = Get<int?>(member, "node_end");
        var length = Get<double?>(member, "length");
        if (length is null && start is { } s && end is { } e && nodes.TryGetValue(s, out var a) && nodes.TryGetValue(e, out var b))
        {
            length = Math.Sqrt(Enumerable.Range(1, 3).Sum(i => Math.Pow((Get<double?>(b, $"coordinate_{i}") ?? 0) - (Get<double?>(a, $"coordinate_{i}") ?? 0), 2)));
            member.Descriptor.FindFieldByName("length").Accessor.SetValue(member, length.Value);
        }

        return (no, start, end, length ?? 0);
    }

    private static int? NumberOf(IMessage message) => Get<int?>(message, "no");

    /// <summary>A field's value when the message has that field and it is set, else default.</summary>
    private static T Get<T>(IMessage message, string field)
    {
        var descriptor = message.Descriptor.FindFieldByName(field);
        return descriptor is not null && (!descriptor.HasPresence || descriptor.Accessor.HasValue(message)) ? (T)descriptor.Accessor.GetValue(message) : default;
    }

    private static T Proto<T>(JsonNode node) where T : IMessage, new() =>
        node is null ? default : JsonParser.Default.Parse<T>(node.ToJsonString());

    private static Value Text(string text) => new() { StringValue = text };

    private static Value Null() => new() { NullValue = Zennefen.Api.Common.NullValue.NullValue };
}
