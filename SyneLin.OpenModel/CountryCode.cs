namespace SyneLin.OpenModel
{
	/// <summary>Design code of a model. The short names are aliases of the long ones.</summary>
	public enum CountryCode
	{
		None = 0,
		ECEN = 1,
		American = 2,
		Canada = 3,
		Australia = 4,
		RUS = 5,
		CHN = 6,
		India = 7,
		HKG = 8,
		USA = American,
		CAN = Canada,
		AUS = Australia,
		IND = India,
	}
}
