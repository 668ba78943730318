using System.Collections.Generic;

namespace PrideZa.Elteza.ConnectionsClient.Models;

/// <summary>A code-list entry: its id and display name.</summary>
public sealed record EltezaNamedId(int Id, string Name);

/// <summary>A scope check of a calculation; <see cref="IsError"/> marks one that makes the calculation invalid.</summary>
public sealed record EltezaScopeCheck
{
    public string Message { get; init; } = string.Empty;

    public bool IsError { get; init; }
}

/// <summary>The Elteza UI property ids this client reads or sends; the member name is the wire id.</summary>
public enum EltezaPropertyKey
{
    Unknown = 0,
    AnchorLayout_AnchorFamily,
    AnchorLayout_Type,
    AnchorLayout_Size,
    AnchorLayout_EmbedmentDepthFixedMultiple,
    AnchorLayout_EmbedmentDepthVariable,
    AnchorLayout_EmbedmentDepthOptimizationType,
    Loads_DesignMethodSelection,
    Loads_LoadCombinations,
}

/// <summary>The report Elteza generates; the value is sent as the report type id.</summary>
public enum EltezaReportType
{
    Short = 0,
    Detailed = 1,
}

public sealed record EltezaRegion(int Id, string Name, int DefaultConcreteDesignStandardId);

public sealed record EltezaDesignType(
    int Id,
    string DisplayName,
    IReadOnlyDictionary<int, IReadOnlyList<int>> DesignStandardsByRegion,
    IReadOnlyDictionary<int, IReadOnlyList<int>> MethodGroupsByRegion);

public sealed record EltezaDesignMethodGroup(int Id, string DisplayName, IReadOnlyList<int> AllowedForDesignStandards);

public sealed record EltezaSteelGuideline(int Id, string DisplayName, IReadOnlyList<AllowedStandardRegion> AllowedDesignStandardRegions);

/// <summary>A design standard (<see cref="Item1"/>) with the region it is allowed in (<see cref="Item2"/>, null for any).</summary>
public sealed record AllowedStandardRegion(int Item1, int? Item2);

/// <summary>The anchor geometry and material of a design, plus the anchor's display name.</summary>
public sealed record EltezaAnchorData
{
    public string? Name { get; init; }
    public double Diameter { get; init; }
    public double HoleDiameter { get; init; }
    public double Fub { get; init; }
    public double Fyb { get; init; }
    public double E { get; init; }
    public double G { get; init; }
    public double Poisson { get; init; }
    public double Elongation { get; init; }
    public double UnitMass { get; init; }
    public double SpecificHeat { get; init; }
    public double ThermalConductivity { get; init; }
    public double ThermalExpansion { get; init; }
    public double TensileStressArea { get; init; }
    public double GrossArea { get; init; }
    public double HeadDiameter { get; init; }
    public double DiagonalHeadDiameter { get; init; }
    public double HeadHeight { get; init; }
    public double NutThickness { get; init; }
    public double WasherThickness { get; init; }
    public bool IsWasherUsed { get; init; }
    public double KT { get; init; }
    public double KTN { get; init; }
    public double FLT { get; init; }
    public double ULT { get; init; }
}

/// <summary>One Elteza UI property; <see cref="Key"/> is <see cref="EltezaPropertyKey.Unknown"/> for ids this client does not know.</summary>
public sealed record EltezaUiProperty
{
    public EltezaPropertyKey Key { get; init; }
    public string Id { get; init; } = string.Empty;
    public string Text { get; init; } = string.Empty;
    public object? Value { get; init; }
    public bool Editable { get; init; }
}

/// <summary>The UI properties of a design, in the order Elteza sent them.</summary>
public sealed record EltezaUiProperties(IReadOnlyList<EltezaUiProperty> Items);

/// <summary>A calculated design: the anchor and the design's UI properties.</summary>
public sealed record EltezaDesignResult
{
    public required EltezaAnchorData Anchor { get; init; }

    public required EltezaUiProperties Properties { get; init; }
}

/// <summary>The selection Elteza proposes for a new design, with its calculated result.</summary>
public sealed record EltezaDefaults
{
    public EltezaNamedId? Family { get; init; }
    public EltezaNamedId? AnchorType { get; init; }
    public EltezaNamedId? Size { get; init; }
    public required EltezaDesignResult Result { get; init; }
}

/// <summary>A fixed embedment depth the current anchor offers, with its depth in metres.</summary>
public sealed record EltezaEmbedmentDepthOption(int Id, string Name, double DepthMeters);

/// <summary>Whether the variable depth may be edited, and the fixed depths offered.</summary>
public sealed record EltezaEmbedmentDepthState
{
    public bool IsVariableEditable { get; init; }

    public IReadOnlyList<EltezaEmbedmentDepthOption> FixedOptions { get; init; } = [];
}

/// <summary>The report sections Elteza generated: section name to its HTML parts.</summary>
public sealed record EltezaReportSections
{
    public IReadOnlyDictionary<string, IReadOnlyList<string>> Sections { get; init; } = new Dictionary<string, IReadOnlyList<string>>();
}
