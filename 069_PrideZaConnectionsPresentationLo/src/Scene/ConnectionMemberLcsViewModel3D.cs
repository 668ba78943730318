/*
 * Scene view model for a member's coordinate-system marker; it reports the required MemberName as
 * its name and can't be selected, picked or highlighted.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Connections.PresentationLogic.Scene;

public sealed class ConnectionMemberLcsViewModel3D(ISceneViewModel3D scene, IIdeaStructuredLogger logger)
    : ViewModel3DBase(scene, logger)
{
    public required string MemberName { get; init; }
    public override bool CanBeSelected => false;
    public override bool CanBePicked => false;
    public override bool CanBeHighlighted => false;
    public override string GetName() => MemberName;
}
