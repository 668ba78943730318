/*
 * Exposes a SyneLin units provider through the property grid's IPGUnitsProvider interface. A
 * lookup maps the PGUnitType to TypeUnit, then finds the unit data in the inner provider's Units
 * dictionary. It wraps that data so the shortcut, symbol, coefficient and converter are read
 * straight from the inner object.
 */
using System.Globalization;
using System.Windows.Data;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Toolkit.Units;
using WsCommon = SyneLin.Common;

namespace PrideZa.PropertyGrid.UnitTools
{
	public class WsUnitsProviderAdapter : IPGUnitsProvider
	{
		private readonly WsCommon.IUnitsProvider _inner;

		public WsUnitsProviderAdapter(WsCommon.IUnitsProvider inner)
		{
			_inner = inner;
		}

		public bool TryGetUnit(PGUnitType unitType, out IPGUnitData unitData)
		{
			// A unit type with no mapping throws ArgumentOutOfRangeException here instead of
			// returning false.
			var typeUnit = PGUnitTypeMapping.ToTypeUnit(unitType);
			if (!_inner.Units.TryGetValue(typeUnit, out var innerData))
			{
				unitData = null;
				return false;
			}

			unitData = new WsUnitDataAdapter(innerData);
			return true;
		}

		private sealed class WsUnitDataAdapter : IPGUnitData
		{
			private readonly WsCommon.IUnitData _inner;

			public WsUnitDataAdapter(WsCommon.IUnitData inner)
			{
				_inner = inner;
			}

			public string ShortCut => _inner.ShortCut;
			public string HtmlSymbol => _inner.HtmlSymbol;
			public double Coefficient => _inner.Koef;

			/// <summary>Returns the inner unit converter directly.</summary>
			public IValueConverter ValueConverter => _inner.Converter;

			/// <summary>
			/// Returns null when the converter's result is not a string.
			/// </summary>
			public string Convert(double value, object parameter, CultureInfo culture)
				=> _inner.Converter.Convert(value, typeof(string), parameter, culture) as string;

			/// <summary>
			/// Only a boxed double counts as success; any other converter result becomes null.
			/// </summary>
			public double? ConvertBack(string value, object parameter, CultureInfo culture)
				=> _inner.Converter.ConvertBack(value, typeof(double), parameter, culture) is double d
					? d
					: (double?)null;
		}
	}
}
