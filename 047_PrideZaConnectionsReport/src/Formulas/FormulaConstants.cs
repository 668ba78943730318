/*
 * Fixed names for the ConverterType of each quantity the formula code prints, and for the signs
 * that relate a value to its limit. Every member is const, so each use takes its value when the
 * calling code is compiled. The classes are internal and reachable only from this assembly.
 * Editing one entry changes every formula that names it.
 */
using PrideZa.ReportTools;
using SyneLin.Connections.Data;

namespace PrideZa.Connections.Report.Formulas
{
	/// <summary>The converters of the quantities that the anchor formulas show most.</summary>
	internal static class InternalConstants
	{
		/// <summary>
		/// Each entry here is an alias of the ConverterType member of the same name. Using the
		/// alias or the enum member directly produces the same output.
		/// </summary>
		public const ConverterType ForceConverterType = ConverterType.Force;
		public const ConverterType LengthConverterType = ConverterType.Length;
		public const ConverterType StressConverterType = ConverterType.Stress;
		public const ConverterType AreaConverterType = ConverterType.Area;
		public const ConverterType AngleConverterType = ConverterType.Angle;
		public const ConverterType CheckValueConverterType = ConverterType.CheckValue;
		public const ConverterType Length3ConverterType = ConverterType.Length3;
		public const ConverterType Length4ConverterType = ConverterType.Length4;
	}

	/// <summary>The converters of the values of a bolt check, by the quantity each value is.</summary>
	internal static class Converters
	{
		/// <summary>
		/// Several values share one converter. BoltDs maps to Thickness rather than Length. BoltSx
		/// and BoltZ map to Length3, BoltIs maps to Length4, and MomentZp maps to Moment.
		/// </summary>
		public const ConverterType BoltAnchorFnt = ConverterType.Stress;
		public const ConverterType BoltAnchorFuForPunching = ConverterType.Stress;
		public const ConverterType BoltArea = ConverterType.Area;
		public const ConverterType BoltAs = ConverterType.Area;
		public const ConverterType BoltDs = ConverterType.Thickness;
		public const ConverterType BoltForce = ConverterType.Force;
		public const ConverterType BoltFyForStandOff = ConverterType.Stress;
		public const ConverterType BoltIs = ConverterType.Length4;
		public const ConverterType BoltMoment = ConverterType.Moment;
		public const ConverterType BoltOmega = ConverterType.None;
		public const ConverterType BoltPhi = ConverterType.None;
		public const ConverterType BoltPunchingTensionForce = ConverterType.Force;
		public const ConverterType BoltShearForce = ConverterType.Force;
		public const ConverterType BoltSigma = ConverterType.Stress;
		public const ConverterType BoltSlipDu = ConverterType.None;
		public const ConverterType BoltSlipHf = ConverterType.None;
		public const ConverterType BoltSlipKsc = ConverterType.None;
		public const ConverterType BoltSlipMi = ConverterType.None;
		public const ConverterType BoltSlipPhi = ConverterType.None;
		public const ConverterType BoltSx = ConverterType.Length3;
		public const ConverterType BoltTensionForce = ConverterType.Force;
		public const ConverterType BoltZ = ConverterType.Length3;
		public const ConverterType Length = ConverterType.Length;
		public const ConverterType MomentZp = ConverterType.Moment;
		public const ConverterType Ratio = ConverterType.None;
		public const ConverterType Thickness = ConverterType.Thickness;
	}

	/// <summary>The relation signs a formula compares a value with its limit by (<see cref="FormulasBlock.GetHTMLRel"/>).</summary>
	internal static class ComparisonRelation
	{
		/// <summary>
		/// Each sign is equal to its FormulasBlock constant. A formula that uses
		/// ComparisonRelation.lessThan therefore prints the same sign as code that uses
		/// FormulasBlock.SmallerThan directly, as DetailingMessageFactory does.
		/// </summary>
		public const string lessThan = FormulasBlock.SmallerThan;
		public const string lessOrEqual = FormulasBlock.Smallerequal;
		public const string greaterThan = FormulasBlock.LargerThan;
		public const string greaterOrEqual = FormulasBlock.Largerequal;
	}
}
