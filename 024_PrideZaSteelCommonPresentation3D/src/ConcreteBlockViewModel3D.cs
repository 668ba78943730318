/*
 * Shows a concrete block as a 2D region given a thickness in its local coordinate system. It is
 * built from the same PlateSceneGeometry type that plates use.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using PrideZa.NotificationBase.Vm;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

public class ConcreteBlockViewModel3D : SteelComponentViewModel3DBase
{
	string name;
	Region2D geometry;
	double thickness;

	/// <summary>
	/// Only the name, coordinate system, region and thickness are copied; the IsTimber flag of the
	/// plate data is not read.
	/// </summary>
	[SetsRequiredMembers]
	public ConcreteBlockViewModel3D(
		ISteelComponentSceneViewModel3D scene,
		IIdeaStructuredLogger logger,
		PlateSceneGeometry block) : base(scene, logger)
	{
		Name = block.Name;
		LCS = block.Lcs;
		Layer = scene.DefaultLayer;

		Geometry = block.Region;
		Thickness = block.Thickness;
	}

	public required string Name
	{
		get => name;
		set => SetProperty(ref name, value);
	}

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

	public override string GetName() => Name;
}
