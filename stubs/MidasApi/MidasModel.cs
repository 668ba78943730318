// Stand-in for the model that a running MIDAS NX application holds, as far as its web API shows it:
// the db tables, the current selection and the member force tables, computed from the static load
// case results the model file holds.
//
// The model file is JSON with the API's own tables ("UNIT", "NODE", "ELEM", "MATL", "SECT", "STLD",
// "LCOM-GEN", "LCOM-STEEL", each mapping ids to items), "SELECT" ({NODE_LIST, ELEM_LIST}) and
// "RESULTS": static load case name -> element id -> forces in the model's units. A beam holds five
// rows (I, 1/4, 2/4, 3/4, J) of [Axial, Shear-y, Shear-z, Torsion, Moment-y, Moment-z]; a truss
// holds [Force-I, Force-J]. An element without results in a load case carries none of it.
using System.Globalization;
using System.Text.Json.Nodes;

namespace MidasApi;

public sealed class MidasModel
{
    private static readonly string[] BeamHead = ["Index", "Elem", "Load", "Part", "Axial", "Shear-y", "Shear-z", "Torsion", "Moment-y", "Moment-z"];
    private static readonly string[] TrussHead = ["Index", "Elem", "Load", "Force-I", "Force-J"];
    private static readonly string[] Stations = ["1/4", "2/4", "3/4"];

    // Force units in newtons and length units in metres.
    private static readonly Dictionary<string, double> ForceUnits = new(StringComparer.OrdinalIgnoreCase)
    {
        ["N"] = 1, ["KN"] = 1e3, ["MN"] = 1e6, ["KGF"] = 9.80665, ["TONF"] = 9806.65, ["LBF"] = 4.4482216152605, ["KIPS"] = 4448.2216152605,
    };
    private static readonly Dictionary<string, double> LengthUnits = new(StringComparer.OrdinalIgnoreCase)
    {
        ["M"] = 1, ["CM"] = 0.01, ["MM"] = 0.001, ["FT"] = 0.3048, ["IN"] = 0.0254,
    };

    private readonly JsonObject _root;

    private MidasModel(JsonObject root)
    {
        _root = root;
    }

    public static MidasModel Load(string path) => Parse(File.ReadAllText(path));

    public static MidasModel LoadBuiltIn()
    {
        using var stream = typeof(MidasModel).Assembly.GetManifestResourceStream("MidasApi.models.frame.json");
        using var reader = new StreamReader(stream);
        return Parse(reader.ReadToEnd());
    }

    private static MidasModel Parse(string json)
    {
        if (JsonNode.Parse(json) is not JsonObject root || root["UNIT"] is not JsonObject || root["ELEM"] is not JsonObject)
        {
            throw new InvalidDataException("A model needs at least the UNIT and ELEM tables.");
        }
        return new MidasModel(root);
    }

    /// <summary>The answer of "db/{route}": the whole table, or only the item <paramref name="id"/>
    /// (an empty table when there is no such item); null for a table the model doesn't know.</summary>
    public JsonObject Table(string route, string id)
    {
        string name = route.ToUpperInvariant();
        if (name is "RESULTS" or "SELECT" || _root[name] is not JsonObject table)
        {
            return null;
        }
        var items = new JsonObject();
        foreach (var (key, value) in table)
        {
            if (id == null || key == id)
            {
                items[key] = value?.DeepClone();
            }
        }
        return new JsonObject { [name] = items };
    }

    public JsonObject Selection() => new() { ["SELECT"] = _root["SELECT"]?.DeepClone() ?? new JsonObject() };

    /// <summary>
    /// The answer of "post/table": the requested table under its TABLE_NAME, or a message when it
    /// can't be made (an unknown table type, unit, load case or combination).
    /// </summary>
    public JsonObject ForceTable(JsonObject argument)
    {
        try
        {
            return BuildForceTable(argument);
        }
        catch (InvalidOperationException ex)
        {
            return new JsonObject { ["message"] = ex.Message };
        }
    }

    private JsonObject BuildForceTable(JsonObject argument)
    {
        string type = argument["TABLE_TYPE"]?.GetValue<string>();
        bool truss = type switch
        {
            "BEAMFORCE" => false,
            "TRUSSFORCE" => true,
            _ => throw new InvalidOperationException($"Table type '{type}' is not supported."),
        };
        string tableName = argument["TABLE_NAME"]?.GetValue<string>() ?? (truss ? "TrussForce" : "BeamForce");

        JsonObject modelUnit = (JsonObject)((JsonObject)_root["UNIT"]).First().Value;
        string modelForce = modelUnit["FORCE"].GetValue<string>();
        string modelDist = modelUnit["DIST"].GetValue<string>();
        string force = argument["UNIT"]?["FORCE"]?.GetValue<string>() ?? modelForce;
        string dist = argument["UNIT"]?["DIST"]?.GetValue<string>() ?? modelDist;
        double forceFactor = Unit(ForceUnits, modelForce) / Unit(ForceUnits, force);
        double lengthFactor = Unit(LengthUnits, modelDist) / Unit(LengthUnits, dist);
        // Axial and shear forces, or the truss end forces, take the force factor; torsion and
        // moments take both.
        double[] componentFactors = truss
            ? [forceFactor, forceFactor]
            : [forceFactor, forceFactor, forceFactor, forceFactor * lengthFactor, forceFactor * lengthFactor, forceFactor * lengthFactor];

        var elements = (JsonObject)_root["ELEM"];
        string elementType = truss ? "TRUSS" : "BEAM";
        List<string> ids = argument["NODE_ELEMS"]?["KEYS"] is JsonArray keys
            ? keys.Select(k => k.ToString()).ToList()
            : elements.Select(e => e.Key).ToList();
        ids = ids.Where(id => elements[id]?["TYPE"]?.GetValue<string>() == elementType).ToList();

        var rows = new JsonArray();
        var names = (argument["LOAD_CASE_NAMES"] as JsonArray)?.Select(n => n.GetValue<string>()).ToList() ?? [];
        foreach (string id in ids)
        {
            JsonArray nodes = (JsonArray)elements[id]["NODE"];
            foreach (string requested in names)
            {
                foreach (var (label, values) in Evaluate(requested, id, truss))
                {
                    if (truss)
                    {
                        rows.Add(Row(rows.Count + 1, id, label, null, values, componentFactors));
                        continue;
                    }
                    for (int station = 0; station < 5; station++)
                    {
                        string part = station switch
                        {
                            0 => $"I[{nodes[0]}]",
                            4 => $"J[{nodes[1]}]",
                            _ => Stations[station - 1],
                        };
                        rows.Add(Row(rows.Count + 1, id, label, part, values.AsSpan(station * 6, 6).ToArray(), componentFactors));
                    }
                }
            }
        }

        var head = new JsonArray((truss ? TrussHead : BeamHead).Select(h => (JsonNode)h).ToArray());
        return new JsonObject
        {
            [tableName] = new JsonObject { ["FORCE"] = force, ["DIST"] = dist, ["HEAD"] = head, ["DATA"] = rows },
        };
    }

    private static JsonArray Row(int index, string id, string label, string part, double[] values, double[] factors)
    {
        var row = new JsonArray(index.ToString(CultureInfo.InvariantCulture), id, label);
        if (part != null)
        {
            row.Add(part);
        }
        for (int i = 0; i < values.Length; i++)
        {
            row.Add((values[i] * factors[i]).ToString("R", CultureInfo.InvariantCulture));
        }
        return row;
    }

    /// <summary>
    /// The rows of one requested name: "DL(ST)" a static load case (labelled "DL"), "CB1(CB)" a
    /// combination without an envelope in it (labelled "CB1"), "ENV(CB:max)", "(CB:min)" or
    /// "(CB:all)" its upper, lower or both bounds (labelled "ENV(max)", "ENV(min)", "ENV(all)").
    /// Steel combinations are asked for as "(CBS...)".
    /// </summary>
    private IEnumerable<(string Label, double[] Values)> Evaluate(string requested, string id, bool truss)
    {
        int open = requested.LastIndexOf('(');
        if (open <= 0 || !requested.EndsWith(')'))
        {
            throw new InvalidOperationException($"Load case '{requested}' is not of the form NAME(ST) or NAME(CB).");
        }
        string name = requested[..open];
        string[] kind = requested[(open + 1)..^1].Split(':');
        var (max, min) = Bounds(kind[0], name, id, truss, 0);
        string part = kind.Length > 1 ? kind[1].ToLowerInvariant() : null;
        switch (part)
        {
            case null when kind[0] == "ST" || max.SequenceEqual(min):
                return [(name, max)];
            case null:
                throw new InvalidOperationException($"Combination '{name}' holds an envelope: ask for {name}({kind[0]}:max), min or all.");
            case "max":
                return [($"{name}(max)", max)];
            case "min":
                return [($"{name}(min)", min)];
            case "all":
                return [($"{name}(all)", max), ($"{name}(all)", min)];
            default:
                throw new InvalidOperationException($"Unknown envelope part '{kind[1]}'.");
        }
    }

    /// <summary>Upper and lower bounds of every value of the element in a load case or combination.</summary>
    private (double[] Max, double[] Min) Bounds(string analysis, string name, string id, bool truss, int depth)
    {
        if (depth > 16)
        {
            throw new InvalidOperationException($"Combination '{name}' refers to itself.");
        }
        if (analysis == "ST")
        {
            if (!Named("STLD", name, out _))
            {
                throw new InvalidOperationException($"Static load case '{name}' does not exist.");
            }
            double[] values = new double[truss ? 2 : 30];
            if (_root["RESULTS"]?[name]?[id] is JsonArray results)
            {
                values = results.SelectMany(r => r is JsonArray row ? row.Select(v => v.GetValue<double>()) : [r.GetValue<double>()]).ToArray();
            }
            return (values, (double[])values.Clone());
        }

        string table = analysis switch
        {
            "CB" => "LCOM-GEN",
            "CBS" => "LCOM-STEEL",
            _ => throw new InvalidOperationException($"Analysis type '{analysis}' is not supported."),
        };
        if (!Named(table, name, out JsonObject combination))
        {
            throw new InvalidOperationException($"Combination '{name}' does not exist.");
        }
        int combinationType = combination["iTYPE"]?.GetValue<int>() ?? 0;
        if (combinationType is not (0 or 1))
        {
            throw new InvalidOperationException($"Combination '{name}' of type {combinationType} is not supported.");
        }

        double[] max = null, min = null;
        foreach (JsonNode item in combination["vCOMB"] as JsonArray ?? [])
        {
            double factor = item["FACTOR"].GetValue<double>();
            var (partMax, partMin) = Bounds(item["ANAL"].GetValue<string>(), item["LCNAME"].GetValue<string>(), id, truss, depth + 1);
            double[] upper = partMax.Zip(partMin, (a, b) => Math.Max(a * factor, b * factor)).ToArray();
            double[] lower = partMax.Zip(partMin, (a, b) => Math.Min(a * factor, b * factor)).ToArray();
            if (max == null)
            {
                (max, min) = (upper, lower);
            }
            else if (combinationType == 0)
            {
                // Adding: the bounds of a sum are the sums of the bounds.
                max = max.Zip(upper, (a, b) => a + b).ToArray();
                min = min.Zip(lower, (a, b) => a + b).ToArray();
            }
            else
            {
                // Envelope: the largest and the smallest of the parts.
                max = max.Zip(upper, Math.Max).ToArray();
                min = min.Zip(lower, Math.Min).ToArray();
            }
        }
        max ??= new double[truss ? 2 : 30];
        return (max, min ?? (double[])max.Clone());
    }

    private bool Named(string table, string name, out JsonObject item)
    {
        item = (_root[table] as JsonObject)?.Select(e => e.Value as JsonObject).FirstOrDefault(v => v?["NAME"]?.GetValue<string>() == name);
        return item != null;
    }

    private static double Unit(Dictionary<string, double> units, string unit) =>
        units.TryGetValue(unit, out double factor) ? factor : throw new InvalidOperationException($"Unit '{unit}' is not supported.");
}
