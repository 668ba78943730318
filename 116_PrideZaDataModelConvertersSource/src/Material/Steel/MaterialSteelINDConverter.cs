/*
 * Converts one Indian-code steel material from the open model into an internal entity, and
 * LoadFromLibrary decides the branch. Library materials are returned as a by-name entity that
 * keeps just Name and OriginalId. Custom materials are built as a MaterialSteelIND from the copied
 * elastic, thermal and strength properties, the GammaOVfu and GammaOVfy factors, and a material
 * strength mapped by the injected MaterialStrengthConverter. The logger marks the start and the
 * success of each conversion and, for custom materials, receives the name, Fu and Fy.
 */
using System;
using SyneLin.OpenModel;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters.Source.Material.Common;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using OpenMaterial = SyneLin.OpenModel.Material;

namespace PrideZa.DataModel.Converters.Source.Material.Steel;

public sealed class MaterialSteelINDConverter : ModelItemConverter<OpenMaterial.MatSteelIND, OpenElementId, MaterialBase, Entity>
{
    private readonly MaterialStrengthConverter materialStrengthConverter;
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialSteelINDConverter(MaterialStrengthConverter materialStrengthConverter, ISourceMaterialConverterLogger logger)
    {
        this.materialStrengthConverter = materialStrengthConverter;
        _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // The cast throws InvalidCastException for a wrong type, while a null obj is left for the
        // null check below.
        OpenMaterial.MatSteelIND source = (OpenMaterial.MatSteelIND)obj;
        if (source == null)
        {
            throw new ArgumentNullException("source");
        }

        _logger.MaterialStarted(source.Id);

        // The early return skips every property copy and the strength conversion, so a library
        // entity holds only Name and OriginalId.
        if (source.LoadFromLibrary)
        {
            Entity result = new PrideZa.DataModel.Source.Materials.Steel.SteelINDMaterialByName
            {
                Name = source.Name,
                OriginalId = source.Id
            };
            _logger.MaterialSucceeded(result.Id);
            return result;
        }

        PrideZa.DataModel.Source.Materials.Steel.MaterialSteelIND result2 = new PrideZa.DataModel.Source.Materials.Steel.MaterialSteelIND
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
        // The factors are copied exactly as given, and the initializer values set above are not
        // touched.
        result2 = result2 with { GammaOVfu = source.GammaOVfu };
        result2 = result2 with { GammaOVfy = source.GammaOVfy };
        // This is the only call that can fail after construction, and if it throws,
        // MaterialSucceeded is not logged for this material.
        result2 = result2 with { MaterialStrength = materialStrengthConverter.Convert(source.MaterialStrength) };

        // Fu is logged before Fy, so fy 235 and fu 360 appear as (Name, 360, 235).
        _logger.Properties(result2.Name, result2.Fu, result2.Fy);
        _logger.MaterialSucceeded(result2.Id);
        return result2;
    }
}
