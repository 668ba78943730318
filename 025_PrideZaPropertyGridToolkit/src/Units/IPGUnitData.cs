/*
 * Describes one unit: its shortcut, HTML symbol, coefficient and an IValueConverter for WPF
 * bindings. It also offers culture-aware conversion between doubles and strings, which may yield
 * no value on the way back.
 */
using System.Globalization;
using System.Windows.Data;

namespace PrideZa.PropertyGrid.Toolkit.Units
{
    /// <summary>
    /// Holds all data relating to a unit, including a ValueConverter for use in bindings.
    /// </summary>
    public interface IPGUnitData
    {
        string ShortCut { get; }
        string HtmlSymbol { get; }
        double Coefficient { get; }
        IValueConverter ValueConverter { get; }
        string Convert(double value, object? parameter, CultureInfo culture);
        double? ConvertBack(string value, object? parameter, CultureInfo culture);
    }
}
