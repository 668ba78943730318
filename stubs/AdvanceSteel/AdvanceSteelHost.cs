// Stand-in for Advance Steel itself: opens a drawing (a JSON model) into its database, keeps the user's
// selection, loads plug-ins as AutoCAD does (each IExtensionApplication initialised) and runs their
// commands by name, collecting what they write to the command line.
using System.Globalization;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.Json.Nodes;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AdvanceSteel;

public sealed class AdvanceSteelHost : IDisposable
{
    private readonly List<IExtensionApplication> _applications = [];
    private readonly List<Assembly> _plugins = [];

    private AdvanceSteelHost()
    {
    }

    /// <summary>Opens the drawing: the profile catalogue and the model objects of the JSON file.</summary>
    public static AdvanceSteelHost Open(string modelPath)
    {
        var model = JsonNode.Parse(File.ReadAllText(modelPath));
        ProfilesManager.Load((model["profiles"]?.AsArray() ?? []).Select(Profile));
        DatabaseManager.Clear();
        var constructions = new Dictionary<string, PassiveConstructionObject>();
        var objects = model["objects"]?.AsArray() ?? [];
        // Constructions first, so the objects they made can name them.
        foreach (var node in objects.Where(o => (string)o["type"] == "UserAutoConstruction"))
        {
            var construction = new UserAutoConstructionObject(Strings(node["drivers"]));
            DatabaseManager.Add((string)node["handle"], construction);
            constructions.Add((string)node["handle"], construction);
        }

        foreach (var node in objects.Where(o => (string)o["type"] != "UserAutoConstruction"))
        {
            FilerObject obj = Create(node);
            if ((string)node["drivenBy"] is { } driver)
            {
                obj.DrivingPassiveConstructionObject = constructions[driver];
            }

            DatabaseManager.Add((string)node["handle"], obj);
        }

        UserInteraction.Select(Strings(model["selection"]));
        return new AdvanceSteelHost();
    }

    /// <summary>Selects the objects of these handles, as the user does before running a command.</summary>
    public void Select(params string[] handles) => UserInteraction.Select(handles);

    /// <summary>Loads a plug-in assembly and initialises its applications.</summary>
    public void Load(string pluginPath)
    {
        // As AutoCAD does, what the plug-in needs is looked for beside it.
        string folder = Path.GetDirectoryName(Path.GetFullPath(pluginPath));
        AssemblyLoadContext.Default.Resolving += (context, name) =>
            File.Exists(Path.Combine(folder, name.Name + ".dll")) ? context.LoadFromAssemblyPath(Path.Combine(folder, name.Name + ".dll")) : null;
        var assembly = AssemblyLoadContext.Default.LoadFromAssemblyPath(Path.GetFullPath(pluginPath));
        _plugins.Add(assembly);
        foreach (var type in assembly.GetTypes().Where(t => typeof(IExtensionApplication).IsAssignableFrom(t) && !t.IsAbstract))
        {
            var application = (IExtensionApplication)Activator.CreateInstance(type);
            application.Initialize();
            _applications.Add(application);
        }
    }

    /// <summary>Runs a loaded plug-in's command, and returns what it wrote to the command line.</summary>
    public IReadOnlyList<string> Run(string command)
    {
        var method = _plugins.SelectMany(a => a.GetTypes()).SelectMany(t => t.GetMethods())
            .FirstOrDefault(m => m.GetCustomAttribute<CommandMethodAttribute>()?.GlobalName.Equals(command, StringComparison.OrdinalIgnoreCase) == true)
            ?? throw new InvalidOperationException($"Unknown command: {command}");
        UserInteraction.TakeMessages();
        object target = method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType);
        try
        {
            method.Invoke(target, null);
        }
        catch (TargetInvocationException e) when (e.InnerException != null)
        {
            UserInteraction.WriteMessage("Command failed: " + e.InnerException.Message);
        }

        return UserInteraction.TakeMessages();
    }

    public void Dispose()
    {
        _applications.ForEach(a => a.Terminate());
        DatabaseManager.Clear();
    }

    private static FilerObject Create(JsonNode node)
    {
        string type = (string)node["type"];
        switch (type)
        {
            case "StraightBeam":
                return new StraightBeam((string)node["profile"], Point(node["start"]), Point(node["end"]), Vector(node["orientation"]));
            case "PolyBeam":
                return new PolyBeam((string)node["profile"], node["vertices"].AsArray().Select(Point).ToArray(), Vector(node["orientation"]));
            case "Plate":
                return new Plate(System(node), Contour(node), (double)node["thickness"], (double?)node["portioning"] ?? 0, (bool?)node["topIsZPositive"] ?? true);
            case "FoldedPlate":
                return new FoldedPlate(node["folds"].AsArray().Select(f => new PlateFold(System(f), Contour(f), (double)f["thickness"])));
            case "Weld":
                return new WeldPoint(Strings(node["connected"]));
            case "Circle":
                return new CircleScrewBoltPattern(System(node), (int)node["count"], (double)node["radius"]);
            case "MultiBolt":
            case "SingleBolt":
                return new ScrewBoltPattern(type == "MultiBolt" ? FilerObject.eObjectType.kMultiboltPattern : FilerObject.eObjectType.kSingleBoltPattern,
                    System(node), node["positions"].AsArray().Select(Point));
        }

        var cs = System(node);
        int columns = (int)node["columns"], rows = (int)node["rows"];
        double dx = (double?)node["spacingX"] ?? 0, dy = (double?)node["spacingY"] ?? 0;
        return type switch
        {
            "FinitRect" => new FinitRectScrewBoltPattern(cs, columns, rows, dx, dy),
            "InfinitRect" => new InfinitRectScrewBoltPattern(cs, columns, rows, dx, dy),
            "InfinitMid" => new InfinitMidScrewBoltPattern(cs, columns, rows, dx, dy),
            "Anchor" => new AnchorPattern(cs, columns, rows, dx, dy),
            _ => throw new InvalidDataException($"The model holds an object of unknown type '{type}'."),
        };
    }

    private static ProfileType Profile(JsonNode node) => new()
    {
        RunName = (string)node["name"],
        InternalName = (string)node["internalName"] ?? (string)node["name"],
        SectionClass = (string)node["class"],
        Family = (string)node["family"],
        Shape = (string)node["shape"],
        Data = (node["data"]?.AsObject() ?? []).ToDictionary(p => Enum.Parse<ProfileType.eCommonData>(p.Key), p => (double)p.Value),
    };

    /// <summary>The object's system: its origin and x and y axes (global ones when not given).</summary>
    private static Matrix3d System(JsonNode node)
    {
        var x = Vector(node["x"] ?? new JsonArray(1.0, 0.0, 0.0)).Normalize();
        var y = Vector(node["y"] ?? new JsonArray(0.0, 1.0, 0.0)).Normalize();
        return new Matrix3d(Point(node["origin"] ?? new JsonArray(0.0, 0.0, 0.0)), x, y, x.CrossProduct(y));
    }

    /// <summary>A plate's contour in its system: a polygon of [x, y] corners, or a circle of a radius about the origin.</summary>
    private static Polyline3d Contour(JsonNode node) =>
        node["radius"] is { } radius
            ? Polyline3d.Circle(new Point3d(0, 0, 0), (double)radius)
            : new Polyline3d(node["contour"].AsArray().Select(c => new Point3d((double)c[0], (double)c[1], 0)).ToArray());

    private static Point3d Point(JsonNode node) => new((double)node[0], (double)node[1], (double)node[2]);

    private static Vector3d Vector(JsonNode node) => new((double)node[0], (double)node[1], (double)node[2]);

    private static IEnumerable<string> Strings(JsonNode node) =>
        (node?.AsArray() ?? []).Select(n => n.ToString()).ToList();
}
