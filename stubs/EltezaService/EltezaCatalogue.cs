// Stand-in data for the Elteza anchor-design service: the catalogue (families, types, sizes,
// embedment depths) and the code lists (regions, design types, standards, method groups, steel
// guidelines) the stand-in answers from. Ids are the stand-in's own.
namespace EltezaService;

public sealed record AnchorFamily(int Id, string Name, double K1Cracked, double K1Uncracked, double BondStrength);

public sealed record AnchorTypeEntry(int Id, int FamilyId, string Name, int[] DiametersMm);

public static class EltezaCatalogue
{
    public static readonly AnchorFamily[] Families =
    [
        new(1, "Chemical anchors", 7.7, 11.0, 10e6),
        new(2, "Mechanical anchors", 7.2, 10.1, 0),
    ];

    public static readonly AnchorTypeEntry[] Types =
    [
        new(11, 1, "EA-C 100", [8, 10, 12, 16]),
        new(12, 1, "EA-C 200", [12, 16, 20, 24]),
        new(21, 2, "EA-M 50", [8, 10, 12]),
        new(22, 2, "EA-M 70", [16, 20, 24, 30]),
    ];

    /// <summary>Embedment depths offered per size, as multiples of the diameter.</summary>
    public static readonly int[] DepthMultiples = [8, 12, 20];

    public static int SizeId(int typeId, int diameterMm) => typeId * 100 + diameterMm;

    public static int DepthId(int sizeId, int multiple) => sizeId * 100 + multiple;

    public static AnchorTypeEntry? Type(int typeId) => Types.FirstOrDefault(t => t.Id == typeId);

    public static IEnumerable<AnchorTypeEntry> TypesOf(int familyId) => Types.Where(t => t.FamilyId == familyId);

    public static IEnumerable<int> SizesOf(int typeId)
        => Type(typeId) is { } type ? type.DiametersMm.Select(d => SizeId(type.Id, d)) : [];

    public static int DiameterMm(int sizeId) => sizeId % 100;

    public static IEnumerable<int> DepthsOf(int sizeId) => DepthMultiples.Select(m => DepthId(sizeId, m));

    /// <summary>The depth of a fixed-depth entry in metres.</summary>
    public static double DepthMeters(int depthId) => DiameterMm(depthId / 100) * (depthId % 100) / 1000d;

    // Code lists: (id, name, default concrete design standard).
    public static readonly (int Id, string Name, int DefaultStandard)[] Regions = [(1, "Europe", 1), (2, "North America", 2)];

    public static readonly (int Id, string Name)[] DesignStandards = [(1, "EN 1992-4"), (2, "ACI 318")];

    /// <summary>Design types with the standards and method groups allowed per region.</summary>
    public static readonly (int Id, string Name, Dictionary<int, int[]> StandardsByRegion, Dictionary<int, int[]> MethodGroupsByRegion)[] DesignTypes =
    [
        (1, "Concrete", new() { [1] = [1], [2] = [2] }, new() { [1] = [1, 2], [2] = [3] }),
    ];

    public static readonly (int Id, string Name, int[] Standards)[] MethodGroups = [(1, "Method A", [1]), (2, "Method B", [1]), (3, "LRFD", [2])];

    /// <summary>Steel guidelines with the (standard, region) pairs they are allowed for.</summary>
    public static readonly (int Id, string Name, (int Standard, int? Region)[] Allowed)[] SteelGuidelines =
    [
        (1, "EN 1993-1-8", [(1, 1)]),
        (2, "AISC 360", [(2, 2)]),
    ];
}
