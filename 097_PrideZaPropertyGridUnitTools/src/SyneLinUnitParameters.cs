/*
 * Declares two shared property grid parameter keys: one carries a TypeUnit under the name "unit",
 * and the other carries a UnitsSetting under "units_setting".
 */
using System.Diagnostics.CodeAnalysis;
using SyneLin.Common;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.UnitTools
{
	[ExcludeFromCodeCoverage(Justification = @"DTO")]
	public static class SyneLinUnitParameters
	{
		public static readonly Parameter<TypeUnit> Unit = new Parameter<TypeUnit>(@"unit");

		public static readonly Parameter<CI.Common.UnitConverters.UnitsSetting> UnitsSetting =
			new Parameter<CI.Common.UnitConverters.UnitsSetting>(@"units_setting");
	}
}
