/*
 * Member line view model drawn as a thin opaque line, with weight 0.5 and a fixed stipple pattern,
 * on top of the base member line behaviour.
 */
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Connections.PresentationLogic.Scene;

public sealed class ConnectionMemberLineViewModel3D(ConnectionSceneViewModel3D scene, IIdeaStructuredLogger logger)
    : MemberLineViewModel3D(scene, logger)
{
    public override float LineWeight => 0.5f;
    public override bool IsOpaque => true;
    public override ushort? LineStipple => 0b0000011100000111;
}
