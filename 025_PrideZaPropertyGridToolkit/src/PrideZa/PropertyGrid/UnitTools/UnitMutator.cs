/*
 * Builds unit-conversion parameters for a property, both at initialization and whenever the
 * "units_changed" signal arrives. Process reads the property's current parameters and returns a
 * new set of entries. That set always holds the explicit conversion delegates, and also the symbol
 * and per-unit converters when a unit is set. Initialization also publishes the shared converter.
 * Every delegate goes through the one PGUnitConverter built from the injected provider.
 */
using System;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Toolkit.Units;

namespace PrideZa.PropertyGrid.UnitTools
{
	public class UnitMutator : SignalPropertyMutator
	{
		/// <summary>
		/// Signal used for refreshing unit information in workspace.
		/// </summary>
		public const string Signal = "units_changed";

		private readonly IPGUnitsProvider _unitsProvider;

		private readonly PGUnitConverter _unitConverter;

		public UnitMutator(IPGUnitsProvider unitsProvider)
		{
			_unitsProvider = unitsProvider;
			// The converter wraps the same provider that Process uses for unit lookup, so lookups
			// and conversions agree.
			_unitConverter = new PGUnitConverter(unitsProvider);
		}

		protected override bool IsSignalSupported(string signal)
		{
			return signal == Signal;
		}

		protected override PropertyParameters OnInitialize(Property property, PropertyState state)
		{
			// Only the initialization pass adds the converter entry; signal passes rebuild the
			// other entries from the current parameters.
			return Process(state.Parameters).Set(UnitParameters.UnitConverter, (IPGUnitConverter)_unitConverter);
		}

		protected override PropertyParameters OnSignal(Property property, PropertyState state)
		{
			return Process(state.Parameters);
		}

		private PropertyParameters Process(PropertyParameters parameters)
		{
			var result = new PropertyParameters();

			// Null when absent; every delegate below captures this value and uses it whenever its
			// caller passes a null param.
			var converterParameter = parameters.Get<string>(UnitParameters.UnitConverterParameter, null);

			Func<PGUnitType, double, object, string> convertWithPGUnit = (pgUnit, x, param) => _unitConverter.Convert(pgUnit, x, param ?? converterParameter);
			Func<PGUnitType, string, object, double?> convertBackWithPGUnit = (pgUnit, x, param) => _unitConverter.ConvertBack(pgUnit, x, param ?? converterParameter);

			result = result.Set(UnitParameters.ExplicitUnitConvert, convertWithPGUnit);
			result = result.Set(UnitParameters.ExplicitUnitConvertBack, convertBackWithPGUnit);


			PGUnitType pgUnit = default;

			if (parameters.TryGet(UnitParameters.PGUnit, out PGUnitType parentPGUnit))
			{
				pgUnit = parentPGUnit;
			}

			// A missing PGUnit leaves pgUnit at its default, so that case and an explicit default
			// value both skip the unit entries and only the explicit delegates are returned.
			if (pgUnit != default)
			{
				result = result.Set(UnitParameters.PGUnit, pgUnit);

				// An unknown unit throws instead of returning a partial set of unit entries.
				if (!_unitsProvider.TryGetUnit(pgUnit, out var unit))
				{
					throw new InvalidOperationException($"Unit {pgUnit} is not supported.");
				}

				Func<double, object, string> convert = (x, param) => _unitConverter.Convert(pgUnit, x, param ?? converterParameter);
				Func<string, object, double?> convertBack = (x, param) => _unitConverter.ConvertBack(pgUnit, x, param ?? converterParameter);

				result = result.Set(UnitParameters.UnitSymbol, ConvertFromHtml(unit.HtmlSymbol));
				result = result.Set(UnitParameters.UnitValueConverter, unit.ValueConverter);
				result = result.Set(UnitParameters.UnitConvert, convert);
				result = result.Set(UnitParameters.UnitConvertBack, convertBack);
			}

			return result;
		}

		private string ConvertFromHtml(string html)
		{
			// Turns HTML sub- and superscripts into plain text, e.g. "m<sup>2</sup>" becomes
			// "m^(2)" and "H<sub>2</sub>O" becomes "H_(2)O".
			return html.Replace("<sub>", "_(")
				.Replace("</sub>", ")")
				.Replace("<sup>", "^(")
				.Replace("</sup>", ")");
		}
	}
}
