using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Source.Analytical.Entities;

namespace PrideZa.DataModel.Source.Analytical;

/// <summary>
/// A load case of the analytical source model: its kind, the group it belongs to and its loads.
/// </summary>
public record LoadCase : Loading
{
    public string Name { get; init; }

    public string Description { get; init; }

    public LoadCaseType LoadCaseType { get; init; }

    public LoadCaseSubType LoadCaseSubType { get; init; }

    public VariableType Variable { get; init; }

    [Reference]
    public LoadGroup? LoadGroup
    {
        get => GetRefNullable<LoadGroup>();
        init => SetRef(value);
    }

    [Aggregate]
    public EntityList<LoadInPoint> LoadsInPoint
    {
        get => GetRefList<LoadInPoint>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<LoadOnSurface> LoadsOnSurface
    {
        get => GetRefList<LoadOnSurface>();
        init => SetRefList(value);
    }
}

/// <summary>
/// A combination of load cases; its results are read like a load case's.
/// </summary>
public record LoadCombination : Loading;

/// <summary>
/// A group of load cases.
/// </summary>
public record LoadGroup : Entity;

/// <summary>
/// A load applied at a point.
/// </summary>
public record LoadInPoint : Entity;

/// <summary>
/// A load applied on a surface.
/// </summary>
public record LoadOnSurface : Entity;

/// <summary>
/// The kind of a load case.
/// </summary>
public enum LoadCaseType
{
    Permanent,
    Variable,
    Accidental,
    Design,
}

/// <summary>
/// The sub-kind of a load case.
/// </summary>
public enum LoadCaseSubType
{
    None,
    Permanent,
    Temporary,
    Transient,
    Equivalent,
    ASIT,
    SEIS,
    TemperatureAlpha,
    TemperatureConstant,
    TemperatureGradientY,
    TemperatureGradientZ,
}

/// <summary>
/// How the loads of a load case vary: the names of the open exchange model (Uniform to
/// Rectangular) and of the structural model (Free to Grid).
/// </summary>
public enum VariableType
{
    Uniform,
    Trapezoidal,
    Triangular,
    Rectangular,
    Free,
    Point,
    Trapez,
    StepVar,
    Grid,
}
