/*
 * Converts an exchange-model MatWeldingIS weld material into an internal Entity, taking one of two
 * paths. A LoadFromLibrary item becomes a WeldingINDMaterialByName that holds only the name and
 * the source id. Any other item becomes a MaterialWeldingIND that gets the shared stiffness, mass
 * and thermal values plus an ultimate strength from source.fu. Each call is bracketed by
 * MaterialStarted and MaterialSucceeded on the injected logger.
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
  public sealed class MaterialWeldingINDConverter : ModelItemConverter<MatWeldingIS, OpenElementId, MaterialBase, Entity>
  {
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialWeldingINDConverter(ISourceMaterialConverterLogger logger)
    {
      _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
    {
      // A null obj comes out of the cast as null and hits the check below; an item of another type
      // throws InvalidCastException at the cast.
      MatWeldingIS source = (MatWeldingIS)(object)obj;
      if (source == null)
      {
        throw new ArgumentNullException("source");
      }

      _logger.MaterialStarted(source.Id);

      Entity result;
      // The library path returns early after logging success and logs no Properties entry.
      if (source.LoadFromLibrary)
      {
        WeldingINDMaterialByName weldingINDMaterialByName = new WeldingINDMaterialByName
        {
          Name = source.Name,
          OriginalId = source.Id,
        };
        result = weldingINDMaterialByName;
        _logger.MaterialSucceeded(result.Id);
        return result;
      }

      MaterialWeldingIND materialWeldingIND = new MaterialWeldingIND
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
        Fu = source.fu,
      };
      // Fu is the only strength value on this record; no electrode or weld-type fields are set for
      // this code.
      var result2 = materialWeldingIND;
      // The third argument is zero because a weld has no yield strength to report.
      _logger.Properties(result2.Name, result2.Fu, 0d);
      _logger.MaterialSucceeded(result2.Id);
      return result2;
    }
  }
}
