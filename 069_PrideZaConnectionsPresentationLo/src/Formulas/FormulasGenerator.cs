using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;
using SyneLin.Connections.Data;

namespace PrideZa.Connections.PresentationLogic.Formulas
{
	/// <summary>
	/// Base of the formula generators of each design code: turns one check result into the HTML of its formulas
	/// (<see cref="GetFormulas"/>) and formats the numbers, units and code references the formulas show. Values come
	/// in SI units (N, Pa, m, rad) and are shown in the report units kN, MPa, mm, mm², kNm and degrees.
	/// </summary>
	public abstract class FormulasGenerator : IFormulaStringUtil
	{
		private static readonly CultureInfo NumberFormat = CultureInfo.InvariantCulture;

		// The unit every stress of the formulas is written in (ToStr converts Pa to it).
		private const string ReportStressUnit = "MPa";

		/// <summary>The HTML of the formulas of one check result.</summary>
		public abstract string GetFormulas(IBaseCheckResData results);

		public IUnitConverterWrapper UnitConverterWrapper { get; set; }

		public ICodeReferenceProvider CodeReferenceProvider { get; set; }

		public string ForceUnitStr => "kN";

		public string MomentUnitStr => "kNm";

		public string StressUnitStr => ReportStressUnit;

		public string ThicknessUnitStr => "mm";

		public string LengthUnitStr => "mm";

		public string Length3UnitStr => "mm^3";

		public string Length4UnitStr => "mm^4";

		public string AreaUnitStr => "mm^2";

		public string AngleUnitStr => "°";

		public string ForcePerLengthUnitStr => "N/mm";

		public string TemperatureUnitStr => "°C";

		public string GeometryLengthUnitStr => "m";

		public string MassToVolumeUnitStr => "kg/m^3";

		public string ShortTimeUnitStr => "s";

		public string CheckValueUnitStr => "%";

		/// <summary>The code references of the design code, under the name the anchorage helpers give them (<see cref="CodeReferenceProvider"/>).</summary>
		public ICodeReferenceProvider CodeReferenceManager => CodeReferenceProvider;

		/// <summary>
		/// A number as it stands in a formula: rounded to three decimals unless rounding is off or the value is to be kept
		/// as it is.
		/// </summary>
		/// <param name="withWhiteSpace">Sets a TeX space on both sides of the number.</param>
		/// <param name="compress">Writes at most two decimals.</param>
		/// <param name="appendMI">Braces the number as one TeX item, so a following symbol does not join it.</param>
		/// <param name="forceDoubleFormat">Writes at least one decimal (1.0 rather than 1).</param>
		/// <param name="colored">Writes the number in the colour of coefficients the code fixes.</param>
		/// <param name="onlyrd">Rounds to the report's decimals; otherwise the value is written as it is.</param>
		/// <param name="changeFormat">Lets a very small or very large number be written with an exponent; otherwise all its decimals are kept.</param>
		public string ToStr(double value, bool rounding = true, bool preserveValue = false, bool withWhiteSpace = false, bool compress = false, bool appendMI = false, bool forceDoubleFormat = false, bool colored = false, bool onlyrd = true, bool changeFormat = true)
		{
			if (double.IsNaN(value) || double.IsInfinity(value))
			{
				return "-";
			}

			string text;
			if (!rounding || preserveValue || !onlyrd)
			{
				text = value.ToString("R", NumberFormat);
			}
			else if (value != 0 && (System.Math.Abs(value) < 1e-3 || System.Math.Abs(value) >= 1e9))
			{
				text = changeFormat ? value.ToString("0.###E+0", NumberFormat) : value.ToString("0.############", NumberFormat);
			}
			else
			{
				text = value.ToString(compress ? "0.##" : forceDoubleFormat ? "0.0##" : "0.###", NumberFormat);
			}

			if (appendMI)
			{
				text = "{" + text + "}";
			}

			if (colored)
			{
				text = "\\color{blue}{" + text + "}";
			}

			return withWhiteSpace ? "\\;" + text + "\\;" : text;
		}

		/// <summary>
		/// Whether the values of the formulas are shown in metric units, so that a code's constants are taken in their
		/// metric form. The generators write every value in their own report units (<see cref="ForceUnitStr"/>,
		/// <see cref="StressUnitStr"/>, ...) whatever converters the wrapper holds (it names no unit system), so the
		/// units are metric when the report's stress unit is.
		/// </summary>
		public static bool AreUnitsMetric(IUnitConverterWrapper unitConverterWrapper) => ReportStressUnit == "MPa";

		/// <summary>The code reference key of the detailing rules of the design code.</summary>
		protected virtual string DetailingCodeReferenceKey => "Detailing";

		/// <summary>The code reference that the detailing message of a check cites.</summary>
		public string InitializeDetailingCodeReference() => GetCodeReferenceString(DetailingCodeReferenceKey);

		/// <summary>An information box before the formulas: a bold header over its message.</summary>
		public static string GetFormulasInfoMessage(string header, string message)
		{
			return "<div class=\"formulas-info\"><b>" + header + "</b><br/>" + message + "</div>";
		}

		/// <summary>A value converted from SI to the report unit of its kind (<see cref="ConverterType"/>).</summary>
		public string ToStr(double value, ConverterType converterType)
		{
			if (double.IsNaN(value) || double.IsInfinity(value))
			{
				return "-";
			}

			switch (converterType)
			{
				case ConverterType.Force:
					return (value / 1e3).ToString("0.0", NumberFormat);
				case ConverterType.Stress:
					return (value / 1e6).ToString("0.0", NumberFormat);
				case ConverterType.Length:
				case ConverterType.Thickness:
					return (value * 1e3).ToString("0.0", NumberFormat);
				case ConverterType.Area:
					return (value * 1e6).ToString("0.0", NumberFormat);
				case ConverterType.Length3:
					return (value * 1e9).ToString("0.0", NumberFormat);
				case ConverterType.Length4:
					return (value * 1e12).ToString("0.0", NumberFormat);
				case ConverterType.Moment:
					return (value / 1e3).ToString("0.0", NumberFormat);
				case ConverterType.Angle:
					return (value * 180.0 / System.Math.PI).ToString("0.0", NumberFormat);
				case ConverterType.ForcePerLength:
					return (value / 1e3).ToString("0.0", NumberFormat);
				case ConverterType.CheckValue:
					return (value * 100.0).ToString("0.0", NumberFormat);
				case ConverterType.Temperature:
				case ConverterType.MassToVolume:
				case ConverterType.ShortTime:
				case ConverterType.GeometryLength:
					return value.ToString("0.0", NumberFormat);
				default:
					return value.ToString("0.00", NumberFormat);
			}
		}

		/// <summary>The code reference of a key, with its specifications after it; no part holds the clause texts, so the key stands for its clause.</summary>
		public string GetCodeReferenceString(string codeReferenceString, params string[] translatedSpecifications)
		{
			var parts = new List<string> { codeReferenceString };
			parts.AddRange(translatedSpecifications.Where(s => !string.IsNullOrEmpty(s)));
			return string.Join(" ", parts);
		}

		public string GetExplanationWithCodeReference(string explanationString, string codeReferenceString, params string[] translatedSpecifications)
			=> GetExplanationSupplementedByCodeReference(explanationString, GetCodeReferenceString(codeReferenceString, translatedSpecifications));

		public string GetExplanationSupplementedByCodeReference(string explanation, string codeReference)
			=> string.IsNullOrEmpty(codeReference) ? explanation : explanation + " – " + codeReference;

		/// <summary>Puts the messages why a check failed or was not done before the formulas of the check.</summary>
		public static void InsertFailingInfoBeforeFormulas(IEnumerable<string> failingInfo, TexGenerator texGenerator)
		{
			foreach (string info in (failingInfo ?? Enumerable.Empty<string>()).Reverse())
			{
				texGenerator.PrependCalculationDescription("<p class=\"failing-info\">" + info + "</p>");
			}
		}
	}
}
