/*
 * Converts one Chinese-code steel material from the open model into an internal entity, and the
 * LoadFromLibrary flag decides which kind. A library material becomes a by-name reference that
 * carries only Name and OriginalId. A custom material becomes a full MaterialSteelCHN with its
 * elastic, thermal and strength values copied field by field, plus the PhiOM factors and a
 * material strength mapped by the injected MaterialStrengthConverter. The logger is told when
 * conversion starts and when it succeeds, and for custom materials it also gets the name, Fu and
 * Fy.
 */
using System;
using SyneLin.OpenModel;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters.Source.Material.Common;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using OpenMaterial = SyneLin.OpenModel.Material;

namespace PrideZa.DataModel.Converters.Source.Material.Steel;

public sealed class MaterialSteelCHNConverter : ModelItemConverter<OpenMaterial.MatSteelCHN, OpenElementId, MaterialBase, Entity>
{
    private readonly MaterialStrengthConverter materialStrengthConverter;
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialSteelCHNConverter(MaterialStrengthConverter materialStrengthConverter, ISourceMaterialConverterLogger logger)
    {
        this.materialStrengthConverter = materialStrengthConverter;
        _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // The explicit cast throws InvalidCastException for an element of another type, while a
        // null obj passes the cast as null and is caught by the check below.
        OpenMaterial.MatSteelCHN source = (OpenMaterial.MatSteelCHN)obj;
        if (source == null)
        {
            throw new ArgumentNullException("source");
        }

        _logger.MaterialStarted(source.Id);

        // Only Name and OriginalId reach the by-name entity, so any numeric properties the source
        // material carries are not copied on this path.
        if (source.LoadFromLibrary)
        {
            Entity result = new PrideZa.DataModel.Source.Materials.Steel.SteelCHNMaterialByName
            {
                Name = source.Name,
                OriginalId = source.Id
            };
            _logger.MaterialSucceeded(result.Id);
            return result;
        }

        PrideZa.DataModel.Source.Materials.Steel.MaterialSteelCHN result2 = new PrideZa.DataModel.Source.Materials.Steel.MaterialSteelCHN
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
            Fu = source.fu
        };
        // These steps run after the initializer and before logging, so an exception from the
        // strength conversion means MaterialSucceeded is never logged for this material.
        result2 = result2 with { PhiOMFu = source.PhiOMFu };
        result2 = result2 with { PhiOMFy = source.PhiOMFy };
        result2 = result2 with { MaterialStrength = materialStrengthConverter.Convert(source.MaterialStrength) };

        // Fu is passed before Fy: a source with fy 235 and fu 360 logs (Name, 360, 235).
        _logger.Properties(result2.Name, result2.Fu, result2.Fy);
        _logger.MaterialSucceeded(result2.Id);
        return result2;
    }
}
