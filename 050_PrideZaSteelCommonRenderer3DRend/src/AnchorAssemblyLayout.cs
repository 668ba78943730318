using System.Diagnostics.CodeAnalysis;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;

namespace PrideZa.SteelCommon.Renderer3D.Renderers;

/// <summary>
/// The heights and diameters of the parts that make up an anchor assembly.
/// The plate washer is drawn below z = 0.
/// </summary>
internal sealed record AnchorAssemblyLayout
{
    /// <summary>
    /// The amount the shank top of a simplified reinforcing bar is raised by.
    /// </summary>
    internal const double FlushSketchEndLift = 0.0001;

    public required double ShankRadius { get; init; }

    public required double ShankBottom { get; init; }

    public required double ShankTop { get; init; }

    public double? WasherPlateBottom { get; init; }

    public double? NutWasherBottom { get; init; }

    public required double NutWasherDiameter { get; init; }

    public double? NutBottom { get; init; }

    public required double NutRadius { get; init; }

    public double? JamNutBottom { get; init; }

    public double? JamWasherBottom { get; init; }

    public AnchorBend? Bend { get; init; }

    public static AnchorAssemblyLayout? Create(AnchorViewModel3D anchor)
    {
        double anchorLength = anchor.Length;
        double diameter = anchor.Diameter;
        // A zero or negative length or diameter gives no layout, so nothing is drawn for that
        // anchor.
        if (diameter <= 0 || anchorLength <= 0)
        {
            return null;
        }

        double shankRadius = diameter * 0.5;
        // Zero or negative sizes fall back to defaults: a diameter of 20 gives a washer diameter
        // of 40 and a nut radius of 18.
        double washerDiameter = anchor.WasherDiameter > 0 ? anchor.WasherDiameter : diameter * 2;
        double nutRadius = anchor.NutDiameter > 0 ? anchor.NutDiameter * 0.5 : shankRadius * 1.8;

        if (anchor.IsReinforcement)
        {
            // Reinforcing bar: no separate washer plate, washer or nut.
            double mandrelBottom = (anchor.MandrelDiameter + 1) * shankRadius;
            return new AnchorAssemblyLayout
            {
                ShankRadius = shankRadius,
                ShankBottom = mandrelBottom,
                ShankTop = anchorLength + (anchor.IsSimplified ? FlushSketchEndLift : anchor.ShankExtension),
                NutWasherDiameter = washerDiameter,
                NutRadius = nutRadius,

                Bend = new AnchorBend(mandrelBottom, mandrelBottom, System.Math.Max(0, anchor.ReinforcementHookLength - mandrelBottom))
            };
        }

        bool drawPlate = anchor.DrawWasherPlate
                         && anchor.WasherPlateThickness > 0
                         && anchor.WasherPlateDimension > 0;
        bool drawWasher = anchor.WasherAtNut && anchor.WasherThickness > 0;
        bool drawNut = anchor.NutThickness > 0;

        // A washer plate hangs below z = 0 and lowers the shank bottom by its thickness; a hook
        // raises it again by the shank radius.
        double plateBottom = drawPlate ? -anchor.WasherPlateThickness : 0;
        double shankBottom = plateBottom + (anchor.DrawHook ? shankRadius : 0);
        // The washer spans anchorLength to anchorLength plus its thickness, and the nut sits on
        // top of it.
        double nutWasherBottom = drawWasher ? anchorLength + anchor.WasherThickness : anchorLength;
        bool drawJamNut = anchor.DrawJamNut && drawNut;

        // When a washer is drawn, the jam nut is moved down by the washer thickness.
        double jamNutPosition = drawWasher ? anchor.JamNutPosition - anchor.WasherThickness : anchor.JamNutPosition;

        return new AnchorAssemblyLayout
        {
            ShankRadius = shankRadius,
            ShankBottom = shankBottom,
            ShankTop = nutWasherBottom + anchor.NutThickness + anchor.ShankExtension,

            WasherPlateBottom = drawPlate ? plateBottom : null,
            NutWasherBottom = drawWasher ? anchorLength : null,
            NutWasherDiameter = washerDiameter,

            NutBottom = drawNut ? nutWasherBottom : null,
            NutRadius = nutRadius,

            JamNutBottom = drawJamNut ? jamNutPosition : null,
            JamWasherBottom = drawJamNut && drawWasher ? jamNutPosition + anchor.NutThickness : null,

            Bend = anchor.DrawHook ? CreateHookBend(anchor, shankRadius, shankBottom) : null
        };
    }

    /// <summary>
    /// The coordinate system of one anchor part: the local offset is turned by
    /// the rotation about the vertical axis and added to the position.
    /// </summary>
    public static CoordinateSystem PartFrame(Point3D position, Vector3D localOffset, double rotation)
    {
        // The rotation is in radians and turns the offset counterclockwise about Z, leaving its Z
        // part unchanged: offset (10, 0, 0) at π/2 gives position + (0, 10, 0).
        double cos = System.Math.Cos(rotation);
        double sin = System.Math.Sin(rotation);

        return new CoordinateSystem
        {
            Origin = new Point3D(position.X + (localOffset.DirectionX * cos) - (localOffset.DirectionY * sin),
                                 position.Y + (localOffset.DirectionX * sin) + (localOffset.DirectionY * cos),
                                 position.Z + localOffset.DirectionZ),

            AxisX = new Vector3D(cos, sin, 0),
            AxisY = new Vector3D(-sin, cos, 0),
            AxisZ = CoordinateSystem.DefaultAxisZ
        };
    }

    /// <summary>
    /// The hook's bend: it starts at the shank bottom with a radius of one
    /// diameter, and its tail is the hook length less the shank radius.
    /// </summary>
    private static AnchorBend CreateHookBend(AnchorViewModel3D anchor, double shankRadius, double shankBottom)
    {
        // HookLength is counted in diameters: HookLength 4 and diameter 20 give a tail of 80 - 10
        // = 70, never below zero.
        double tail = anchor.HookLength * anchor.Diameter - shankRadius;
        return new AnchorBend(shankBottom, anchor.Diameter, System.Math.Max(0, tail));
    }
}

/// <summary>
/// The bottom bend of an anchor.
/// </summary>
internal sealed record AnchorBend(double ArcStart, double Radius, double TailLength)
{
    public double TailZ => ArcStart - Radius;
}
