/*
 * Looks up unit data for a PGUnitType in the TryGet style; unitData is nullable, so callers check
 * the returned bool first.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Toolkit.Units
{
    /// <summary>
    /// Machinery anonymous to UI technology for unit data provider.
    /// </summary>
    public interface IPGUnitsProvider
    {
        bool TryGetUnit(PGUnitType unitType, out IPGUnitData? unitData);
    }
}
