/*
 * Describes a hollow concrete box cross-section by B, H, Tlu and Tlr as an immutable record with
 * one concrete material slot. Instances with equal dimensions compare equal.
 */
using System;

namespace PrideZa.CssData.Shapes;

public sealed record ShapeConcreteHollow(double B, double H, double Tlu, double Tlr) : ICssShape
{
	public static readonly Guid Id = Guid.Parse("{5a6051c6-aa48-4898-9926-115d823c8e3e}");
	public static readonly string TypeName = ""; 
	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
	public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

	public double B { get; init; } = B;
	public double H { get; init; } = H;
	public double Tlu { get; init; } = Tlu;
	public double Tlr { get; init; } = Tlr;

	/// <summary>
	/// All four dimensions start at 0.
	/// </summary>
	public ShapeConcreteHollow()
		: this(default, default, default, default)
	{ }
}
