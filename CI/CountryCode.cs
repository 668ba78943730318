namespace CI
{
	/// <summary>
	/// The design code (country) a model, material or library item belongs to.
	/// </summary>
	/// <remarks>
	/// Callers name the same code in several ways (ECEN, EN, EU, EC; American, USA; the lower-case
	/// flag names ...): those names are aliases of one value. Distinct codes have distinct values.
	/// </remarks>
	public enum CountryCode
	{
		/// <summary>No code chosen.</summary>
		None = 0,
		NONE = None,

		/// <summary>Eurocode (EN).</summary>
		ECEN = 1,
		EN = ECEN,
		EU = ECEN,
		EC = ECEN,
		eu = ECEN,

		/// <summary>The code a project gets when none is given: Eurocode.</summary>
		DEFAULT = ECEN,

		/// <summary>American codes (AISC, ACI).</summary>
		American = 2,
		USA = American,
		us = American,

		/// <summary>Canadian codes.</summary>
		Canada = 3,
		CAN = Canada,
		ca = Canada,

		/// <summary>Australian codes.</summary>
		Australia = 4,
		AUS = Australia,
		au = Australia,

		/// <summary>Russian codes (SNiP, SP).</summary>
		RUS = 5,
		ru = RUS,

		/// <summary>Chinese codes (GB).</summary>
		CHN = 6,
		cn = CHN,

		/// <summary>Indian codes (IS).</summary>
		India = 7,
		IND = India,
		id = India,

		/// <summary>Hong Kong code.</summary>
		HKG = 8,
		hk = HKG,

		/// <summary>Swiss code (SIA).</summary>
		ch = 9,

		/// <summary>American general code, drawn with the US flag.</summary>
		ga = 10,

		/// <summary>Czech national standards.</summary>
		CZ_CS = 11,
	}
}
