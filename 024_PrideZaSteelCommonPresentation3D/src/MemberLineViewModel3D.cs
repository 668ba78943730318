/*
 * Draws a member axis as a 3D polyline and reports its highlight changes to the member-line scene.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

public class MemberLineViewModel3D : ViewModel3DBase
{
	/// <summary>
	/// There is no SetsRequiredMembers here, so callers must set Geometry in an object initializer.
	/// </summary>
	public MemberLineViewModel3D(
		IMemberLineSceneViewModel3D scene,
		IIdeaStructuredLogger logger) : base(scene, logger)
	{
		Scene = scene;
	}

	public IMemberLineSceneViewModel3D Scene { get; }

	public required PolyLine3D Geometry { get; init; }

	public bool IsRod { get; init; }

	/// <summary>
	/// Rods get a black axis; other members get null.
	/// </summary>
	public virtual Color? AxisColor => IsRod ? Color.Black : null;

	public virtual float LineWeight => 1f;

	public virtual bool IsOpaque => false;

	public virtual ushort? LineStipple => null;

	protected override void OnHighlightedChanged(bool value)
	{
		Scene.OnMemberLineHighlightChanged(this, value);
	}

	/// <summary>
	/// Every instance returns the same fixed name.
	/// </summary>
	public override string GetName() => "MemberLine";
}
