using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Positioning;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A plate added to the connection: a stiffener, a web plate, a free plate [m].
/// </summary>
public record StiffeningPlateOperation : Operation
{
    [Aggregate]
    public Plate? PlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public StiffeningPlateType PlateType { get; init; }

    public PlateShape Shape { get; init; }

    /// <summary>
    /// The outline of a polygon plate as a region string.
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

    [Aggregate]
    public WeldData? Weld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
