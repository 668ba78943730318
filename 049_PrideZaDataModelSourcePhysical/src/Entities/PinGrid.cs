using PrideZa.DataModel.Attributes;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// A grid of pins.
/// </summary>
public record PinGrid : FastenerGrid
{
	/// <summary>
	/// Gets whether the pins can be replaced.
	/// </summary>
	public bool IsReplaceable { get; init; }

	/// <summary>
	/// Gets the pin used at every position of the grid.
	/// </summary>
	[Reference]
	public PinBase? Pin
	{
		get => GetRefNullable<PinBase>();
		init => SetRef(value);
	}
}
