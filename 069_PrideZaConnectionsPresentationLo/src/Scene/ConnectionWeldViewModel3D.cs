namespace PrideZa.Connections.PresentationLogic.Scene;

using System.Diagnostics.CodeAnalysis;

using Diagnostics.Core;

using SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Connection weld ViewModel.
/// </summary>
/// <param name="scene">The scene it is a part of.</param>
/// <param name="logger"><inheritdoc cref="ViewModel3DBase.Logger" path="/summary"/></param>
/// <param name="fixedColor">A constant color.</param>
/// <param name="weld">parameters of geometry</param>
[method: SetsRequiredMembers]
public sealed class ConnectionWeldViewModel3D(ConnectionSceneViewModel3D scene, IIdeaStructuredLogger logger, WeldSceneGeometry weld, System.Drawing.Color? fixedColor)
    : WeldViewModel3D(scene, logger, weld)
{
    /// <inheritdoc/>
    public override System.Drawing.Color? FixedColor => fixedColor;
}
