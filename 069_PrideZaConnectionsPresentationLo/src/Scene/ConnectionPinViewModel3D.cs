/*
 * Scene view model for a grid of pins. The constructor copies the name, LCS, positions, cylinders
 * and simplified flag from a PinGridSceneGeometry and puts the pins on the scene's default layer.
 * Name, Positions and Cylinders raise change notifications through SetProperty, so assigning them
 * later can refresh the drawing. FixedColor and IsSimplified stay as they were at construction.
 */
using PrideZa.Diagnostics.Core;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Point3D = PrideZa.Geometry.Point3D;

namespace PrideZa.Connections.PresentationLogic.Scene;

public sealed class ConnectionPinViewModel3D : SteelComponentViewModel3DBase
{
    private string name = string.Empty;
    private IReadOnlyList<Point3D> positions = [];
    private IReadOnlyList<PinCylinder> cylinders = [];

    /// <summary>
    /// The constructor assigns every required property, and this attribute lets callers create the
    /// view model without an object initializer.
    /// </summary>
    [SetsRequiredMembers]
    public ConnectionPinViewModel3D(
        ConnectionSceneViewModel3D scene,
        IIdeaStructuredLogger logger,
        PinGridSceneGeometry pins,
        Color? fixedColor = null)
        : base(scene, logger)
    {
        FixedColor = fixedColor;
        Name = pins.Name;
        LCS = pins.Lcs;
        Layer = scene.DefaultLayer;
        Positions = pins.Positions;
        Cylinders = pins.Cylinders;
        IsSimplified = pins.IsSimplified;
    }

    public Color? FixedColor { get; }

    public required string Name
    {
        get => name;
        set => SetProperty(ref name, value);
    }

    public required IReadOnlyList<Point3D> Positions
    {
        get => positions;
        set => SetProperty(ref positions, value);
    }

    public required IReadOnlyList<PinCylinder> Cylinders
    {
        get => cylinders;
        set => SetProperty(ref cylinders, value);
    }

    public bool IsSimplified { get; }
    public override string GetName() => Name;
}
