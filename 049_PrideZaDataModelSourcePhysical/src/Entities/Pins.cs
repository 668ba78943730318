using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// A pin of the source model, either fully defined (<see cref="Pin"/>) or given by name for the
/// fastener library (<see cref="PinByName"/>).
/// </summary>
public abstract record PinBase : Entity, ISourceIdentified
{
	/// <inheritdoc />
	public string? SourceIdToken { get; init; }

	/// <summary>
	/// Gets the name of the pin.
	/// </summary>
	public required string Name { get; init; }

	/// <summary>
	/// Gets the material of the pin; a pin given by name may leave it to the library.
	/// </summary>
	[Reference]
	public MaterialBase? Material
	{
		get => GetRefNullable<MaterialBase>();
		init => SetRef(value);
	}
}

/// <summary>
/// A pin defined by its dimensions.
/// </summary>
public record Pin : PinBase
{
	public double Diameter { get; init; }

	public double HoleDiameter { get; init; }

	public bool HasPinCap { get; init; }

	public double PinCapDiameter { get; init; }

	public double PinCapThickness { get; init; }

	public double PinOverlap { get; init; }
}

/// <summary>
/// A pin given by name only, to be looked up in the fastener library of a country.
/// </summary>
public abstract record PinByName : PinBase;

public record PinAUSByName : PinByName;

public record PinCANByName : PinByName;

public record PinCHNByName : PinByName;

public record PinENByName : PinByName;

public record PinHKGByName : PinByName;

public record PinINDByName : PinByName;

public record PinRUSByName : PinByName;

public record PinUSAByName : PinByName;
