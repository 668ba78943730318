using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.Units
{
    /// <summary>
    /// Unit set-up of a property; the UnitMutator turns it into the symbol and the conversions.
    /// </summary>
    public static class PropertyConfigurationExtension
    {
        /// <summary>
        /// Shows the property's number in the current unit of <paramref name="unit"/>.
        /// </summary>
        public static PropertyConfiguration<TType> WithUnit<TType>(this PropertyConfiguration<TType> configuration, PGUnitType unit)
        {
            return configuration.WithParameter(UnitParameters.PGUnit, unit);
        }
    }
}
