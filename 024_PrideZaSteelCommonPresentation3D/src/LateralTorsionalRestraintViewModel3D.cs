/*
 * Presents one lateral torsional restraint from lines, marks and fill corners that already lie in
 * global coordinates, with fixed drawing styles that subclasses may override. The constructor
 * keeps the restraint scene both in the base class and in its own Scene property, and highlight
 * changes are forwarded to that scene.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using PrideZa.NotificationBase.Vm;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

public class LateralTorsionalRestraintViewModel3D : ViewModel3DBase
{
	private string name;

	[SetsRequiredMembers]
	public LateralTorsionalRestraintViewModel3D(
		ILateralTorsionalRestraintSceneViewModel3D scene,
		IIdeaStructuredLogger logger,
		LateralTorsionalRestraintSceneGeometry geometry) : base(scene, logger)
	{
		// Scene is set first and kept with its specific interface type, because
		// OnHighlightedChanged calls a member the base scene type does not offer.
		Scene = scene;

		Name = geometry.Name;
		RestraintLines = geometry.RestraintLines;
		RestraintMarks = geometry.RestraintMarks;
		FillCorners = geometry.FillCorners;

		// All geometry arrives in global coordinates, so no local coordinate system applies.
		Layer = scene.DefaultLayer;
		LCS = CoordinateSystem.Default;
	}

	public ILateralTorsionalRestraintSceneViewModel3D Scene { get; }

	public required string Name
	{
		get => name;
		set => SetProperty(ref name, value);
	}

	public required IReadOnlyList<PolyLine3D> RestraintLines { get; init; }

	public required IReadOnlyList<PolyLine3D> RestraintMarks { get; init; }

	public required IReadOnlyList<Point3D> FillCorners { get; init; }

	/// <summary>
	/// Alpha values use the 0 to 255 scale: lines at 125 are about half opaque, and the fill at 12
	/// is almost transparent. MarkColor uses the same alpha of 125.
	/// </summary>
	public virtual byte LineAlpha => 125;

	public virtual byte FillAlpha => 12;

	public virtual Color MarkColor { get; } = Color.FromArgb(125, 0, 90, 10);

	public virtual float LineWeight => 2f;

	public virtual float MarkWeight => 2f;

	/// <summary>
	/// Null unless a subclass overrides it.
	/// </summary>
	public virtual ushort? LineStipple { get; }

	/// <summary>
	/// Passes this instance with the new state, so the scene can tell which restraint changed.
	/// </summary>
	protected override void OnHighlightedChanged(bool value)
	{
		Scene.OnLateralTorsionalRestraintHighlightChanged(this, value);
	}

	public override string GetName() => Name;
}
