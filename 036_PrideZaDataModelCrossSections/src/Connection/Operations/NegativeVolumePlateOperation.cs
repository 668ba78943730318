/*
 * Describes a plate-shaped cutting volume. Its outline comes from Shape with Width, Height,
 * Width2, Height2 and Radius, or from PolygonData as a string, and a PlatePositioning places it.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Positioning;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A plate-shaped volume cut out of the items it passes through [m].
/// </summary>
public record NegativeVolumePlateOperation : Operation
{
    [Aggregate]
    public Plate? PlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public PlateShape Shape { get; init; }

    /// <summary>
    /// PolygonData is nullable and is kept beside the numeric sizes; the record holds both,
    /// whatever Shape says.
    /// </summary>
    public string? PolygonData { get; init; }

    public double Width { get; init; }

    public double Height { get; init; }

    public double Width2 { get; init; }

    public double Height2 { get; init; }

    public double Radius { get; init; }

    [Aggregate]
    public PlatePositioning? Positioning
    {
        get => GetRefNullable<PlatePositioning>();
        init => SetRef(value);
    }
}
