/*
 * Converts doubles to display strings and back for a given PGUnitType, and supplies the unit's
 * symbol, without depending on a UI framework.
 */
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.Units
{
    /// <summary>
    /// Machinery anonymous to UI technology for unit conversion.
    /// </summary>
    public interface IPGUnitConverter
    {
        string Convert(PGUnitType unit, double value, object? parameter = null);
        double? ConvertBack(PGUnitType unit, string value, object? parameter = null);
        string GetSymbol(PGUnitType unit);
    }
}
