/*
 * Converts an exchange-model MatSteelCISC steel material into an internal Entity. A
 * LoadFromLibrary item becomes a SteelCANMaterialByName that holds only the name and the source
 * id. Any other item becomes a MaterialSteelCAN with the shared stiffness, mass and thermal values
 * plus Fy and Fu copied. Progress is logged through the injected logger as start, then properties
 * for custom materials only, then success.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Steel;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Steel
{
  public sealed class MaterialSteelCANConverter : ModelItemConverter<MatSteelCISC, OpenElementId, MaterialBase, Entity>
  {
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialSteelCANConverter(ISourceMaterialConverterLogger logger)
    {
      _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
    {
      // A null obj comes out of the cast as null and hits the check below; an item of another type
      // throws InvalidCastException at the cast.
      MatSteelCISC source = (MatSteelCISC)(object)obj;
      if (source == null)
      {
        throw new ArgumentNullException("source");
      }

      _logger.MaterialStarted(source.Id);

      Entity result;
      // The library path returns after logging success, with no Properties entry.
      if (source.LoadFromLibrary)
      {
        SteelCANMaterialByName steelCANMaterialByName = new SteelCANMaterialByName
        {
          Name = source.Name,
          OriginalId = source.Id,
        };
        result = steelCANMaterialByName;
        _logger.MaterialSucceeded(result.Id);
        return result;
      }

      MaterialSteelCAN materialSteelCAN = new MaterialSteelCAN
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
        Fy = source.fy,
        Fu = source.fu,
      };
      // Unlike the AUS converter, no capacity factors or strength record are set; only Fy and Fu.
      var result2 = materialSteelCAN;
      // The argument order is name, Fu, then Fy, the same as the other steel converter.
      _logger.Properties(result2.Name, result2.Fu, result2.Fy);
      _logger.MaterialSucceeded(result2.Id);
      return result2;
    }
  }
}
