/*
 * Converts an exchange-model MatWeldingRUS weld material into an internal Entity. A
 * LoadFromLibrary item becomes a WeldingRUSMaterialByName that carries only the name and the
 * source id. Any other item becomes a MaterialWeldingRUS with the shared parametric values copied,
 * and with source.Rwun used as the generic ultimate strength as well as stored in its own field.
 * Weld type and flat position are copied too. The logger records the start before branching and
 * the success just before each return.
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
  public sealed class MaterialWeldingRUSConverter : ModelItemConverter<MatWeldingRUS, OpenElementId, MaterialBase, Entity>
  {
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialWeldingRUSConverter(ISourceMaterialConverterLogger logger)
    {
      _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
    {
      // A null obj comes out of the cast as null and is rejected below; an item of another type
      // throws InvalidCastException here.
      MatWeldingRUS source = (MatWeldingRUS)(object)obj;
      if (source == null)
      {
        throw new ArgumentNullException("source");
      }

      _logger.MaterialStarted(source.Id);

      Entity result;
      // The library path logs only start and success, with no Properties entry.
      if (source.LoadFromLibrary)
      {
        WeldingRUSMaterialByName weldingRUSMaterialByName = new WeldingRUSMaterialByName
        {
          Name = source.Name,
          OriginalId = source.Id,
        };
        result = weldingRUSMaterialByName;
        _logger.MaterialSucceeded(result.Id);
        return result;
      }

      MaterialWeldingRUS materialWeldingRUS = new MaterialWeldingRUS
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
        Fu = source.Rwun,
        // Rwun is written twice, once into the shared MaterialWelding.Fu above and once into the
        // RUS-specific Rwun, so after conversion the two always hold the same value.
        Rwun = source.Rwun,
        // WeldingType and FlatPosition are passed through unchanged, without any check.
        WeldingType = source.WeldingType,
        FlatPosition = source.FlatPosition,
      };
      var result2 = materialWeldingRUS;
      // The third argument is zero because this weld record has no yield strength.
      _logger.Properties(result2.Name, result2.Fu, 0d);
      _logger.MaterialSucceeded(result2.Id);
      return result2;
    }
  }
}
