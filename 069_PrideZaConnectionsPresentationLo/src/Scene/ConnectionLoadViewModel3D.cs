using System.Collections.Generic;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Connections.PresentationLogic.Scene;

/// <summary>
/// View model behind the connection-load glyph in the 3D scene-object list.
/// </summary>
public sealed class ConnectionLoadViewModel3D : ViewModel3DBase
{
	/// <summary>
	/// Creates a view model of the load glyphs.
	/// </summary>
	/// <param name="scene">Owning scene.</param>
	/// <param name="logger">Logger.</param>
	public ConnectionLoadViewModel3D(ISceneViewModel3D scene, IIdeaStructuredLogger logger)
		: base(scene, logger)
	{
	}

	/// <summary>
	/// Geometry of the load solids.
	/// </summary>
	public required IReadOnlyList<ConnectionLoadGlyph> Glyphs { get; init; }

	/// <summary>
	/// Texts and positions of the force and moment labels.
	/// </summary>
	public required IReadOnlyList<ConnectionLoadLabel> Labels { get; init; }

	/// <summary>
	/// Glyph color assigned by the load diagram.
	/// </summary>
	public required ConnectionLoadColor Color { get; init; }

	/// <summary>
	/// Optional fixed color of the glyphs.
	/// </summary>
	public System.Drawing.Color? FixedColor { get; init; }

	/// <inheritdoc/>
	public override bool CanBeSelected => false;

	/// <inheritdoc/>
	public override bool CanBePicked => false;

	/// <inheritdoc/>
	public override bool CanBeHighlighted => false;

	/// <inheritdoc/>
	public override string GetName() => "Load";
}
