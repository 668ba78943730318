/*
 * Converts a bolt grid or an anchor grid from the connection model into a scene geometry record.
 * Each record holds a local coordinate system, dimensions read from the fastener properties, and
 * one local point per fastener. Both builders return null when the grid has no fasteners or the
 * diameter reads as zero or less. The anchor builder also returns null when its summed length is
 * not positive. Property reads go through SafeGet, so a null property set or a
 * NotImplementedException gives zero, false or null instead of an error. Both builders test the
 * LCS for a mirrored basis with Cross and Dot and flip Y in the axis and the positions together;
 * the anchor builder also turns the frame half a turn about Y.
 */
using System;
using System.Linq;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.Geometry;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.SteelCommon.Presentation3D.ViewModels;

namespace PrideZa.SteelCommon.Scene3D;

/// <summary>
/// Builds 3D scene geometries for domain bolt grids and anchor grids.
/// </summary>
public static class FastenerSceneGeometryFactory
{
    /// <summary>
    /// Builds scene geometry for a domain bolt grid.
    /// </summary>
    public static BoltGridSceneGeometry CreateBoltGrid(IBoltGrid grid)
    {
        var connectors = grid.Fasteners;
        if (connectors == null || connectors.Count == 0)
        {
            return null;
        }

        var properties = grid.FastenerProperties;
        var diameter = SafeGet(properties, p => p.Diameter);
        // Diameter is also 0 when the property set is null or its getter is not implemented (see
        // SafeGet), so such grids return null here too.
        if (diameter <= 0)
        {
            return null;
        }

        CI.Geometry3D.IMatrix44 matrix = grid.LCS;
        var axisX = new Vector3D(matrix.AxisX.DirectionX, matrix.AxisX.DirectionY, matrix.AxisX.DirectionZ);
        var axisY = new Vector3D(matrix.AxisY.DirectionX, matrix.AxisY.DirectionY, matrix.AxisY.DirectionZ);
        var axisZ = new Vector3D(matrix.AxisZ.DirectionX, matrix.AxisZ.DirectionY, matrix.AxisZ.DirectionZ);

        // Detect a mirrored (left-handed) LCS basis. Negating Y turns the matrix into a proper
        // rotation; the Y coordinates of the fastener positions are negated as well so that the
        // fasteners keep their places.
        var cross = Cross(axisX, axisY);
        // Example: X=(1,0,0), Y=(0,-1,0), Z=(0,0,1) gives cross (0,0,-1) and dot -1, so the basis
        // is left-handed. Y becomes (0,1,0), and a fastener at grid Y=20 is stored at -20, which
        // is the same world point.
        var isLeftHanded = Dot(cross, axisZ) < 0;
        var mirroredYAxis = axisY;
        if (isLeftHanded)
        {
            mirroredYAxis = new Vector3D(-axisY.DirectionX, -axisY.DirectionY, -axisY.DirectionZ);
        }

        var lcs = new CoordinateSystem
        {
            Origin = new Point3D(matrix.Origin.X, matrix.Origin.Y, matrix.Origin.Z),
            AxisX = axisX,
            AxisY = mirroredYAxis,
            AxisZ = axisZ
        };

        // Prefer the grid value; fall back to fastener length.
        var boltLength = grid.InnerLengthOfShank;
        // Only the first fastener's length is used as the fallback, so every bolt in the grid is
        // drawn with one length.
        if (boltLength <= 0)
        {
            boltLength = connectors[0].Length;
        }

        var parts = grid.ConnectedParts;

        // Offset the positions by half the thickness of the first connected plate.
        var firstPart = parts?.FirstOrDefault();
        IPlate firstPlate = firstPart?.Plate;
        // Example: a 20 thick first plate gives headShift -10, so every position lies on the plane
        // z=-10 of the LCS. With no connected parts or no plate the shift is 0.
        double headShift = firstPlate is not null ? -firstPlate.Thickness * 0.5 : 0.0;

        var positions = connectors
            .Select(fastener => new Point3D(
                fastener.PositionInGrid.X,
                isLeftHanded ? -fastener.PositionInGrid.Y : fastener.PositionInGrid.Y,
                headShift))
            .ToList();

        // The head washer follows the first connected part, the nut washer the last one.
        var washerDiameter = SafeGet(properties, p => p.WasherDiameter);

        // IsThroughBolt is set when any connected part is timber. A timber part at either end
        // replaces the property washer diameter at that end with TimberWasherDiameter. With a
        // single part, both ends follow that part. A missing assembly name becomes an empty
        // string.
        return new BoltGridSceneGeometry
        {
            Name = SafeGet(properties, p => p.BoltAssemblyName) ?? string.Empty,
            Lcs = lcs,
            Length = boltLength,
            Diameter = diameter,
            IsThroughBolt = parts is not null && parts.Any(IsTimber),
            HeadDiameter = SafeGet(properties, p => p.DiagonalHeadDiameter),
            HeadHeight = SafeGet(properties, p => p.HeadThickness),
            NutThickness = SafeGet(properties, p => p.NutThickness),
            WasherThickness = SafeGet(properties, p => p.WasherThickness),
            HeadWasherDiameter = IsTimber(parts?.FirstOrDefault()) ? TimberWasherDiameter(diameter) : washerDiameter,
            NutWasherDiameter = IsTimber(parts?.LastOrDefault()) ? TimberWasherDiameter(diameter) : washerDiameter,
            WasherAtHead = SafeGet(properties, p => p.WasherAtHeat),
            WasherAtNut = SafeGet(properties, p => p.WasherAtNut),
            Positions = positions
        };
    }

    /// <summary>
    /// Builds scene geometry for a domain anchor grid.
    /// </summary>
    public static AnchorGridSceneGeometry CreateAnchorGrid(IAnchorGrid grid)
    {
        var connectors = grid.Fasteners;
        if (connectors is null || connectors.Count == 0)
        {
            return null;
        }

        var properties = grid.FastenerProperties;
        var diameter = SafeGet(properties, p => p.Diameter);
        if (diameter <= 0)
        {
            return null;
        }
        CI.Geometry3D.IMatrix44 matrix = grid.LCS;
        var axisX = new Vector3D(matrix.AxisX.DirectionX, matrix.AxisX.DirectionY, matrix.AxisX.DirectionZ);
        var axisY = new Vector3D(matrix.AxisY.DirectionX, matrix.AxisY.DirectionY, matrix.AxisY.DirectionZ);
        var axisZ = new Vector3D(matrix.AxisZ.DirectionX, matrix.AxisZ.DirectionY, matrix.AxisZ.DirectionZ);
        // Unlike the bolt builder, this builder changes axisY itself, so the flipped axis is the
        // one used below.
        var isLeftHanded = Dot(Cross(axisX, axisY), axisZ) < 0;
        if (isLeftHanded)
        {
            axisY = new Vector3D(-axisY.DirectionX, -axisY.DirectionY, -axisY.DirectionZ);
        }

        // Negating both X and Z is a half turn about Y and keeps the handedness fixed above. The
        // positions below negate their X as well, so fasteners keep their place along the grid's
        // original X axis.
        axisX = new Vector3D(-axisX.DirectionX, -axisX.DirectionY, -axisX.DirectionZ);
        axisZ = new Vector3D(-axisZ.DirectionX, -axisZ.DirectionY, -axisZ.DirectionZ);

        var lcs = new CoordinateSystem
        {
            Origin = new Point3D(matrix.Origin.X, matrix.Origin.Y, matrix.Origin.Z),
            AxisX = axisX,
            AxisY = axisY,
            AxisZ = axisZ
        };

        var baseThickness = grid.ConnectedParts?.FirstOrDefault()?.Plate?.Thickness ?? 0.0;
        // Example: fastener length 300, first plate 20, InnerLengthOfShank 0 gives 300 - 10 + 0 =
        // 290. Z = -290 on the flipped Z axis lies 290 along the grid's own Z.
        var insertionDepth = connectors[0].Length - baseThickness * 0.5 + grid.InnerLengthOfShank;
        var positions = connectors
            .Select(fastener => new Point3D(
                -fastener.PositionInGrid.X,
                isLeftHanded ? -fastener.PositionInGrid.Y : fastener.PositionInGrid.Y,
                -insertionDepth))
            .ToList();

        // This check runs after the positions are built, so a non-positive length discards them
        // and the method returns null.
        var boltLength = connectors[0].Length + grid.InnerLengthOfShank;
        if (boltLength <= 0)
        {
            return null;
        }

        var anchorType = grid.AnchorTypeData;
        var drawsWasherPlate = anchorType is
            AnchorType.SquareWasher or
            AnchorType.SquareRectangularWasher or
            AnchorType.HeadedStud;

        // Headed studs and square washers get half of their size, and rectangular washers get the
        // full plate size. Other types get 0 and are not flagged in drawsWasherPlate.
        var washerPlateDimension = anchorType switch
        {
            AnchorType.HeadedStud => 0.5 * grid.HeadedStudHeadDiameter,
            AnchorType.SquareWasher => 0.5 * grid.AnchorWasherPlateSize,
            AnchorType.SquareRectangularWasher => grid.AnchorWasherPlateSize,
            _ => 0.0
        };

        // The jam nut position uses the first fastener's length for the whole grid.
        var (drawJamNut, jamNutPosition) = GetJamNut(grid, connectors[0], SafeGet(properties, p => p.NutThickness));
        var isStud = anchorType is AnchorType.HeadedStud or AnchorType.ReinforcementHeadedStud;

        // Headed and reinforcement studs get no nut and no nut washer. Their ShankExtension is the
        // negative plate thickness, taken from the base plate, else the first connected plate,
        // else 0. Other anchors extend by half the diameter. HookRotations has one entry per
        // fastener, in order, with 0 where the properties carry no hook.
        return new AnchorGridSceneGeometry
        {
            Name = SafeGet(properties, p => p.BoltAssemblyName) ?? string.Empty,
            Lcs = lcs,
            Length = boltLength,
            Diameter = diameter,
            NutThickness = isStud ? 0.0 : SafeGet(properties, p => p.NutThickness),
            NutDiameter = SafeGet(properties, p => p.NutDiameter),
            WasherThickness = SafeGet(properties, p => p.WasherThickness),
            WasherDiameter = SafeGet(properties, p => p.WasherDiameter),
            WasherAtNut = !isStud && SafeGet(properties, p => p.WasherAtNut),
            WasherPlateThickness = grid.WasherPlateThickness,
            WasherPlateDimension = washerPlateDimension,
            DrawWasherPlate = drawsWasherPlate,
            IsRectangularWasherPlate = anchorType == AnchorType.SquareRectangularWasher,
            DrawHook = anchorType == AnchorType.HookedRectangularWasher,
            HookLength = grid.AnchorHookLength,
            DrawJamNut = drawJamNut,
            JamNutPosition = jamNutPosition,
            ShankExtension = isStud
                ? -(grid.BasePlate?.Thickness ?? baseThickness)
                : (diameter * 0.5),
            IsReinforcement = anchorType == AnchorType.ReinforcementHeadedStud,
            MandrelDiameter = grid.ReinforcementMandrelDiameter,
            ReinforcementHookLength = anchorType == AnchorType.ReinforcementHeadedStud ? grid.AnchorHookLength : 0.0,
            Positions = positions,
            HookRotations = connectors.Select(fastener => fastener.Properties is IHookProperties hook ? hook.HookRotation : 0.0).ToList()
        };
    }

    private static (bool DrawJamNut, double JamNutPosition) GetJamNut(IAnchorGrid grid, IConnector firstFastener, double nutThickness)
    {
        var contact = grid.BasePlateContact;
        // A jam nut is drawn only with a base plate and a shim contact, and never for a headed
        // stud.
        if (grid.BasePlate is null || contact is null || contact.Type != BasePlateContactType.Shim || grid.AnchorTypeData == AnchorType.HeadedStud)
        {
            return (false, 0.0);
        }

        // Example: fastener length 300, shim 10, nut 15 puts the jam nut at 300 + 10 - 15 = 295.
        return (true, firstFastener.Length + contact.Thickness - nutThickness);
    }

    private static bool IsTimber(IConnectorGridPart? part)
    {
        // A null part, a null plate or a non-timber material all give false.
        return part?.Plate?.Material is IMatTimber;
    }

    /// <summary>
    /// Washer diameter for a timber base material.
    /// </summary>
    private static double TimberWasherDiameter(double diameter)
    {
        // Example: diameter 0.02 gives 2.5 × 0.02 + 0.001 = 0.051.
        return 2.5 * diameter + 0.001;
    }

    private static double Dot(Vector3D a, Vector3D b)
    {
        return a.DirectionX * b.DirectionX + a.DirectionY * b.DirectionY + a.DirectionZ * b.DirectionZ;
    }

    private static Vector3D Cross(Vector3D a, Vector3D b)
    {
        // Right-handed cross product: (1,0,0) × (0,1,0) = (0,0,1). The handedness test in both
        // builders depends on this order of operands.
        return new Vector3D(
            a.DirectionY * b.DirectionZ - a.DirectionZ * b.DirectionY,
            a.DirectionZ * b.DirectionX - a.DirectionX * b.DirectionZ,
            a.DirectionX * b.DirectionY - a.DirectionY * b.DirectionX);
    }

    private static T SafeGet<T>(IConnectorProperties properties, Func<IConnectorProperties, T> selector)
    {
        if (properties is null)
        {
            // default(T) is 0 for numbers, false for bool and null for strings; CreateBoltGrid and
            // CreateAnchorGrid turn a null name into an empty string.
            return default;
        }

        try
        {
            // Only NotImplementedException is caught here, so any other exception from a getter
            // reaches the caller.
            return selector(properties);
        }
        catch (NotImplementedException)
        {
            // Some properties are not implemented. Fall back to the type's default
            // so callers can keep using primitive-typed fields unconditionally.
            return default;
        }
    }
}
