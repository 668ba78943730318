namespace PrideZa.DataModel.Source.Physical.Entities.Fasteners;

// The values follow the exchange model's enums, which the source converters cast by number.

/// <summary>
/// The shape of a washer plate.
/// </summary>
public enum WasherPlateShape
{
	Round,
	Square,
}

/// <summary>
/// The shape of a cast-in reinforcement anchor.
/// </summary>
public enum CastInPlaceAnchorShape
{
	Straight,
	Hook,
}

/// <summary>
/// How the end of a reinforcement anchor is anchored.
/// </summary>
public enum LongReinfEndType
{
	Straight,
	Hook,
}
