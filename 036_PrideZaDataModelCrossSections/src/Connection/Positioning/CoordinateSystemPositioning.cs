using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// A plate placed by a coordinate system of its own.
/// </summary>
public record CoordinateSystemPositioning : PlatePositioning
{
    public LocalCoordinateSystem CoordinateSystem { get; init; }
}
