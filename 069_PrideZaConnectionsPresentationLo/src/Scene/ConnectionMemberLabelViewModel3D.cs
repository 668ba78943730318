/*
 * Scene view model for a member's text label; it shows the required Text, reports it as its name,
 * and can't be selected, picked or highlighted.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Connections.PresentationLogic.Scene;

public sealed class ConnectionMemberLabelViewModel3D(ISceneViewModel3D scene, IIdeaStructuredLogger logger)
    : ViewModel3DBase(scene, logger)
{
    public required string Text { get; init; }
    public override bool CanBeSelected => false;
    public override bool CanBePicked => false;
    public override bool CanBeHighlighted => false;

    public override string GetName() => Text;
}
