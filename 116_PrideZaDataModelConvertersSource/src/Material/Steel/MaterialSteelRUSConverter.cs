/*
 * Converts one Russian-code steel material from the open model into an internal entity, using only
 * the injected logger. If LoadFromLibrary is set, the result is a by-name reference with Name and
 * OriginalId. Otherwise a MaterialSteelRUS receives the copied elastic, thermal and strength
 * values and the GammaM factor. Unlike the other steel converters, this one has no helper
 * converter, and no MaterialStrength is assigned.
 */
using System;
using SyneLin.OpenModel;
using PrideZa.DataModel;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using OpenMaterial = SyneLin.OpenModel.Material;
using PrideZa.DataModel.Source.Materials.Steel;

namespace PrideZa.DataModel.Converters.Source.Material.Steel;

public sealed class MaterialSteelRUSConverter : ModelItemConverter<OpenMaterial.MatSteelRUS, OpenElementId, MaterialBase, Entity>
{
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialSteelRUSConverter(ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // A null obj casts to null and meets the check below, while any other element type throws
        // InvalidCastException here.
        OpenMaterial.MatSteelRUS source = (OpenMaterial.MatSteelRUS)obj;
        if (source == null)
        {
            throw new ArgumentNullException("source");
        }

        _logger.MaterialStarted(source.Id);

        // Both branches log MaterialStarted before they split, and each logs MaterialSucceeded
        // just before it returns.
        if (source.LoadFromLibrary)
        {
            Entity result = new SteelRUSMaterialByName
            {
                Name = source.Name,
                OriginalId = source.Id
            };
            _logger.MaterialSucceeded(result.Id);
            return result;
        }

        PrideZa.DataModel.Source.Materials.Steel.MaterialSteelRUS result2 = new PrideZa.DataModel.Source.Materials.Steel.MaterialSteelRUS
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
        // GammaM is the only code-specific value copied, and it is passed through unchanged.
        result2 = result2 with { GammaM = source.GammaM };

        // The Fu argument comes before Fy, so fy 235 and fu 360 are logged as (Name, 360, 235).
        _logger.Properties(result2.Name, result2.Fu, result2.Fy);
        _logger.MaterialSucceeded(result2.Id);
        return result2;
    }
}
