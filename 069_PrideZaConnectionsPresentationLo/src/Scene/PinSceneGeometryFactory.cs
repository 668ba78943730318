/*
 * Turns a pin grid into renderable data: one frame for the grid, one position per fastener, and a
 * cylinder list describing the pin body and, optionally, its caps. Create reads the grid frame,
 * forces it right-handed, and places every fastener at half the connected plate's thickness. It
 * then hands the cylinder layout to CreateCylinders, whose StartZ values are built from the grip,
 * the pin overlap and the cap thickness.
 */
using SyneLin.Connections.Model;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Connections.PresentationLogic.Scene;

public sealed class PinGridSceneGeometry
{
    public required string Name { get; init; }

    /// <summary>
    /// Grid frame in model space, kept right-handed by flipping its Y axis when needed.
    /// </summary>
    public required CoordinateSystem Lcs { get; init; }

    /// <summary>
    /// Fastener positions in the grid frame, at half the plate thickness on the frame's -Z side.
    /// </summary>
    public required IReadOnlyList<Point3D> Positions { get; init; }

    public required IReadOnlyList<PinCylinder> Cylinders { get; init; }

    /// <summary>
    /// True when the pin caps are left out and only the pin body is shown.
    /// </summary>
    public bool IsSimplified { get; init; }
}

public readonly record struct PinCylinder(double StartZ, double Length, double Radius, int Slices);

public static class PinSceneGeometryFactory
{
    private const int ShankSlices = 18;
    private const int CapSlices = 45;

    /// <summary>
    /// Returns null when the grid has no fasteners or its first connected part has no plate,
    /// because the pin point depth comes from that plate's thickness.
    /// </summary>
    public static PinGridSceneGeometry? Create(IPinGrid grid, bool simplified = false)
    {
        IList<IConnector> unmirroredFasteners = grid.Fasteners;
        IPlate? plate = grid.ConnectedParts?.FirstOrDefault()?.Plate;
        if (unmirroredFasteners is null || unmirroredFasteners.Count == 0 || plate is null)
        {
            return null;
        }

        var lcs = grid.LCS;
        var xAxis = new Vector3D(lcs.AxisX.DirectionX, lcs.AxisX.DirectionY, lcs.AxisX.DirectionZ);
        var yAxis = new Vector3D(lcs.AxisY.DirectionX, lcs.AxisY.DirectionY, lcs.AxisY.DirectionZ);
        var zAxis = new Vector3D(lcs.AxisZ.DirectionX, lcs.AxisZ.DirectionY, lcs.AxisZ.DirectionZ);
        // The sign of (x * y) | z, used as a triple product, gives the handedness. When it is
        // negative, Y is reversed and each fastener's grid Y is negated below, so the points keep
        // their model positions; for example, grid Y = 0.05 becomes local Y = -0.05.
        bool leftHanded = (xAxis * yAxis | zAxis) < 0;
        if (leftHanded)
        {
            yAxis = -yAxis;
        }

        // The pin point sits at Z = -thickness/2 of the connected plate.
        double pinPointZ = -plate.Thickness * 0.5;
        IConnectorProperties pin = grid.FastenerProperties;

        return new PinGridSceneGeometry
        {
            Name = pin.BoltAssemblyName,
            Lcs = new CoordinateSystem
            {
                Origin = new Point3D(lcs.Origin.X, lcs.Origin.Y, lcs.Origin.Z),
                AxisX = xAxis,
                AxisY = yAxis,
                AxisZ = zAxis,
            },
            Positions = unmirroredFasteners
                .Select(fastener => new Point3D(
                    fastener.PositionInGrid.X,
                    leftHanded ? -fastener.PositionInGrid.Y : fastener.PositionInGrid.Y,
                    pinPointZ))
                .ToList(),
            Cylinders = CreateCylinders(pin, grid.InnerLengthOfShank, simplified),
            IsSimplified = simplified,
        };
    }

    /// <summary>
    /// Without a cap, the single shank reaches PinOverlap past both ends of the grip; grip 0.03 and
    /// overlap 0.005 give StartZ -0.005 and length 0.04. With a cap, the body spans one cap
    /// thickness past each end, and the caps sit at [-cap, 0] and [grip, grip + cap]. Simplified
    /// output keeps only the body, so the flag changes nothing for capless pins.
    /// </summary>
    private static IReadOnlyList<PinCylinder> CreateCylinders(
        IConnectorProperties pin, double grip, bool simplified)
    {
        double radius = pin.Diameter * 0.5;
        if (!pin.HasPinCap)
        {
            return new[] { new PinCylinder(-pin.PinOverlap, grip + 2 * pin.PinOverlap, radius, ShankSlices) };
        }

        double capThickness = pin.PinCapThickness;
        var bodyCylinder = new PinCylinder(-capThickness, grip + 2 * capThickness, radius, ShankSlices);
        if (simplified)
        {
            return new[] { bodyCylinder };
        }

        double capRadius = pin.PinCapDiameter * 0.5;
        return new[]
        {
            bodyCylinder,
            new PinCylinder(-capThickness, capThickness, capRadius, CapSlices),
            new PinCylinder(grip, capThickness, capRadius, CapSlices),
        };
    }
}
