using SyneLin.Connections;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;

namespace PrideZa.Connections.PresentationLogic.Formulas;

/// <summary>
/// Formats numbers and unit labels for formula text, and attaches translated code references to
/// explanations.
/// </summary>
public interface IFormulaStringUtil
{
	IUnitConverterWrapper UnitConverterWrapper { get; }

	/// <summary>
	/// Unit labels for each quantity kind are read-only, so the implementation alone fixes which
	/// units they name.
	/// </summary>
	string ForceUnitStr { get; }

	string MomentUnitStr { get; }

	string StressUnitStr { get; }

	string ThicknessUnitStr { get; }

	string LengthUnitStr { get; }

	string Length3UnitStr { get; }

	string Length4UnitStr { get; }

	string AreaUnitStr { get; }

	string AngleUnitStr { get; }

	string ForcePerLengthUnitStr { get; }

	string TemperatureUnitStr { get; }

	string GeometryLengthUnitStr { get; }

	string MassToVolumeUnitStr { get; }

	string ShortTimeUnitStr { get; }

	string CheckValueUnitStr { get; }

	/// <summary>
	/// The rounding flag defaults to true, so callers get rounded text unless they pass false.
	/// </summary>
	string ToStr(double value, bool rounding = true, bool preserveValue = false, bool withWhiteSpace = false, bool compress = false, bool appendMI = false, bool forceDoubleFormat = false, bool colored = false, bool onlyrd = true, bool changeFormat = true);

	/// <summary>
	/// Converts a value to a string representation using a converter based on the specified converter type.
	/// </summary>
	/// 
	/// <param name="value">The numeric value to be converted to a string.</param>
	/// 
	/// <param name="converterType">
	/// The type of converter used to format the value. Specifies how the value should be converted
	/// (e.g. length, force, stress, angle).
	/// </param>
	/// 
	/// <returns>
	/// A string representation of the specified value formatted according to
	/// the provided converter type.
	/// </returns>
	string ToStr(double value, ConverterType converterType);

	/// <summary>
	/// Returns the translated code reference string
	/// </summary>
	/// <param name="codeReferenceString">Code reference key</param>
	/// <param name="translatedSpecifications">Specifications to translate the code reference</param>
	/// <returns>Returns the translated code reference string</returns>
	string GetCodeReferenceString(string codeReferenceString, params string[] translatedSpecifications);

	/// <summary>
	/// Returns the translated code reference string with given explanation
	/// </summary>
	/// <param name="explanationString">Explanation, for example {CheckExplanation.TEXT.Tension.Value_0f_gtr_0}</param>
	/// <param name="codeReferenceString">Code reference key</param>
	/// <param name="translatedSpecifications">Specifications to translate the code reference</param>
	/// <returns>Returns the translated explanation string with the code reference</returns>
	string GetExplanationWithCodeReference(string explanationString, string codeReferenceString, params string[] translatedSpecifications);

	/// <summary>
	/// Returns the explanation supplemented by the code reference
	/// </summary>
	/// <param name="explanation">Value, for example 1.0, ratio = 0.75</param>
	/// <param name="codeReference">Code reference key</param>
	/// <returns>Returns the supplemented explanation string</returns>
	string GetExplanationSupplementedByCodeReference(string explanation, string codeReference);

	/// <summary>
	/// Unlike every other member here it has a setter, so the code reference source can be replaced
	/// on a live instance.
	/// </summary>
	ICodeReferenceProvider CodeReferenceProvider { get; set; }
}
