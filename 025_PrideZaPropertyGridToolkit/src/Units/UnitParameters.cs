/*
 * Parameter keys of the unit feature. WithUnit sets PGUnit (and the converter parameter); the
 * UnitMutator publishes the rest: the symbol, the WPF value converter and the convert /
 * convert-back delegates, rebuilt on the "units_changed" signal.
 */
using System;
using System.Windows.Data;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.Units
{
    public static class UnitParameters
    {
        /// <summary>The kind of unit the property's number is shown in.</summary>
        public static readonly Parameter<PGUnitType> PGUnit = new Parameter<PGUnitType>("pg_unit");

        /// <summary>Parameter handed to the conversions when the caller passes none (see <see cref="UnitConverterParameter"/>).</summary>
        public static readonly Parameter<string> UnitConverterParameter = new Parameter<string>("unit_converter_parameter");

        /// <summary>The converter shared by all properties, for any unit.</summary>
        public static readonly Parameter<IPGUnitConverter> UnitConverter = new Parameter<IPGUnitConverter>("unit_converter");

        /// <summary>Plain-text symbol of the property's unit.</summary>
        public static readonly Parameter<string> UnitSymbol = new Parameter<string>("unit_symbol");

        /// <summary>Value converter of the property's unit, for bindings.</summary>
        public static readonly Parameter<IValueConverter> UnitValueConverter = new Parameter<IValueConverter>("unit_value_converter");

        /// <summary>Stored number to shown text in the property's unit.</summary>
        public static readonly Parameter<Func<double, object, string>> UnitConvert = new Parameter<Func<double, object, string>>("unit_convert");

        /// <summary>Shown text in the property's unit back to the stored number; null when the text is no number.</summary>
        public static readonly Parameter<Func<string, object, double?>> UnitConvertBack = new Parameter<Func<string, object, double?>>("unit_convert_back");

        /// <summary>Stored number to shown text in a unit the caller names.</summary>
        public static readonly Parameter<Func<PGUnitType, double, object, string>> ExplicitUnitConvert = new Parameter<Func<PGUnitType, double, object, string>>("explicit_unit_convert");

        /// <summary>Shown text in a unit the caller names back to the stored number.</summary>
        public static readonly Parameter<Func<PGUnitType, string, object, double?>> ExplicitUnitConvertBack = new Parameter<Func<PGUnitType, string, object, double?>>("explicit_unit_convert_back");
    }
}
