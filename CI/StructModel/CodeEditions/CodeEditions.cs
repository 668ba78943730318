namespace CI.StructModel.CodeEditions
{
	/// <summary>
	/// Editions of the steel design codes. Names that callers use for the same edition are aliases
	/// of one value.
	/// </summary>
	public enum SteelCodeEdition
	{
		/// <summary>EN 1993-1-8:2005.</summary>
		EN_1993_1_8_2005 = 0,
		EN1993_2005 = EN_1993_1_8_2005,

		/// <summary>EN 1993-1-8 second generation (drafted 2021, published 2024).</summary>
		EN_1993_1_8_2021 = 1,
		EN1993_2024 = EN_1993_1_8_2021,

		/// <summary>AISC 360-16, load and resistance factor design.</summary>
		AISC_360_16_LRFD = 10,

		/// <summary>AISC 360-16, allowable strength design.</summary>
		AISC_360_16_ASD = 11,

		/// <summary>AISC 360-22, load and resistance factor design.</summary>
		AISC_360_22_LRFD = 12,

		/// <summary>AISC 360-22, allowable strength design.</summary>
		AISC_360_22_ASD = 13,
	}

	/// <summary>
	/// Editions of the concrete design codes. Names that callers use for the same edition are
	/// aliases of one value.
	/// </summary>
	public enum ConcreteCodeEdition
	{
		/// <summary>EN 1992-1-1:2004.</summary>
		EC_2_2004 = 0,

		/// <summary>EN 1992-1-1:2023.</summary>
		EC_2_2023 = 1,

		/// <summary>ACI 318-14.</summary>
		ACI_318_14 = 10,
		Edition2014 = ACI_318_14,

		/// <summary>ACI 318-19.</summary>
		ACI_318_19 = 11,
		Edition2019 = ACI_318_19,

		/// <summary>ACI 318-25.</summary>
		ACI_318_25 = 12,
		Edition2025 = ACI_318_25,
	}

	/// <summary>
	/// The editions of the design codes a project or connection is checked by.
	/// </summary>
	public interface ICodeEditionData
	{
		/// <summary>Edition of the steel code.</summary>
		SteelCodeEdition SteelEdition { get; }

		/// <summary>Edition of the concrete code.</summary>
		ConcreteCodeEdition ConcreteEdition { get; }
	}

	/// <summary>
	/// The editions of the design codes; a new instance holds the Eurocode editions of 2005 (steel)
	/// and 2004 (concrete).
	/// </summary>
	public class CodeEditionData : ICodeEditionData
	{
		/// <inheritdoc/>
		public SteelCodeEdition SteelEdition { get; set; } = SteelCodeEdition.EN_1993_1_8_2005;

		/// <inheritdoc/>
		public ConcreteCodeEdition ConcreteEdition { get; set; } = ConcreteCodeEdition.EC_2_2004;

		/// <summary>
		/// The editions a new connection of <paramref name="designCode"/> (a design code enum) is checked by: for
		/// the American code (the value named AISC) AISC 360-16 LRFD and ACI 318-19, for any other code the
		/// Eurocode editions of a new instance.
		/// </summary>
		public static CodeEditionData GetDefault(System.Enum designCode)
		{
			bool american = designCode != null && System.Enum.IsDefined(designCode.GetType(), "AISC")
				&& designCode.Equals(System.Enum.Parse(designCode.GetType(), "AISC"));
			return american
				? new CodeEditionData { SteelEdition = SteelCodeEdition.AISC_360_16_LRFD, ConcreteEdition = ConcreteCodeEdition.ACI_318_19 }
				: new CodeEditionData();
		}
	}

	/// <summary>
	/// The design method of the AISC editions.
	/// </summary>
	public static class AmericanSteelEditionExtensions
	{
		/// <summary>Whether the edition designs by load and resistance factors (LRFD).</summary>
		public static bool IsLRFD(this SteelCodeEdition edition)
			=> edition == SteelCodeEdition.AISC_360_16_LRFD || edition == SteelCodeEdition.AISC_360_22_LRFD;

		/// <summary>Whether the edition designs by allowable strength (ASD).</summary>
		public static bool IsASD(this SteelCodeEdition edition)
			=> edition == SteelCodeEdition.AISC_360_16_ASD || edition == SteelCodeEdition.AISC_360_22_ASD;
	}
}
