/*
 * Scene entry for a connection dimension. It carries a required drawing and style, cannot be
 * selected, picked or highlighted, and always reports the name "Dimension".
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Connections.PresentationLogic.Scene.Dimensions;
using PrideZa.Diagnostics.Core;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.Connections.PresentationLogic.Scene;

public sealed class ConnectionDimensionViewModel3D : ViewModel3DBase
{
    public ConnectionDimensionViewModel3D(ISceneViewModel3D? scene, IIdeaStructuredLogger logger)
        : base(scene, logger)
    {
    }

    public required ConnectionDimensionDrawing Drawing { get; init; }

    public required ConnectionDimensionStyle Style { get; init; }

    public override bool CanBeSelected => false;

    public override bool CanBePicked => false;

    public override bool CanBeHighlighted => false;

    public override string GetName()
    {
        return "Dimension";
    }
}
