/*
 * Plate view model built from plate scene geometry that adds an optional fixed colour given at
 * construction; FixedColor returns it as given, and null means no fixed colour.
 */
using PrideZa.Diagnostics.Core;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace PrideZa.Connections.PresentationLogic.Scene;

public sealed class ConnectionPlateViewModel3D : PlateViewModel3D
{
    private readonly Color? fixedColor;

    [SetsRequiredMembers]
    public ConnectionPlateViewModel3D(
        ConnectionSceneViewModel3D scene,
        IIdeaStructuredLogger logger,
        PlateSceneGeometry plate,
        Color? fixedColor)
        : base(scene, logger, plate)
    {
        this.fixedColor = fixedColor;
    }

    public override Color? FixedColor => fixedColor;
}
