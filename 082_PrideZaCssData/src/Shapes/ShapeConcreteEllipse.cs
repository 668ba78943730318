/*
 * Describes a concrete elliptical cross-section by its dimensions B and H, as a value-compared
 * immutable record with one concrete material slot.
 */
using System;

namespace PrideZa.CssData.Shapes;

public sealed record ShapeConcreteEllipse(double B, double H) : ICssShape
{
	public static readonly Guid Id = Guid.Parse("{58699361-f055-4b1d-8da2-296fb1182864}");
	public static readonly string TypeName = ""; 
	public  string GetDefaultName(CssStringFormatter f) => "Cross-Section";
	public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

	public double B { get; init; } = B;
	public double H { get; init; } = H;

	/// <summary>
	/// Both dimensions start at 0.
	/// </summary>
	public ShapeConcreteEllipse()
		: this(default, default)
	{ }
}
