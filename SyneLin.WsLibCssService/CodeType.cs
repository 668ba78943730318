namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// The design code of a project. Each code has one value; the callers name it in several ways:
	/// by the region (EN, AISC, CAN, AUS, IND, HKG, CHINA, RUS: the connection code bridges of 119),
	/// by the standard (Eurocode_1993, Aisc360, CSA_S16, AS4100, GB50017, SP16_13330_2010: the steel
	/// settings helpers of 088) or by the short names of the settings windows (US, HK, IS, 008), so
	/// those names are aliases of one value. CHINA is 7, the value 008's Chinese settings grid sets.
	/// </summary>
	public enum CodeType
	{
		/// <summary>No code chosen; the connection checks then follow the Eurocode.</summary>
		None = 0,

		/// <summary>EN 1993 with the recommended values.</summary>
		EN = 1,
		Eurocode_1993 = EN,

		/// <summary>EN 1993 with the values of a national annex.</summary>
		EurocodeNationalAnnex = 2,

		/// <summary>AISC 360 (United States).</summary>
		AISC = 3,
		Aisc360 = AISC,
		US = AISC,
		AISC360_16 = AISC,

		/// <summary>CSA S16 (Canada).</summary>
		CAN = 4,
		CSA_S16 = CAN,

		/// <summary>AS 4100 (Australia).</summary>
		AUS = 5,
		AS4100 = AUS,

		/// <summary>IS 800 (India).</summary>
		IND = 6,
		IS = IND,

		/// <summary>GB 50017 (China).</summary>
		CHINA = 7,
		GB50017 = CHINA,

		/// <summary>Code of Practice for the Structural Use of Steel (Hong Kong).</summary>
		HKG = 8,
		HK = HKG,

		/// <summary>SP 16.13330 (Russia).</summary>
		RUS = 9,
		SP16_13330_2010 = RUS,
		CSS_RU_2022_NominalMethod = RUS,

		/// <summary>SIA 263 (Switzerland).</summary>
		SIA263 = 10,

		/// <summary>BS 5950 (United Kingdom).</summary>
		BS5950 = 11,
	}
}
