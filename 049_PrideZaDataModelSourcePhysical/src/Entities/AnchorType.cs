namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// The kind of an anchor. The values follow the exchange model's enum, which the source converter
/// casts by number.
/// </summary>
public enum AnchorType
{
	CAST_IN_HEAD,
	CAST_IN_WASHER,
	CAST_IN_REND_WASHER,
	CAST_IN_HOOK,
	Rod,
	Other,
	General,
	Generic,
	Stud,
	Hook,
	Reinforcement,
	CircularPlate,
	RectangularPlate,
}
