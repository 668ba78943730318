using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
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
public record LoadCombination : Loading
{
    public string Name { get; init; }

    public string Description { get; init; }

    public LoadCombinationType TypeOfCombination { get; init; }

    public LoadCombinationCalcType CalculationType { get; init; }

    [Aggregate]
    public EntityList<LoadCombiItem> Items
    {
        get => GetRefList<LoadCombiItem>();
        init => SetRefList(value);
    }
}

/// <summary>
/// A load case of a combination with its factor.
/// </summary>
public record LoadCombiItem : Entity
{
    [Reference]
    public LoadCase? LoadCase
    {
        get => GetRefNullable<LoadCase>();
        init => SetRef(value);
    }

    public double Coeff { get; init; }
}

/// <summary>
/// A group of load cases.
/// </summary>
public record LoadGroup : Entity
{
    public string Name { get; init; }

    public LoadGroupType GroupType { get; init; }

    public LoadGroupRelation Relation { get; init; }
}

/// <summary>
/// A force and moment applied at a point.
/// </summary>
public record LoadInPoint : Entity
{
    public string Name { get; init; }

    public Point3D Position { get; init; }

    public LoadCoordSystem CoordSystem { get; init; }

    public double Fx { get; init; }

    public double Fy { get; init; }

    public double Fz { get; init; }

    public double Mx { get; init; }

    public double My { get; init; }

    public double Mz { get; init; }
}

/// <summary>
/// A pressure applied on a surface.
/// </summary>
public record LoadOnSurface : Entity
{
    public string Name { get; init; }

    public Region3D Region { get; init; }

    public LoadCoordSystem CoordSystem { get; init; }

    public double Fx { get; init; }

    public double Fy { get; init; }

    public double Fz { get; init; }
}

/// <summary>
/// The kind of a load group.
/// </summary>
public enum LoadGroupType
{
    Permanent,
    Variable,
    Accidental,
    Seismic,
}

/// <summary>
/// Whether the load cases of a group act together or one at a time.
/// </summary>
public enum LoadGroupRelation
{
    Standard,
    Exclusive,
    Together,
}

/// <summary>
/// The limit state a load combination is for.
/// </summary>
public enum LoadCombinationType
{
    Ultimate,
    Serviceability,
    Accidental,
    Seismic,
}

/// <summary>
/// Whether a combination sums its load cases or takes their envelope.
/// </summary>
public enum LoadCombinationCalcType
{
    Linear,
    Envelope,
}

/// <summary>
/// The axes the components of a load are given in.
/// </summary>
public enum LoadCoordSystem
{
    Global,
    Local,
}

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
