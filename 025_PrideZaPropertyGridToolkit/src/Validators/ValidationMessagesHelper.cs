using System.Globalization;
using System.Windows.Data;
using PrideZa.PropertyGrid.Properties;

namespace PrideZa.PropertyGrid.Toolkit.Validators;

/// <summary>
/// Messages of the range rules of <see cref="PropertyGridExtensions"/>. Bounds are shown through
/// the unit converter when one is given (stored units to shown units), else as plain numbers;
/// double.MaxValue as the upper bound means there is none.
/// </summary>
public static class ValidationMessagesHelper
{
    public static string GetGreaterThanZeroMessage()
    {
        return Resources.NegativeOrZero;
    }

    public static string GetGreaterThanMessage(double value, IValueConverter? unitConverter)
    {
        return string.Format(CultureInfo.CurrentCulture, "Value must be greater than or equal to {0}.", Format(value, unitConverter));
    }

    public static string GetInRangeMessage(double min, double max, IValueConverter? unitConverter, bool excludeMin = false, bool excludeMax = false)
    {
        if (max == double.MaxValue)
        {
            string comparison = excludeMin ? "greater than" : "greater than or equal to";
            return string.Format(CultureInfo.CurrentCulture, "Value must be {0} {1}.", comparison, Format(min, unitConverter));
        }

        return string.Format(CultureInfo.CurrentCulture, "Value must be in the range {0}{1}, {2}{3}.",
            excludeMin ? "(" : "[", Format(min, unitConverter), Format(max, unitConverter), excludeMax ? ")" : "]");
    }

    private static string Format(double value, IValueConverter? unitConverter)
    {
        if (unitConverter?.Convert(value, typeof(string), null, CultureInfo.CurrentCulture) is string shown)
            return shown;
        return value.ToString(CultureInfo.CurrentCulture);
    }
}
