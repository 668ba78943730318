/*
 * IPGUnitConverter over an IPGUnitsProvider: each call looks the unit up, so a change of the
 * provider's unit system shows in the next conversion. A kind the provider does not hold (None
 * included) is a plain number in the current culture.
 */
using System.Globalization;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.Units
{
    public class PGUnitConverter : IPGUnitConverter
    {
        private readonly IPGUnitsProvider _unitsProvider;

        public PGUnitConverter(IPGUnitsProvider unitsProvider)
        {
            _unitsProvider = unitsProvider;
        }

        public string Convert(PGUnitType unit, double value, object? parameter = null)
        {
            if (TryGetUnit(unit, out var data))
                return data.Convert(value, parameter, CultureInfo.CurrentCulture);
            return value.ToString(CultureInfo.CurrentCulture);
        }

        public double? ConvertBack(PGUnitType unit, string value, object? parameter = null)
        {
            if (TryGetUnit(unit, out var data))
                return data.ConvertBack(value, parameter, CultureInfo.CurrentCulture);
            return double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out var number) ? number : null;
        }

        public string GetSymbol(PGUnitType unit)
        {
            return TryGetUnit(unit, out var data) ? data.ShortCut : string.Empty;
        }

        private bool TryGetUnit(PGUnitType unit, out IPGUnitData data)
        {
            IPGUnitData? found = null;
            bool known = unit != PGUnitType.None && _unitsProvider.TryGetUnit(unit, out found) && found != null;
            data = found!;
            return known;
        }
    }
}
