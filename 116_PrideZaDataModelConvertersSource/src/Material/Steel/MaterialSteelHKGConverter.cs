/*
 * Converts one Hong Kong-code steel material from the open model into an internal entity, and the
 * LoadFromLibrary flag selects the branch. In the library branch, only Name and OriginalId go into
 * a by-name reference. In the custom branch, a MaterialSteelHKG receives copied elastic, thermal
 * and strength values, the GammaOVfu and GammaOVfy factors, and a material strength produced by
 * the injected MaterialStrengthConverter. Each material is logged on start and on success, and the
 * custom path also logs its name, Fu and Fy.
 */
using System;
using SyneLin.OpenModel;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters.Source.Material.Common;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using OpenMaterial = SyneLin.OpenModel.Material;

namespace PrideZa.DataModel.Converters.Source.Material.Steel;

public sealed class MaterialSteelHKGConverter : ModelItemConverter<OpenMaterial.MatSteelHKG, OpenElementId, MaterialBase, Entity>
{
    private readonly MaterialStrengthConverter materialStrengthConverter;
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialSteelHKGConverter(MaterialStrengthConverter materialStrengthConverter, ISourceMaterialConverterLogger logger)
    {
        this.materialStrengthConverter = materialStrengthConverter;
        _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // A null obj casts to null and is stopped by the check below, but an element of the wrong
        // type throws InvalidCastException at this cast.
        OpenMaterial.MatSteelHKG source = (OpenMaterial.MatSteelHKG)obj;
        if (source == null)
        {
            throw new ArgumentNullException("source");
        }

        _logger.MaterialStarted(source.Id);

        // Returning here means a library material never reaches MaterialStrengthConverter, and its
        // numeric source fields are not copied.
        if (source.LoadFromLibrary)
        {
            Entity result = new PrideZa.DataModel.Source.Materials.Steel.SteelHKGMaterialByName
            {
                Name = source.Name,
                OriginalId = source.Id
            };
            _logger.MaterialSucceeded(result.Id);
            return result;
        }

        PrideZa.DataModel.Source.Materials.Steel.MaterialSteelHKG result2 = new PrideZa.DataModel.Source.Materials.Steel.MaterialSteelHKG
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
        // The two GammaOV factors are copied with no range check; the source values pass through
        // unchanged.
        result2 = result2 with { GammaOVfu = source.GammaOVfu };
        result2 = result2 with { GammaOVfy = source.GammaOVfy };
        // If the strength conversion throws, the method exits before MaterialSucceeded is logged.
        result2 = result2 with { MaterialStrength = materialStrengthConverter.Convert(source.MaterialStrength) };

        // The order of arguments is Fu then Fy, so fy 235 and fu 360 are logged as (Name, 360,
        // 235).
        _logger.Properties(result2.Name, result2.Fu, result2.Fy);
        _logger.MaterialSucceeded(result2.Id);
        return result2;
    }
}
