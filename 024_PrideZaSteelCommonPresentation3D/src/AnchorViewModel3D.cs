/*
 * Wraps one anchor grid as a single 3D view model. The constructor copies every field of an
 * AnchorGridSceneGeometry into properties, places the model in the grid's local coordinate system
 * on the scene's default layer, and keeps the whole list of anchor positions, so one instance
 * stands for every anchor of the grid. Each setter goes through SetProperty from the base class,
 * so later edits take the same path as the constructor's assignments. FixedColor and IsSimplified
 * are not taken from the grid and stay at their defaults unless a subclass or an object
 * initializer sets them.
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
/// Anchor bolt local and global model.
/// </summary>
public class AnchorViewModel3D : SteelComponentViewModel3DBase
{
	/// <summary>
	/// Backing fields for the properties below; each one is written through SetProperty in its
	/// property setter.
	/// </summary>
	private string name;
	private double length;
	private double diameter;
	private double nutThickness;
	private double nutDiameter;
	private double washerThickness;
	private double washerDiameter;
	private bool washerAtNut;
	private double washerPlateThickness;
	private double washerPlateDimension;
	private bool drawWasherPlate;
	private bool isRectangularWasherPlate;
	private bool drawHook;
	private double hookLength;
	private bool drawJamNut;
	private double jamNutPosition;
	private double shankExtension;
	private bool isReinforcement;
	private double mandrelDiameter;
	private double reinforcementHookLength;
	/// <summary>
	/// The two lists start empty rather than null, so the getters never return null before the
	/// constructor assigns the grid's lists.
	/// </summary>
	private IReadOnlyList<Point3D> positions = [];
	private IReadOnlyList<double> hookRotations = [];

	/// <summary>
	/// SetsRequiredMembers lets callers build the model from a grid without an object initializer.
	/// The compiler then no longer checks required members, so this constructor must assign Name,
	/// Length, Diameter, NutThickness, NutDiameter, ShankExtension and Positions itself; a new
	/// required property left out here would compile and stay unset.
	/// </summary>
	[SetsRequiredMembers]
	public AnchorViewModel3D(
		ISteelComponentSceneViewModel3D scene,
		IIdeaStructuredLogger logger,
		AnchorGridSceneGeometry grid) : base(scene, logger)
	{
		Name = grid.Name;
		// LCS comes from the grid, but the layer always comes from the scene and never from grid
		// data.
		LCS = grid.Lcs;
		Layer = scene.DefaultLayer;

		Length = grid.Length;
		Diameter = grid.Diameter;
		NutThickness = grid.NutThickness;
		NutDiameter = grid.NutDiameter;
		WasherThickness = grid.WasherThickness;
		WasherDiameter = grid.WasherDiameter;
		WasherAtNut = grid.WasherAtNut;
		WasherPlateThickness = grid.WasherPlateThickness;
		WasherPlateDimension = grid.WasherPlateDimension;
		DrawWasherPlate = grid.DrawWasherPlate;
		IsRectangularWasherPlate = grid.IsRectangularWasherPlate;
		DrawHook = grid.DrawHook;
		HookLength = grid.HookLength;
		DrawJamNut = grid.DrawJamNut;
		JamNutPosition = grid.JamNutPosition;
		ShankExtension = grid.ShankExtension;
		// These three values are optional in the grid, so they arrive as false and 0 when the
		// caller left them out.
		IsReinforcement = grid.IsReinforcement;
		MandrelDiameter = grid.MandrelDiameter;
		ReinforcementHookLength = grid.ReinforcementHookLength;
		Positions = grid.Positions;
		// Its count is not checked against Positions here. When the grid gives no rotations, this
		// is an empty list.
		HookRotations = grid.HookRotations;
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

	public required double NutThickness
	{
		get => nutThickness;
		set => SetProperty(ref nutThickness, value);
	}

	public required double NutDiameter
	{
		get => nutDiameter;
		set => SetProperty(ref nutDiameter, value);
	}

	public double WasherThickness
	{
		get => washerThickness;
		set => SetProperty(ref washerThickness, value);
	}

	public double WasherDiameter
	{
		get => washerDiameter;
		set => SetProperty(ref washerDiameter, value);
	}

	public bool WasherAtNut
	{
		get => washerAtNut;
		set => SetProperty(ref washerAtNut, value);
	}

	public double WasherPlateThickness
	{
		get => washerPlateThickness;
		set => SetProperty(ref washerPlateThickness, value);
	}

	public double WasherPlateDimension
	{
		get => washerPlateDimension;
		set => SetProperty(ref washerPlateDimension, value);
	}

	public bool DrawWasherPlate
	{
		get => drawWasherPlate;
		set => SetProperty(ref drawWasherPlate, value);
	}

	public bool IsRectangularWasherPlate
	{
		get => isRectangularWasherPlate;
		set => SetProperty(ref isRectangularWasherPlate, value);
	}

	public bool DrawHook
	{
		get => drawHook;
		set => SetProperty(ref drawHook, value);
	}

	public double HookLength
	{
		get => hookLength;
		set => SetProperty(ref hookLength, value);
	}

	public bool DrawJamNut
	{
		get => drawJamNut;
		set => SetProperty(ref drawJamNut, value);
	}

	public double JamNutPosition
	{
		get => jamNutPosition;
		set => SetProperty(ref jamNutPosition, value);
	}

	public required double ShankExtension
	{
		get => shankExtension;
		set => SetProperty(ref shankExtension, value);
	}

	public bool IsReinforcement
	{
		get => isReinforcement;
		set => SetProperty(ref isReinforcement, value);
	}

	public double MandrelDiameter
	{
		get => mandrelDiameter;
		set => SetProperty(ref mandrelDiameter, value);
	}

	public double ReinforcementHookLength
	{
		get => reinforcementHookLength;
		set => SetProperty(ref reinforcementHookLength, value);
	}

	public required IReadOnlyList<Point3D> Positions
	{
		get => positions;
		set => SetProperty(ref positions, value);
	}

	public IReadOnlyList<double> HookRotations
	{
		get => hookRotations;
		set => SetProperty(ref hookRotations, value);
	}

	/// <summary>
	/// Null unless a subclass overrides it. It has no setter, so only a derived class can supply a
	/// fixed color.
	/// </summary>
	public virtual Color? FixedColor { get; }

	/// <summary>
	/// Init-only and not set by the constructor, so it stays false unless an object initializer
	/// sets it.
	/// </summary>
	public bool IsSimplified { get; init; }

	/// <summary>
	/// Returns the grid name, so all anchors of the grid share one name.
	/// </summary>
	public override string GetName() => Name;
}
