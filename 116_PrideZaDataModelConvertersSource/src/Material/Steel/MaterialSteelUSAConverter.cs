/*
 * Converts one US steel material from the open model into an internal entity, with the injected
 * logger as its only dependency. Library materials become a by-name entity holding Name and
 * OriginalId. Custom materials become a MaterialSteelUSA with copied elastic, thermal and strength
 * values plus Fy40 and Fu40. No material strength or diagram type is mapped on either path.
 */
using System;
using SyneLin.OpenModel;
using PrideZa.DataModel;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials.Steel;
using OpenMaterial = SyneLin.OpenModel.Material;

namespace PrideZa.DataModel.Converters.Source.Material.Steel;

public sealed class MaterialSteelUSAConverter : ModelItemConverter<OpenMaterial.MatSteelAISC, OpenElementId, MaterialBase, Entity>
{
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialSteelUSAConverter(ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // A source of the wrong type makes the cast throw InvalidCastException, while a null obj
        // passes and is rejected by the check below.
        OpenMaterial.MatSteelAISC source = (OpenMaterial.MatSteelAISC)obj;
        if (source == null)
        {
            throw new ArgumentNullException("source");
        }

        _logger.MaterialStarted(source.Id);

        // The library branch copies only Name and OriginalId, so the source's fy40 and fu40 are
        // ignored there.
        if (source.LoadFromLibrary)
        {
            Entity result = new SteelUSAMaterialByName
            {
                Name = source.Name,
                OriginalId = source.Id
            };
            _logger.MaterialSucceeded(result.Id);
            return result;
        }

        PrideZa.DataModel.Source.Materials.Steel.MaterialSteelUSA result2 = new PrideZa.DataModel.Source.Materials.Steel.MaterialSteelUSA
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
        // fy40 and fu40 are copied directly, with no check against fy and fu.
        result2 = result2 with { Fy40 = source.fy40 };
        result2 = result2 with { Fu40 = source.fu40 };

        // Properties receives Fu before Fy: fy 235 and fu 360 give (Name, 360, 235).
        _logger.Properties(result2.Name, result2.Fu, result2.Fy);
        _logger.MaterialSucceeded(result2.Id);
        return result2;
    }
}
