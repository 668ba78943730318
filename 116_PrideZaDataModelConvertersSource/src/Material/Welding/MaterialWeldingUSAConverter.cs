/*
 * Converts an exchange-model MatWeldingAISC weld material into an internal Entity. A
 * LoadFromLibrary item becomes a WeldingUSAMaterialByName that carries only the name and the
 * source id. Any other item becomes a MaterialWeldingUSA whose ultimate strength is taken from
 * Fexx. Unlike the other converters, the library path here also writes a Properties entry, so both
 * paths log start, properties and success in that order.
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
  public sealed class MaterialWeldingUSAConverter : ModelItemConverter<MatWeldingAISC, OpenElementId, MaterialBase, Entity>
  {
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialWeldingUSAConverter(ISourceMaterialConverterLogger logger)
    {
      _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
    {
      // A null obj comes out of the cast as null and fails the check below; an item of another
      // type throws InvalidCastException here.
      MatWeldingAISC source = (MatWeldingAISC)(object)obj;
      if (source == null)
      {
        throw new ArgumentNullException("source");
      }

      _logger.MaterialStarted(source.Id);

      // This is typed as WeldingUSAMaterialByName rather than Entity because only the library
      // branch assigns it.
      WeldingUSAMaterialByName result;
      if (source.LoadFromLibrary)
      {
        WeldingUSAMaterialByName weldingUSAMaterialByName = new WeldingUSAMaterialByName
        {
          Name = source.Name,
          OriginalId = source.Id,
        };
        result = weldingUSAMaterialByName;
        // Both strength slots are zero because the library item supplies no strength values.
        _logger.Properties(result.Name, 0d, 0d);
        _logger.MaterialSucceeded(result.Id);
        return result;
      }

      MaterialWeldingUSA materialWeldingUSA = new MaterialWeldingUSA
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
        Fu = source.Fexx,
      };
      var result2 = materialWeldingUSA;
      // Fu holds Fexx, the only strength this source supplies, and the third slot stays zero
      // because a weld has no yield strength.
      _logger.Properties(result2.Name, result2.Fu, 0d);
      _logger.MaterialSucceeded(result2.Id);
      return result2;
    }
  }
}
