/*
 * Describes a concrete octagon cross-section as an immutable record of five dimensions that
 * compares by value and copies with a with-expression, and declares a single concrete material
 * slot.
 */
using System;

namespace PrideZa.CssData.Shapes;

public sealed record ShapeConcreteOctagon(double Height, double Width, double Horizontal, double Vertical, double Th) : ICssShape
{
	public static readonly Guid Id = Guid.Parse("{97ae1a99-8338-4318-9c68-b78b04952e42}");
	public static readonly string TypeName = ""; 
	/// <summary>
	/// The formatter is ignored, so every octagon gets the same fixed name.
	/// </summary>
	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
	public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

	public double Height { get; init; } = Height;
	public double Width { get; init; } = Width;
	public double Horizontal { get; init; } = Horizontal;
	public double Vertical { get; init; } = Vertical;
	public double Th { get; init; } = Th;

	public ShapeConcreteOctagon()
		: this(default, default, default, default, default)
	{ }
}
