/*
 * Converts one Eurocode steel material from the open model into an internal entity, and
 * LoadFromLibrary picks the result type. Library materials become a by-name entity holding just
 * Name and OriginalId. Custom materials become a full MaterialSteelEN: elastic, thermal and basic
 * strength values are copied directly, Fy40 and Fu40 are copied as they stand, and two injected
 * helpers map the stress-strain diagram type and the material strength. Logging brackets the work
 * with a start and a success call, with a properties entry before success on the custom path.
 */
using System;
using SyneLin.OpenModel;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters.Source.Material.Common;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using OpenMaterial = SyneLin.OpenModel.Material;

namespace PrideZa.DataModel.Converters.Source.Material.Steel;

public sealed class MaterialSteelENConverter : ModelItemConverter<OpenMaterial.MatSteelEc2, OpenElementId, MaterialBase, Entity>
{
    private readonly SteelDiagramTypeConverter steelDiagramTypeConverter;
    private readonly MaterialStrengthConverter materialStrengthConverter;
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialSteelENConverter(SteelDiagramTypeConverter steelDiagramTypeConverter, MaterialStrengthConverter materialStrengthConverter, ISourceMaterialConverterLogger logger)
    {
        this.steelDiagramTypeConverter = steelDiagramTypeConverter;
        this.materialStrengthConverter = materialStrengthConverter;
        _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // A wrong element type fails here with InvalidCastException, while a null obj survives the
        // cast and is rejected by the null check that follows.
        OpenMaterial.MatSteelEc2 source = (OpenMaterial.MatSteelEc2)obj;
        if (source == null)
        {
            throw new ArgumentNullException("source");
        }

        _logger.MaterialStarted(source.Id);

        // The library branch returns early and skips both helper converters, so neither
        // DiagramType nor MaterialStrength is read for library materials.
        if (source.LoadFromLibrary)
        {
            Entity result = new PrideZa.DataModel.Source.Materials.Steel.SteelENMaterialByName
            {
                Name = source.Name,
                OriginalId = source.Id
            };
            _logger.MaterialSucceeded(result.Id);
            return result;
        }

        PrideZa.DataModel.Source.Materials.Steel.MaterialSteelEN result2 = new PrideZa.DataModel.Source.Materials.Steel.MaterialSteelEN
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
        // fy40 and fu40 are copied without change and without any check against fy and fu.
        result2 = result2 with { Fy40 = source.fy40 };
        result2 = result2 with { Fu40 = source.fu40 };
        // Both helper conversions come after every plain copy, so if either throws, the entity is
        // dropped and MaterialSucceeded is not logged.
        result2 = result2 with { StressStrainDiagramType = steelDiagramTypeConverter.Convert(source.DiagramType) };
        result2 = result2 with { MaterialStrength = materialStrengthConverter.Convert(source.MaterialStrength) };

        // The logger gets Fu before Fy, for example (Name, 360, 235) for fy 235 and fu 360.
        _logger.Properties(result2.Name, result2.Fu, result2.Fy);
        _logger.MaterialSucceeded(result2.Id);
        return result2;
    }
}
