namespace SyneLin.OpenModel
{
	/// <summary>
	/// Design code of a model. The short names are aliases of the long ones. The hub's codes are mapped onto these
	/// by number (096 HubCountryCode: France 5, CEN 8, GB 9, the Dutch codes 10 to 12, Swedish EKS 13).
	/// </summary>
	public enum CountryCode
	{
		None = 0,
		ECEN = 1,
		American = 2,
		Canada = 3,
		Australia = 4,
		France = 5,
		RUS = 6,
		CHN = 7,
		CEN = 8,
		GB = 9,
		NL_PE = 10,
		NL_RB = 11,
		NL_WTB = 12,
		SE_EKS = 13,
		India = 14,
		HKG = 15,
		USA = American,
		CAN = Canada,
		AUS = Australia,
		IND = India,
	}
}
