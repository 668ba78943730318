namespace PrideZa.Connections.PresentationLogic.Scene;

using System.Collections.Generic;

using Common.Presentation3D.ViewModels;

using Diagnostics.Core;

using SyneLin.Connections.Model;
using PrideZa.Geometry;

/// <summary>
/// Connection support beam ViewModel.
/// </summary>
/// <param name="scene">The scene it is a part of.</param>
/// <param name="logger"><inheritdoc cref="ViewModel3DBase.Logger" path="/summary"/></param>
public sealed class ConnectionSupportViewModel3D(ISceneViewModel3D scene, IIdeaStructuredLogger logger) : ViewModel3DBase(scene, logger)
{
    /// <summary>
    /// Rendering thickness in meters.
    /// </summary>
    public const double Thickness = 0.01;

    /// <summary>
    /// Gets the required support type used for calculation.
    /// </summary>
    public required BeamSegmentEndFlags EndType { get; init; }

    /// <summary>
    /// Gets the width of the beam cross-section at this L-joint End.
    /// </summary>
    public required double Width { get; init; }

    /// <summary>
    /// Gets the height of the beam cross-section at this L-joint End.
    /// </summary>
    public required double Height { get; init; }

    /// <summary>
    /// Gets the geometry polygons parallel with the plates extruded by <see cref="Thickness"/>.
    /// </summary>
    public required IReadOnlyList<Region2D> Regions { get; init; }

    /// <inheritdoc/>
    public override bool CanBeSelected => false;

    /// <inheritdoc/>
    public override bool CanBePicked => false;

    /// <inheritdoc/>
    public override bool CanBeHighlighted => false;

    /// <inheritdoc/>
    public override string GetName() => "Support";
}
