/*
 * Describes an opening cut in one plate of a member, picked by CrossSectionPart, with its shape,
 * its place along the member, its sizes and an optional stiffener around it.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// An opening in a plate of a member [m, rad].
/// </summary>
public record OpeningOperation : Operation
{
    [Aggregate]
    public MemberPlateTarget? CrossSectionPart
    {
        get => GetRefNullable<MemberPlateTarget>();
        init => SetRef(value);
    }

    /// <summary>
    /// Several size sets exist at once: Width and Depth, Diameter, NSides, and the WidthB, WidthB1,
    /// DepthH and DepthH1 group. The record keeps every one of them, whatever Shape is.
    /// </summary>
    public OpeningShape Shape { get; init; }

    public double XPosition { get; init; }

    public double Eccentricity { get; init; }

    public double Width { get; init; }

    public double Depth { get; init; }

    public double RoundingRadius { get; init; }

    public double Rotation { get; init; }

    public double Diameter { get; init; }

    public int NSides { get; init; }

    public Location Location { get; init; }

    public double WidthB { get; init; }

    public double WidthB1 { get; init; }

    public double DepthH { get; init; }

    public double DepthH1 { get; init; }

    /// <summary>
    /// Stiffener is a flag kept apart from StiffenerPlateData and StiffenerWidth; setting it does
    /// not fill or clear them.
    /// </summary>
    public bool Stiffener { get; init; }

    [Aggregate]
    public Plate? StiffenerPlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public double StiffenerWidth { get; init; }
}
