// Stand-in for Scia Engineer: the project it has open, read from a JSON file, with the user's selection.
using System.Text.Json;

namespace SciaEngineer;

public sealed class SciaModel
{
    private static readonly JsonSerializerOptions Json = new() { PropertyNameCaseInsensitive = true };

    public List<SciaMaterial> Materials { get; set; } = [];
    public List<SciaCrossSection> CrossSections { get; set; } = [];
    public List<SciaNode> Nodes { get; set; } = [];
    public List<SciaMember> Members { get; set; } = [];
    public List<SciaLoadGroup> LoadGroups { get; set; } = [];
    public List<SciaLoadCase> LoadCases { get; set; } = [];

    /// <summary>Uniform loads on the members, from which the internal forces are worked out.</summary>
    public List<SciaMemberLoad> Loads { get; set; } = [];

    /// <summary>The names of the members the user has selected.</summary>
    public List<string> Selection { get; set; } = [];

    public static SciaModel Read(string path) => JsonSerializer.Deserialize<SciaModel>(File.ReadAllText(path), Json);

    public SciaNode Node(string name) => Nodes.Single(n => n.Name == name);

    public double Length(SciaMember member) =>
        member.Nodes.Zip(member.Nodes.Skip(1), (a, b) => Node(a).DistanceTo(Node(b))).Sum();
}

public sealed class SciaMaterial
{
    public string Name { get; set; }
    public string Type { get; set; }
}

public sealed class SciaCrossSection
{
    public string Name { get; set; }
    public string Material { get; set; }
    public string Profile { get; set; }
}

public sealed class SciaNode
{
    public string Name { get; set; }
    public Guid Id { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }

    public double DistanceTo(SciaNode other) =>
        Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y) + (Z - other.Z) * (Z - other.Z));
}

public sealed class SciaMember
{
    public string Name { get; set; }
    public Guid Id { get; set; }
    public string Type { get; set; }
    public string CrossSection { get; set; }
    public List<string> Nodes { get; set; } = [];
}

public sealed class SciaLoadGroup
{
    public string Name { get; set; }
    public string Type { get; set; }
}

public sealed class SciaLoadCase
{
    public string Name { get; set; }
    public string Description { get; set; }
    public string ActionType { get; set; }
    public string LoadGroup { get; set; }
}

/// <summary>A load on a member under a load case: q across it (kN/m, local z) and an axial force n (kN).</summary>
public sealed class SciaMemberLoad
{
    public string Member { get; set; }
    public string LoadCase { get; set; }
    public double Q { get; set; }
    public double N { get; set; }
}
