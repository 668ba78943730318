/*
 * Connection-specific lateral torsional restraint view model that passes scene, logger and
 * geometry to its base and overrides the mark weight to 1 along with a fixed line stipple pattern.
 */
using PrideZa.Diagnostics.Core;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.Connections.PresentationLogic.Scene;

public sealed class ConnectionLateralTorsionalRestraintViewModel3D : LateralTorsionalRestraintViewModel3D
{
    [SetsRequiredMembers]
    public ConnectionLateralTorsionalRestraintViewModel3D(
        ConnectionSceneViewModel3D scene,
        IIdeaStructuredLogger logger,
        LateralTorsionalRestraintSceneGeometry geometry)
        : base(scene, logger, geometry)
    {
    }

    public override float MarkWeight => 1;

    public override ushort? LineStipple => 0x0F0F;
}
