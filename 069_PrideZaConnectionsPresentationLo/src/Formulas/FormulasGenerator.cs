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

		/// <summary>The HTML of the formulas of one check result.</summary>
		public abstract string GetFormulas(IBaseCheckResData results);

		public IUnitConverterWrapper UnitConverterWrapper { get; set; }

		public ICodeReferenceProvider CodeReferenceProvider { get; set; }

		public string ForceUnitStr => "kN";

		public string MomentUnitStr => "kNm";

		public string StressUnitStr => "MPa";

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

		string IFormulaStringUtil.ToStr(double value, bool rounding) => ToStr(value, rounding);

		/// <summary>A number as it stands in a formula: rounded to three decimals unless rounding is off or the value is to be kept as it is.</summary>
		public string ToStr(double value, bool rounding = true, bool preserveValue = false)
		{
			if (double.IsNaN(value) || double.IsInfinity(value))
			{
				return "-";
			}

			return rounding && !preserveValue ? value.ToString("0.###", NumberFormat) : value.ToString("R", NumberFormat);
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
