/*
 * Represents a plate as a 2D region with a thickness in a local coordinate system. Name, outline
 * and thickness go through SetProperty, while init-only flags record what kind of plate it is.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using PrideZa.NotificationBase.Vm;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

public class PlateViewModel3D : SteelComponentViewModel3DBase
{
	string name;
	Region2D geometry;
	double thickness;

	/// <summary>
	/// This constructor has no SetsRequiredMembers and sets neither LCS nor Layer, so callers must
	/// give Name, Geometry and Thickness in an object initializer.
	/// </summary>
	public PlateViewModel3D(
		ISteelComponentSceneViewModel3D scene,
		IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	/// <summary>
	/// Copies the plate data. IsMemberPlate, IsConcrete and TranslucentEdges are not part of
	/// PlateSceneGeometry, so they stay false unless an initializer sets them.
	/// </summary>
	[SetsRequiredMembers]
	public PlateViewModel3D(
		ISteelComponentSceneViewModel3D scene,
		IIdeaStructuredLogger logger,
		PlateSceneGeometry plate) : base(scene, logger)
	{
		Name = plate.Name;
		LCS = plate.Lcs;
		Layer = scene.DefaultLayer;

		Geometry = plate.Region;
		Thickness = plate.Thickness;
		IsTimber = plate.IsTimber;
	}

	public required string Name
	{
		get => name;
		set => SetProperty(ref name, value);
	}

	public bool IsMemberPlate { get; init; }

	public bool IsConcrete { get; init; }

	public bool IsTimber { get; init; }

	public required Region2D Geometry
	{
		get => geometry;
		set => SetProperty(ref geometry, value);
	}

	public required double Thickness
	{
		get => thickness;
		set => SetProperty(ref thickness, value);
	}

	/// <summary>
	/// Null unless a subclass overrides it.
	/// </summary>
	public virtual Color? FixedColor { get; }

	public bool TranslucentEdges { get; init; }

	public override string GetName() => Name;
}
