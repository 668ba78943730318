namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// What the check report of a connection shows: the formulas of which results, and where the explanations of the
	/// table symbols go. The report's sections read it; the enums carry the several names their callers use for the
	/// same choice.
	/// </summary>
	public class ReportSetupData
	{
		/// <summary>The results whose formulas (detailed calculation) are written.</summary>
		public enum eFormulas
		{
			/// <summary>No formulas.</summary>
			None = 0,
			NoFormulas = None,
			DoNotShow = None,
			WithoutFormulas = None,

			/// <summary>The formulas of the governing (extreme) result only.</summary>
			ExtremeResultOnly = 1,
			ExtremeOnly = ExtremeResultOnly,
			ExtremeValuesOnly = ExtremeResultOnly,
			ShowExtremeOnly = ExtremeResultOnly,

			/// <summary>The formulas of every result.</summary>
			All = 2,
			AllResults = All,
			Show = All,
		}

		/// <summary>Where the explanations of the table symbols are written.</summary>
		public enum eExplanationTableType
		{
			/// <summary>Once, in the common explanation chapter at the end of the report (from the symbol collector).</summary>
			Common = 0,

			/// <summary>Also in each section, right after its tables.</summary>
			Separated = 1,
			Enum = Separated,
		}

		/// <summary>The names of <see cref="eExplanationTableType"/> some sections use.</summary>
		public static class eExplanationTable
		{
			public const eExplanationTableType SeparateExplanationTable = eExplanationTableType.Separated;
			public const eExplanationTableType Show = eExplanationTableType.Separated;
		}

		/// <inheritdoc cref="eExplanationTable"/>
		public static class ExplanationTableTypes
		{
			public const eExplanationTableType ValidUnityCheck = eExplanationTableType.Separated;
		}

		/// <inheritdoc cref="eExplanationTable"/>
		public static class EExplanationTableType
		{
			public const eExplanationTableType Separated = eExplanationTableType.Separated;
		}

		/// <summary>The results whose formulas are written; the governing one by default.</summary>
		public eFormulas Formulas { get; set; } = eFormulas.ExtremeResultOnly;

		/// <summary>Where the symbol explanations go; the common chapter by default.</summary>
		public eExplanationTableType ExplanationTableType { get; set; } = eExplanationTableType.Common;
	}

	/// <summary>The names of <see cref="ReportSetupData.eExplanationTableType"/> the timber-bolt section uses.</summary>
	public static class ExplanationTableType
	{
		/// <summary>Explanations written in every section, after its tables.</summary>
		public const ReportSetupData.eExplanationTableType AllMethods = ReportSetupData.eExplanationTableType.Separated;
	}

	public static class ConnectionHeaderDataExtensions
	{
		/// <summary>True for the analyses that run the full (geometrically linear) analysis of the connection, which the buckling analysis follows.</summary>
		public static bool IsBucklingAnalysisSupported(this ConnectionHeaderData.AnalysisCheckType analysisType)
			=> analysisType == ConnectionHeaderData.AnalysisCheckType.All;
	}
}
