using System;
using System.Globalization;
using System.Windows.Data;

namespace SyneLin.Common
{
    /// <summary>
    /// A unit with its symbol, factor from SI and number of decimals shown.
    /// </summary>
    public sealed class UnitData : IUnitData
    {
        public UnitData(string shortCut, string htmlSymbol, double koef, int decimals)
        {
            ShortCut = shortCut;
            HtmlSymbol = htmlSymbol;
            Koef = koef;
            Decimals = decimals;
            Converter = new UnitValueConverter(this);
        }

        public string ShortCut { get; }

        public string HtmlSymbol { get; }

        public double Koef { get; }

        public int Decimals { get; }

        public IValueConverter Converter { get; }

        /// <summary>
        /// Convert shows a stored number in the unit: as a number when the target type is double,
        /// else as text with the unit's decimals. The parameter "NoFormat" keeps every digit and
        /// "CustomFormat &lt;format&gt;" uses that numeric format. ConvertBack reads a shown number
        /// (a trailing unit symbol is allowed) back into SI; text that is no number gives null.
        /// </summary>
        private sealed class UnitValueConverter : IValueConverter
        {
            private const string NoFormat = "NoFormat";
            private const string CustomFormat = "CustomFormat ";

            private readonly UnitData _unit;

            public UnitValueConverter(UnitData unit)
            {
                _unit = unit;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                culture ??= CultureInfo.CurrentCulture;
                if (value is not IConvertible convertible || value is string)
                    return value?.ToString() ?? string.Empty;

                double shown = convertible.ToDouble(CultureInfo.InvariantCulture) * _unit.Koef;
                if (targetType == typeof(double))
                    return shown;

                string format = parameter as string;
                if (format == NoFormat)
                    return shown.ToString("R", culture);
                if (format != null && format.StartsWith(CustomFormat, StringComparison.Ordinal))
                    return shown.ToString(format.Substring(CustomFormat.Length), culture);
                return shown.ToString("F" + _unit.Decimals.ToString(CultureInfo.InvariantCulture), culture);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                culture ??= CultureInfo.CurrentCulture;
                if (value is not string text)
                    return value is IConvertible convertible ? convertible.ToDouble(CultureInfo.InvariantCulture) / _unit.Koef : null;

                text = text.Trim();
                if (_unit.ShortCut.Length > 0 && text.EndsWith(_unit.ShortCut, StringComparison.Ordinal))
                    text = text.Substring(0, text.Length - _unit.ShortCut.Length).TrimEnd();
                return double.TryParse(text, NumberStyles.Float, culture, out double shown) ? shown / _unit.Koef : null;
            }
        }
    }
}
