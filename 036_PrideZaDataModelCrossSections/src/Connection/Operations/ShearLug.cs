/*
 * Describes a shear lug as an Entity rather than an Operation, so it has no Name or IsActive of
 * its own. It is a cross-section of a given length, placed by PositionX, PositionY and Rotation,
 * with web and flange welds.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A shear lug under a base plate [m, rad].
/// </summary>
public record ShearLug : Entity
{
    /// <summary>
    /// CrossSection is marked Reference, while the two welds are marked Aggregate.
    /// </summary>
    [Reference]
    public CrossSection? CrossSection
    {
        get => GetRefNullable<CrossSection>();
        init => SetRef(value);
    }

    public double Length { get; init; }

    public double PositionX { get; init; }

    public double PositionY { get; init; }

    public double Rotation { get; init; }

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
}
