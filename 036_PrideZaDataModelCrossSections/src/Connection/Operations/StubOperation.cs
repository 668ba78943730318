/*
 * Describes a stub on a plate at the end of Member. The plate's extent is held beside
 * OriginDimensions with outer and inner radii. The stub has its position, profile type and
 * cross-section, eccentricities in Y and Z, and inclinations of its four sides. Web and flange
 * welds and a bolt grid fasten it, and the references go through the base's SetRef and
 * GetRefNullable.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A stub member on a plate at a member end [m, rad].
/// </summary>
public record StubOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? Member
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public Plate? PlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public ConnectionType ConnectionType { get; init; }

    public OriginDimensions OriginDimensions { get; init; }

    public double Top { get; init; }

    public double Left { get; init; }

    public double Bottom { get; init; }

    public double Right { get; init; }

    public double OuterRadius { get; init; }

    public double InnerRadius { get; init; }

    public double Position { get; init; }

    /// <summary>
    /// ProfileType and CrossSection are both stored, and the record does not clear CrossSection for
    /// any ProfileType value.
    /// </summary>
    public StubProfileType ProfileType { get; init; }

    [Reference]
    public CrossSection? CrossSection
    {
        get => GetRefNullable<CrossSection>();
        init => SetRef(value);
    }

    public double EccentricityY { get; init; }

    public double EccentricityZ { get; init; }

    /// <summary>
    /// StubPlateThickness is kept whatever ExplodeToPlates says.
    /// </summary>
    public bool ExplodeToPlates { get; init; }

    public double StubPlateThickness { get; init; }

    /// <summary>
    /// The four inclinations are separate doubles, in radians by the record's units.
    /// </summary>
    public double InclinationTop { get; init; }

    public double InclinationBottom { get; init; }

    public double InclinationLeft { get; init; }

    public double InclinationRight { get; init; }

    [Aggregate]
    public WeldData? WebsWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? FlangesWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public BoltGrid? BoltGrid
    {
        get => GetRefNullable<BoltGrid>();
        init => SetRef(value);
    }
}
