namespace SyneLin.OpenModel.Detail
{
	/// <summary>Shape of the end of a cast-in-place anchor.</summary>
	public enum CastInPlaceAnchorShape
	{
		Straight,
		Hook,
	}

	/// <summary>How the end of a longitudinal reinforcement bar is anchored.</summary>
	public enum LongReinfEndType
	{
		Straight,
		Hook,
	}

	/// <summary>Shape of the washer plate of an anchor.</summary>
	public enum WasherPlateShape
	{
		Round,
		Square,
	}
}
