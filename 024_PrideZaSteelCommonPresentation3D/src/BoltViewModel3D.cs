/*
 * Wraps one bolt grid as a single 3D view model in the same way as the anchor model. The
 * constructor copies each field of a BoltGridSceneGeometry into properties backed by SetProperty,
 * takes the grid's local coordinate system, puts the model on the scene's default layer, and keeps
 * all bolt positions in one list. Head and nut washers each have their own flag and diameter,
 * while a single WasherThickness serves both.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using PrideZa.NotificationBase.Vm;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Bolt local and global model.
/// </summary>
public class BoltViewModel3D : SteelComponentViewModel3DBase
{
	private string name;
	private double length;
	private double diameter;
	private bool isThroughBolt;
	private double headDiameter;
	private double headHeight;
	private double nutThickness;
	private double washerThickness;
	private double headWasherDiameter;
	private double nutWasherDiameter;
	private bool washerAtHead;
	private bool washerAtNut;
	private IReadOnlyList<Point3D> positions = [];

	/// <summary>
	/// SetsRequiredMembers turns off the compiler's check, so this constructor must assign all
	/// eight required properties: Name, Length, Diameter, HeadDiameter, HeadHeight, NutThickness,
	/// WasherThickness and Positions.
	/// </summary>
	[SetsRequiredMembers]
	public BoltViewModel3D(
		ISteelComponentSceneViewModel3D scene,
		IIdeaStructuredLogger logger,
		BoltGridSceneGeometry grid) : base(scene, logger)
	{
		Name = grid.Name;
		LCS = grid.Lcs;
		Layer = scene.DefaultLayer;

		Length = grid.Length;
		Diameter = grid.Diameter;
		IsThroughBolt = grid.IsThroughBolt;
		HeadDiameter = grid.HeadDiameter;
		HeadHeight = grid.HeadHeight;
		NutThickness = grid.NutThickness;
		WasherThickness = grid.WasherThickness;
		HeadWasherDiameter = grid.HeadWasherDiameter;
		NutWasherDiameter = grid.NutWasherDiameter;
		WasherAtHead = grid.WasherAtHead;
		WasherAtNut = grid.WasherAtNut;
		// One list holds every bolt of the grid, so all bolts share the geometry values above.
		Positions = grid.Positions;
	}

	public required string Name
	{
		get => name;
		set => SetProperty(ref name, value);
	}

	public required double Length
	{
		get => length;
		set => SetProperty(ref length, value);
	}

	public required double Diameter
	{
		get => diameter;
		set => SetProperty(ref diameter, value);
	}

	public bool IsThroughBolt
	{
		get => isThroughBolt;
		set => SetProperty(ref isThroughBolt, value);
	}

	public required double HeadDiameter
	{
		get => headDiameter;
		set => SetProperty(ref headDiameter, value);
	}

	public required double HeadHeight
	{
		get => headHeight;
		set => SetProperty(ref headHeight, value);
	}

	public required double NutThickness
	{
		get => nutThickness;
		set => SetProperty(ref nutThickness, value);
	}

	public required double WasherThickness
	{
		get => washerThickness;
		set => SetProperty(ref washerThickness, value);
	}

	public double HeadWasherDiameter
	{
		get => headWasherDiameter;
		set => SetProperty(ref headWasherDiameter, value);
	}

	public double NutWasherDiameter
	{
		get => nutWasherDiameter;
		set => SetProperty(ref nutWasherDiameter, value);
	}

	public bool WasherAtHead
	{
		get => washerAtHead;
		set => SetProperty(ref washerAtHead, value);
	}

	public bool WasherAtNut
	{
		get => washerAtNut;
		set => SetProperty(ref washerAtNut, value);
	}

	public required IReadOnlyList<Point3D> Positions
	{
		get => positions;
		set => SetProperty(ref positions, value);
	}

	/// <summary>
	/// Null unless a subclass overrides it, because there is no setter.
	/// </summary>
	public virtual Color? FixedColor { get; }

	/// <summary>
	/// The constructor does not set this, so it is false unless an object initializer sets it.
	/// </summary>
	public bool IsSimplified { get; init; }

	/// <summary>
	/// All bolts of the grid report the grid's name.
	/// </summary>
	public override string GetName() => Name;
}
