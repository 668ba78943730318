// Stand-in for the Elteza anchor-design web service (the remote service 037's clients call). On
// loopback only, it answers the design routes under "external/api/embercalculationintegration/"
// and the anonymous code lists under "anonymous/external/api/embercalculationintegration/codelists".
// A design travels as the "ProjectDesign" JSON the stand-in itself hands out: design data, the
// selected values and the load combinations. Every answer is computed from that design and the
// catalogue; a request the service would refuse gets 400 with a message.
using System.Globalization;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace EltezaService;

public sealed class EltezaServer : IAsyncDisposable
{
    public const string ApiPath = "/external/api/embercalculationintegration/";
    private const string Family = "AnchorLayout_AnchorFamily";
    private const string TypeKey = "AnchorLayout_Type";
    private const string Size = "AnchorLayout_Size";
    private const string FixedDepth = "AnchorLayout_EmbedmentDepthFixedMultiple";
    private const string VariableDepth = "AnchorLayout_EmbedmentDepthVariable";
    private const string Optimization = "AnchorLayout_EmbedmentDepthOptimizationType";
    private const string MethodGroup = "Loads_DesignMethodSelection";
    private const string LoadCombinations = "Loads_LoadCombinations";

    private readonly WebApplication app;

    private EltezaServer(WebApplication app) => this.app = app;

    /// <summary>The base address of the design routes, for example "http://127.0.0.1:5123/external/api/embercalculationintegration/".</summary>
    public string ApiUrl { get; private set; } = "";

    /// <summary>Starts listening on <paramref name="url"/> (http on a loopback address; port 0 lets the system choose).</summary>
    public static async Task<EltezaServer> StartAsync(string url, Action<string>? log = null)
    {
        var uri = new Uri(url);
        if (uri.Scheme != Uri.UriSchemeHttp || !IPAddress.TryParse(uri.Host.Trim('[', ']'), out IPAddress? address) || !IPAddress.IsLoopback(address))
        {
            throw new ArgumentException($"The stand-in listens on loopback only (http://127.0.0.1:PORT), not on {url}.");
        }

        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(o => o.Listen(address, uri.Port));
        var app = builder.Build();
        app.Use(async (context, next) =>
        {
            log?.Invoke($"{context.Request.Method} {context.Request.Path}");
            await next(context);
        });

        app.MapGet("/anonymous" + ApiPath + "codelists", () => Json(CodeLists()));
        var api = app.MapGroup(ApiPath.TrimEnd('/'));
        api.MapPost("/new-design", (HttpRequest c) => Handle(c, body => NewDesign(body["DesignData"] as JsonObject ?? throw Refuse("The request has no DesignData."))));
        api.MapPost("/design-codelists", (HttpRequest c) => Handle(c, body => DesignCodeLists(Design(body["ProjectDesign"]))));
        api.MapPost("/calculate", (HttpRequest c) => Handle(c, body => Calculate(Design(body["ProjectDesign"]))));
        api.MapPost("/update-and-calculate", (HttpRequest c) => Handle(c, body =>
        {
            JsonObject design = Design(body["ProjectDesign"]);
            foreach (JsonNode? update in body["UpdateUiProperties"] as JsonArray ?? [])
            {
                Apply(design, update?["Key"]?.GetValue<string>() ?? "", update?["Value"]);
            }

            return Calculate(design);
        }));
        api.MapPost("/generate-report-sections", (HttpRequest c) => Handle(c, body => Report(
            Design(body["ProjectDesign"]),
            body["ReportType"]?.GetValue<int>() ?? 0,
            body["Language"]?.GetValue<string>() ?? "en-US")));
        api.MapPost("/convert-to-xml", async (HttpRequest c) =>
        {
            try
            {
                JsonObject design = Design(await JsonNode.ParseAsync(c.Body));
                return Results.Text(new XDocument(ToXml("ProjectDesign", design)).ToString(), "application/xml");
            }
            catch (Exception ex) when (ex is BadHttpRequestException or JsonException or InvalidOperationException)
            {
                return Results.Text(ex.Message, statusCode: StatusCodes.Status400BadRequest);
            }
        });
        app.MapFallback((HttpContext c) => Results.Text($"No route {c.Request.Path}.", statusCode: StatusCodes.Status404NotFound));

        await app.StartAsync();
        int port = new Uri(app.Urls.First()).Port;
        return new EltezaServer(app) { ApiUrl = $"http://{uri.Host}:{port}{ApiPath}" };
    }

    public async ValueTask DisposeAsync()
    {
        await app.StopAsync();
        await app.DisposeAsync();
    }

    private static async Task<IResult> Handle(HttpRequest request, Func<JsonObject, JsonObject> answer)
    {
        try
        {
            JsonObject body = await JsonNode.ParseAsync(request.Body) as JsonObject ?? throw Refuse("The body is not a JSON object.");
            return Json(answer(body));
        }
        catch (Exception ex) when (ex is BadHttpRequestException or JsonException or InvalidOperationException or FormatException)
        {
            return Results.Text(ex.Message, statusCode: StatusCodes.Status400BadRequest);
        }
    }

    private static IResult Json(JsonNode node) => Results.Text(node.ToJsonString(), "application/json");

    private static BadHttpRequestException Refuse(string message) => new(message);

    private static JsonObject Design(JsonNode? node)
        => node is JsonObject { } design && design["DesignData"] is JsonObject && design["Values"] is JsonObject
            ? (JsonObject)design.DeepClone()
            : throw Refuse("The ProjectDesign is not a design of this service.");

    private static int Int(JsonObject design, string key) => design["Values"]![key]?.GetValue<int>() ?? 0;

    private static int Data(JsonObject design, string key) => design["DesignData"]![key]?.GetValue<int>() ?? 0;

    private static void Set(JsonObject design, string key, JsonNode? value) => design["Values"]![key] = value;

    private static JsonObject NewDesign(JsonObject data)
    {
        int region = data["Region"]?.GetValue<int>() ?? 0;
        int designType = data["DesignType"]?.GetValue<int>() ?? 0;
        int standard = data["DesignStandard"]?.GetValue<int>() ?? 0;
        int methodGroup = data["DesignMethodGroup"]?.GetValue<int>() ?? 0;
        var type = EltezaCatalogue.DesignTypes.FirstOrDefault(t => t.Id == designType);
        if (type.Name is null || !type.StandardsByRegion.TryGetValue(region, out int[]? standards) || !standards.Contains(standard))
        {
            throw Refuse($"Design type {designType} with standard {standard} is not offered in region {region}.");
        }

        if (!type.MethodGroupsByRegion[region].Contains(methodGroup))
        {
            throw Refuse($"Design method group {methodGroup} is not offered in region {region}.");
        }

        var design = new JsonObject
        {
            ["DesignData"] = data.DeepClone(),
            ["Values"] = new JsonObject { [MethodGroup] = methodGroup, [Optimization] = 0 },
            ["LoadCombinations"] = new JsonArray(),
        };
        SelectFamily(design, EltezaCatalogue.Families[0].Id);
        return new JsonObject
        {
            ["ProjectDesign"] = design,
            ["Properties"] = Properties(design),
            ["AnchorData"] = AnchorData(design),
        };
    }

    // A selection higher in the path resets the ones below it to the first the catalogue offers.
    private static void SelectFamily(JsonObject design, int familyId)
    {
        Set(design, Family, familyId);
        SelectType(design, EltezaCatalogue.TypesOf(familyId).First().Id);
    }

    private static void SelectType(JsonObject design, int typeId)
    {
        Set(design, TypeKey, typeId);
        SelectSize(design, EltezaCatalogue.SizesOf(typeId).First());
    }

    private static void SelectSize(JsonObject design, int sizeId)
    {
        Set(design, Size, sizeId);
        SelectFixedDepth(design, EltezaCatalogue.DepthId(sizeId, EltezaCatalogue.DepthMultiples[1]));
    }

    private static void SelectFixedDepth(JsonObject design, int depthId)
    {
        Set(design, FixedDepth, depthId);
        Set(design, VariableDepth, EltezaCatalogue.DepthMeters(depthId));
    }

    private static void Apply(JsonObject design, string key, JsonNode? value)
    {
        switch (key)
        {
            case Family:
                SelectFamily(design, Offered(key, value, EltezaCatalogue.Families.Select(f => f.Id)));
                break;
            case TypeKey:
                SelectType(design, Offered(key, value, EltezaCatalogue.TypesOf(Int(design, Family)).Select(t => t.Id)));
                break;
            case Size:
                SelectSize(design, Offered(key, value, EltezaCatalogue.SizesOf(Int(design, TypeKey))));
                break;
            case FixedDepth:
                SelectFixedDepth(design, Offered(key, value, EltezaCatalogue.DepthsOf(Int(design, Size))));
                break;
            case VariableDepth:
                double depth = value?.GetValue<double>() ?? throw Refuse("A variable depth needs a value.");
                (double min, double max) = DepthRange(design);
                if (depth < min || depth > max)
                {
                    throw Refuse($"The embedment depth {depth} m is outside {min}..{max} m.");
                }

                Set(design, VariableDepth, depth);
                Set(design, FixedDepth, null);
                break;
            case Optimization:
                Set(design, Optimization, value?.GetValue<int>() ?? 0);
                break;
            case MethodGroup:
                int region = Data(design, "Region");
                int group = Offered(key, value, EltezaCatalogue.DesignTypes.First(t => t.Id == Data(design, "DesignType")).MethodGroupsByRegion[region]);
                Set(design, MethodGroup, group);
                design["DesignData"]!["DesignMethodGroup"] = group;
                break;
            case LoadCombinations:
                design["LoadCombinations"] = value as JsonArray is { } array ? array.DeepClone() : throw Refuse("Load combinations must be an array.");
                break;
            default:
                throw Refuse($"Unknown UI property '{key}'.");
        }
    }

    private static int Offered(string key, JsonNode? value, IEnumerable<int> offered)
    {
        int id = value?.GetValue<int>() ?? throw Refuse($"{key} needs a value.");
        return offered.Contains(id) ? id : throw Refuse($"{key} = {id} is not offered for this design.");
    }

    private static (double Min, double Max) DepthRange(JsonObject design)
    {
        double d = EltezaCatalogue.DiameterMm(Int(design, Size)) / 1000d;
        return (4 * d, 20 * d);
    }

    private static JsonArray Properties(JsonObject design)
    {
        int family = Int(design, Family), type = Int(design, TypeKey), size = Int(design, Size);
        JsonNode? fixedDepth = design["Values"]![FixedDepth];
        (double min, double max) = DepthRange(design);
        int[] methodGroups = EltezaCatalogue.DesignTypes.First(t => t.Id == Data(design, "DesignType")).MethodGroupsByRegion[Data(design, "Region")];
        return
        [
            Single(Family, "Anchor family", family, EltezaCatalogue.Families.Select(f => f.Id), "AnchorFamily"),
            Single(TypeKey, "Anchor type", type, EltezaCatalogue.TypesOf(family).Select(t => t.Id), "AnchorType"),
            Single(Size, "Anchor size", size, EltezaCatalogue.SizesOf(type), "AnchorSize"),
            Single(FixedDepth, "Embedment depth", fixedDepth?.GetValue<int>(), EltezaCatalogue.DepthsOf(size), "AnchorEmbedmentDepth"),
            new JsonObject
            {
                ["Id"] = VariableDepth, ["Text"] = "Embedment depth (variable)", ["PropertyType"] = "Unit",
                ["Editable"] = fixedDepth is null, ["Hidden"] = false,
                ["UnitGroup"] = "Length", ["Unit"] = "m", ["MinValue"] = min, ["MaxValue"] = max,
                ["Value"] = design["Values"]![VariableDepth]?.GetValue<double>(),
            },
            Single(Optimization, "Embedment depth optimization", Int(design, Optimization), [0, 1], "EmbedmentOptimizationType"),
            Single(MethodGroup, "Design method", Int(design, MethodGroup), methodGroups, "DesignMethodGroups"),
        ];
    }

    private static JsonObject Single(string id, string text, int? value, IEnumerable<int> allowed, string codeList) => new()
    {
        ["Id"] = id, ["Text"] = text, ["PropertyType"] = "Single", ["Editable"] = true, ["Hidden"] = false,
        ["Value"] = value, ["CodelistName"] = codeList, ["AllowedValues"] = new JsonArray(allowed.Select(a => (JsonNode)a).ToArray()),
    };

    private static JsonObject AnchorData(JsonObject design)
    {
        int sizeId = Int(design, Size);
        AnchorFamily family = EltezaCatalogue.Families.First(f => f.Id == Int(design, Family));
        double d = EltezaCatalogue.DiameterMm(sizeId) / 1000d;
        double gross = Math.PI * d * d / 4, stress = 0.78 * gross;
        const double fub = 800e6, fyb = 640e6;
        return new JsonObject
        {
            ["Diameter"] = d, ["HoleDiameter"] = d + 0.002, ["Fub"] = fub, ["Fyb"] = fyb, ["E"] = 210e9, ["G"] = 81e9,
            ["Poisson"] = 0.3, ["Elongation"] = 0.12, ["UnitMass"] = 7850d, ["SpecificHeat"] = 450d, ["ThermalConductivity"] = 50d,
            ["ThermalExpansion"] = 1.2e-5, ["TensileStressArea"] = stress, ["GrossArea"] = gross, ["HeadDiameter"] = 1.7 * d,
            ["DiagonalHeadDiameter"] = 1.9 * d, ["HeadHeight"] = 0.8 * d, ["NutThickness"] = 0.8 * d, ["WasherThickness"] = 0.15 * d,
            ["IsWasherUsed"] = true, ["KT"] = family.K1Cracked, ["KTN"] = family.K1Uncracked, ["FLT"] = fyb * stress, ["ULT"] = fub * stress,
        };
    }

    private static JsonObject DesignCodeLists(JsonObject design)
    {
        var lists = new JsonObject
        {
            ["AnchorFamily"] = Items(EltezaCatalogue.Families.Select(f => (f.Id, f.Name))),
            ["AnchorType"] = Items(EltezaCatalogue.Types.Select(t => (t.Id, t.Name))),
            ["AnchorSize"] = Items(EltezaCatalogue.Types.SelectMany(t => t.DiametersMm.Select(dm => (EltezaCatalogue.SizeId(t.Id, dm), dm.ToString(CultureInfo.InvariantCulture))))),
            ["AnchorEmbedmentDepth"] = Items(EltezaCatalogue.Types.SelectMany(t => EltezaCatalogue.SizesOf(t.Id)).SelectMany(EltezaCatalogue.DepthsOf)
                .Select(id => (id, (EltezaCatalogue.DepthMeters(id) * 1000).ToString("0", CultureInfo.InvariantCulture)))),
            ["EmbedmentOptimizationType"] = Items([(0, "None"), (1, "Minimum depth")]),
        };
        return lists;
    }

    private static JsonArray Items(IEnumerable<(int Id, string Name)> items)
        => new(items.Select(i => (JsonNode)new JsonObject { ["Id"] = i.Id, ["DisplayName"] = i.Name }).ToArray());

    private static JsonObject CodeLists() => new()
    {
        ["Regions"] = new JsonArray(EltezaCatalogue.Regions.Select(r => (JsonNode)new JsonObject { ["Id"] = r.Id, ["DisplayName"] = r.Name, ["DefaultConcreteDesignStandard"] = r.DefaultStandard }).ToArray()),
        ["DesignTypes"] = new JsonArray(EltezaCatalogue.DesignTypes.Select(t => (JsonNode)new JsonObject
        {
            ["Id"] = t.Id, ["DisplayName"] = t.Name,
            ["DesignStandardsByRegion"] = IdMap(t.StandardsByRegion), ["MethodGroupsByRegion"] = IdMap(t.MethodGroupsByRegion),
        }).ToArray()),
        ["DesignStandards"] = Items(EltezaCatalogue.DesignStandards),
        ["DesignMethodGroups"] = new JsonArray(EltezaCatalogue.MethodGroups.Select(g => (JsonNode)new JsonObject
        {
            ["Id"] = g.Id, ["DisplayName"] = g.Name, ["AllowedForDesignStandards"] = new JsonArray(g.Standards.Select(s => (JsonNode)s).ToArray()),
        }).ToArray()),
        ["SteelGuidelines"] = new JsonArray(EltezaCatalogue.SteelGuidelines.Select(g => (JsonNode)new JsonObject
        {
            ["Id"] = g.Id, ["DisplayName"] = g.Name,
            ["AllowedDesignStandardRegions"] = new JsonArray(g.Allowed.Select(a => (JsonNode)new JsonObject { ["Item1"] = a.Standard, ["Item2"] = a.Region }).ToArray()),
        }).ToArray()),
    };

    private static JsonObject IdMap(Dictionary<int, int[]> map)
    {
        var node = new JsonObject();
        foreach (var (key, ids) in map)
        {
            node[key.ToString(CultureInfo.InvariantCulture)] = new JsonArray(ids.Select(i => (JsonNode)i).ToArray());
        }

        return node;
    }

    /// <summary>Utilisations of one design under its load combinations (resistances after EN 1992-4, simplified).</summary>
    private sealed record Utilisation(string Group, string Mode, double Value);

    private static List<Utilisation> Utilisations(JsonObject design)
    {
        AnchorFamily family = EltezaCatalogue.Families.First(f => f.Id == Int(design, Family));
        double d = EltezaCatalogue.DiameterMm(Int(design, Size)) / 1000d;
        double hef = design["Values"]![VariableDepth]!.GetValue<double>();
        double stress = 0.78 * Math.PI * d * d / 4;
        double nSteel = stress * 800e6 / 1.5;
        double nConcrete = family.K1Cracked * Math.Sqrt(25) * Math.Pow(hef * 1000, 1.5) / 1.5;
        double nPullout = family.BondStrength > 0 ? family.BondStrength * Math.PI * d * hef / 1.8 : 0.9 * nConcrete;
        double vSteel = 0.5 * stress * 800e6 / 1.25;
        double vPryout = 2 * nConcrete;

        double n = 0, v = 0, combSteel = 0, combConcrete = 0;
        foreach (JsonNode? combination in design["LoadCombinations"] as JsonArray ?? [])
        {
            foreach (JsonNode? anchor in combination?["AnchorLoadsCombinations"] as JsonArray ?? [])
            {
                double an = Math.Max(0, anchor?["Loads"]?["N"]?.GetValue<double>() ?? 0);
                double vx = anchor?["Loads"]?["Vx"]?.GetValue<double>() ?? 0, vy = anchor?["Loads"]?["Vy"]?.GetValue<double>() ?? 0;
                double av = Math.Sqrt(vx * vx + vy * vy);
                n = Math.Max(n, an);
                v = Math.Max(v, av);
                combSteel = Math.Max(combSteel, Math.Pow(an / nSteel, 2) + Math.Pow(av / vSteel, 2));
                combConcrete = Math.Max(combConcrete, Math.Pow(Math.Max(an / nConcrete, an / nPullout), 1.5) + Math.Pow(av / vPryout, 1.5));
            }
        }

        var modes = new List<Utilisation>
        {
            new("Tension", "Steel", n / nSteel),
            new("Tension", "ConcreteBreakout", n / nConcrete),
            new("Tension", family.BondStrength > 0 ? "PulloutBond" : "Pullout", n / nPullout),
            new("Shear", "Steel", v / vSteel),
            new("Shear", "Pryout", v / vPryout),
            new("Combination", "Steel", combSteel),
            new("Combination", "Concrete", combConcrete),
        };
        foreach (string group in new[] { "Tension", "Shear", "Combination" })
        {
            modes.Add(new(group, "Decisive", modes.Where(m => m.Group == group).Max(m => m.Value)));
        }

        return modes;
    }

    private static JsonArray ScopeChecks(JsonObject design)
    {
        var checks = new JsonArray();
        if ((design["LoadCombinations"] as JsonArray ?? []).Count == 0)
        {
            checks.Add(Check(1, true, "Loads\nNo load combinations are given, so the anchors are not designed."));
        }

        double hef = design["Values"]![VariableDepth]!.GetValue<double>();
        double d = EltezaCatalogue.DiameterMm(Int(design, Size)) / 1000d;
        if (hef < 8 * d)
        {
            checks.Add(Check(2, false, $"Embedment depth\nThe embedment depth {hef * 1000:0} mm is below 8 d; splitting governs the edge distances."));
        }

        return checks;
    }

    private static JsonObject Check(int id, bool error, string message) => new()
    {
        ["ScopeCheckId"] = id, ["IndicatesCalculationError"] = error, ["Message"] = message, ["Template"] = message, ["TranslationParameters"] = new JsonArray(),
    };

    private static JsonObject Calculate(JsonObject design)
    {
        JsonObject? failureModes = null;
        if ((design["LoadCombinations"] as JsonArray ?? []).Count > 0)
        {
            failureModes = new JsonObject();
            foreach (var group in Utilisations(design).GroupBy(u => u.Group))
            {
                var modes = new JsonObject();
                foreach (Utilisation u in group)
                {
                    modes[u.Mode] = new JsonObject { ["Value"] = u.Value, ["Percentage"] = Math.Round(u.Value * 100, 1), ["ValueError"] = u.Value > 1, ["TextError"] = false };
                }

                failureModes[group.Key] = modes;
            }
        }

        return new JsonObject
        {
            ["ProjectDesign"] = design,
            ["FailureModes"] = failureModes,
            ["AnchorData"] = AnchorData(design),
            ["ScopeChecks"] = ScopeChecks(design),
            ["AnchorForces"] = new JsonArray(),
            ["Properties"] = Properties(design),
        };
    }

    /// <summary>Report type 0 gives the results only; any other adds the anchor and the loads.</summary>
    private static JsonObject Report(JsonObject design, int reportType, string language)
    {
        CultureInfo culture = CultureInfo.GetCultureInfo(language);
        AnchorTypeEntry type = EltezaCatalogue.Type(Int(design, TypeKey))!;
        double hef = design["Values"]![VariableDepth]!.GetValue<double>();
        var sections = new JsonObject();
        if (reportType != 0)
        {
            sections["Anchor"] = new JsonArray((JsonNode)string.Format(culture, "<p>{0} M{1}, h<sub>ef</sub> = {2:0} mm</p>", type.Name, EltezaCatalogue.DiameterMm(Int(design, Size)), hef * 1000));
            sections["Loads"] = new JsonArray((design["LoadCombinations"] as JsonArray ?? []).Select(c => (JsonNode)string.Format(culture, "<p>{0}: {1} anchors loaded</p>",
                c?["Name"]?.GetValue<string>(), (c?["AnchorLoadsCombinations"] as JsonArray)?.Count ?? 0)).ToArray());
        }

        sections["Results"] = (design["LoadCombinations"] as JsonArray ?? []).Count == 0
            ? new JsonArray((JsonNode)"<p>No load combinations.</p>")
            : new JsonArray(Utilisations(design).Select(u => (JsonNode)string.Format(culture, "<p>{0} {1}: {2:0.0} %</p>", u.Group, u.Mode, u.Value * 100)).ToArray());
        return new JsonObject { ["ProjectDesign"] = design, ["ReportSections"] = sections, ["ScopeChecks"] = ScopeChecks(design), ["Properties"] = Properties(design) };
    }

    private static XElement ToXml(string name, JsonNode? node) => node switch
    {
        JsonObject o => new XElement(name, o.Select(p => ToXml(p.Key, p.Value))),
        JsonArray a => new XElement(name, a.Select(item => ToXml("Item", item))),
        null => new XElement(name),
        _ => new XElement(name, node.GetValueKind() == JsonValueKind.String ? node.GetValue<string>() : node.ToJsonString()),
    };
}
