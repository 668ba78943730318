/*
 * Maps one Russian-code concrete record from the exchange model to an internal material, with
 * logging at start and finish. When the record asks for library loading the result is only a
 * by-name reference; otherwise every listed elastic, thermal and strength value is copied onto a
 * new full material.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials.Concrete;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Concrete;

public sealed class MaterialConcreteRUSConverter :
    ModelItemConverter<MatConcreteRUS, OpenElementId,
        PrideZa.DataModel.Source.Materials.MaterialBase, DataModel.Entity>
{
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialConcreteRUSConverter(ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }

    protected override DataModel.Entity ConvertInternal(
        IConverterContext<OpenElementId, DataModel.Entity> ctx,
        OpenElementId obj,
        object? additionalData = null)
    {
        var item = (MatConcreteRUS)obj;

        // Null input reaches here as null after the cast and is rejected.
        if (item is null)
            throw new ArgumentNullException(nameof(item));

        // Logged before the branch, so every non-null record logs a start whichever path it takes.
        _logger.MaterialStarted(item.Id);

        if (item.LoadFromLibrary)
        {
            var materialLibConcrete = new ConcreteRUSMaterialByName
            {
                Name = item.Name,
                OriginalId = item.Id
            };

            _logger.MaterialSucceeded(materialLibConcrete.Id);
            return materialLibConcrete;
        }

        // The characteristic strength feeds both Fc and Fck: Fck 20 gives 20 in each.
        var materialConcreteRUS = new MaterialConcreteRUS
        {
            OriginalId = item.Id,
            Name = item.Name,
            E = item.E,
            Poisson = item.Poisson,
            //Thermal
            UnitMass = item.UnitMass,
            SpecificHeatCapacity = item.SpecificHeat,
            ThermalExpansion = item.ThermalExpansion,
            ThermalConductivity = item.ThermalConductivity,
            //Strength
            IsDefaultMaterial = item.IsDefaultMaterial,
            Fc = item.Fck,
            Fck = item.Fck,
        };

        // Fc is passed for both strength arguments.
        _logger.Properties(materialConcreteRUS.Name, materialConcreteRUS.Fc, materialConcreteRUS.Fc);
        _logger.MaterialSucceeded(materialConcreteRUS.Id);
        return materialConcreteRUS;
    }
}
