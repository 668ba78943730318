/*
 * Places a plate on a plate made by another operation, chosen by that operation and a plate index.
 * The placement is then given by function, location, an edge, two coordinates, pitch and rotation.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// A plate placed on a plate made by another operation.
/// </summary>
public record PlateOnPlatePositioning : PlatePositioning
{
    /// <summary>
    /// Any operation kind can be named here; OperationPlates.Plates yields no plates for kinds it
    /// does not list.
    /// </summary>
    [Reference]
    public Operation? Operation
    {
        get => GetRefNullable<Operation>();
        init => SetRef(value);
    }

    public int PlateIndex { get; init; }

    public PlateFunction Function { get; init; }

    public Location Location { get; init; }

    public int PlateEdgeIndex { get; init; }

    public double PositionX { get; init; }

    public double PositionY { get; init; }

    public double Pitch { get; init; }

    public double RotationAngle { get; init; }
}
