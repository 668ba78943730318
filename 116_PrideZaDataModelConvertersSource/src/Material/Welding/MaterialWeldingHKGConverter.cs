/*
 * Converts an exchange-model MatWeldingHKG weld material into an internal Entity. ConvertInternal
 * casts the item and rejects null. A LoadFromLibrary item then becomes a WeldingHKGMaterialByName
 * that holds only the name and the source id. Any other item becomes a MaterialWeldingHKG with its
 * stiffness, mass, thermal, strength and electrode values copied. MaterialStarted is logged before
 * either branch and MaterialSucceeded after it, so a throw in between leaves a started entry with
 * no success.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Welding;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Welding
{
  public sealed class MaterialWeldingHKGConverter : ModelItemConverter<MatWeldingHKG, OpenElementId, MaterialBase, Entity>
  {
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialWeldingHKGConverter(ISourceMaterialConverterLogger logger)
    {
      _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
    {
      // The cast goes through object, so null comes out as null and is rejected by the check
      // below, while an item of any other type throws InvalidCastException here.
      MatWeldingHKG source = (MatWeldingHKG)(object)obj;
      if (source == null)
      {
        throw new ArgumentNullException("source");
      }

      _logger.MaterialStarted(source.Id);

      Entity result;
      // The library path copies no physical values and logs no Properties entry.
      if (source.LoadFromLibrary)
      {
        WeldingHKGMaterialByName weldingHKGMaterialByName = new WeldingHKGMaterialByName
        {
          Name = source.Name,
          OriginalId = source.Id,
        };
        result = weldingHKGMaterialByName;
        // This logs the new entity's Id, not source.Id.
        _logger.MaterialSucceeded(result.Id);
        return result;
      }
      
      MaterialWeldingHKG materialWeldingHKG = new MaterialWeldingHKG
      {
        OriginalId = source.Id,
        Name = source.Name,
        E = source.E,
        Poisson = source.Poisson,
        UnitMass = source.UnitMass,
        SpecificHeatCapacity = source.SpecificHeat,
        ThermalExpansion = source.ThermalExpansion,
        ThermalConductivity = source.ThermalConductivity,
        IsDefaultMaterial = source.IsDefaultMaterial,
        Fu = source.Ue,
        // Fu above is taken from source.Ue, and the electrode setting moves from EcenElectrode into
        // a property with a different name.
        EnElectrode = source.EcenElectrode,
      };
      var result2 = materialWeldingHKG;
      // The third argument is fixed at zero because this record has no yield strength; the steel
      // converters pass Fy in that slot.
      _logger.Properties(result2.Name, result2.Fu, 0d);
      _logger.MaterialSucceeded(result2.Id);
      return result2;
    }
  }
}
