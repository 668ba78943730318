/*
 * Defines the weld setting parameter keys: the weld size step as a double, and the weld size type
 * as a reader delegate evaluated on demand.
 */
using System;
using CI.ApplicationSettings.PreDesign;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.UnitTools
{
	public static class WeldSettingsParameters
	{
		public static readonly Parameter<Func<WeldSizeType>> WeldSizeType =
			new Parameter<Func<WeldSizeType>>(@"libitem_weld_size_type");

		public static readonly Parameter<double> WeldSizeStep =
			new Parameter<double>(@"libitem_weld_size_step");
	}
}
