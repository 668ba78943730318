/*
 * Converts an exchange-model MatSteelAUS steel material into an internal Entity. A LoadFromLibrary
 * item becomes a SteelAUSMaterialByName that holds only the name and the source id. Any other item
 * becomes a MaterialSteelAUS with the shared parametric values, Fy, Fu and the two capacity
 * factors copied. Its MaterialStrength is built by the injected MaterialStrengthConverter, which
 * is the only nested conversion among these converters. Logging brackets the work with
 * MaterialStarted and MaterialSucceeded.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Converters.Source.Material.Common;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Steel;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Steel
{
  public sealed class MaterialSteelAUSConverter : ModelItemConverter<MatSteelAUS, OpenElementId, MaterialBase, Entity>
  {
    /// <summary>
    /// This is supplied through the constructor and is used only on the custom-material path.
    /// </summary>
    private MaterialStrengthConverter _materialStrengthConverter;
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialSteelAUSConverter(MaterialStrengthConverter materialStrengthConverter, ISourceMaterialConverterLogger logger)
    {
      _materialStrengthConverter = materialStrengthConverter;
      _logger = logger;
    }
    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
    {
      // A null obj comes out of the cast as null and is rejected below; an item of another type
      // throws InvalidCastException here.
      MatSteelAUS source = (MatSteelAUS)(object)obj;
      if (source == null)
      {
        throw new ArgumentNullException("source");
      }

      _logger.MaterialStarted(source.Id);

      Entity result;
      // The library path never calls the strength converter and logs no Properties entry.
      if (source.LoadFromLibrary)
      {
        SteelAUSMaterialByName steelAUSMaterialByName = new SteelAUSMaterialByName
        {
          Name = source.Name,
          OriginalId = source.Id,
        };
        result = steelAUSMaterialByName;
        _logger.MaterialSucceeded(result.Id);
        return result;
      }
      
      MaterialSteelAUS materialSteelAUS = new MaterialSteelAUS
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
        // PhiOMFy and PhiOMFu are copied unchanged, after the shared Fy and Fu.
        PhiOMFy = source.PhiOMFy,
        PhiOMFu = source.PhiOMFu,
        // This is the only value that is converted rather than copied; if Convert throws, nothing is
        // returned and MaterialSucceeded is never logged.
        MaterialStrength = _materialStrengthConverter.Convert(source.MaterialStrength),
      };
      var result2 = materialSteelAUS;
      // Steel fills both strength slots, with Fu before Fy.
      _logger.Properties(result2.Name, result2.Fu, result2.Fy);
      _logger.MaterialSucceeded(result2.Id);
      return result2;
    }
  }
}
