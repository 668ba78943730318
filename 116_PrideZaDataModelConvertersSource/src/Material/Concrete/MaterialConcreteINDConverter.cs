/*
 * Builds an internal Indian-code concrete material from one exchange-model record and logs the
 * conversion. Library-flagged records return a by-name reference with just name and source id;
 * others return a full material copying elasticity, thermal data, the default flag and Fck.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials.Concrete;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Concrete;

public sealed class MaterialConcreteINDConverter :
    ModelItemConverter<MatConcreteIND, OpenElementId,
        PrideZa.DataModel.Source.Materials.MaterialBase, DataModel.Entity>
{
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialConcreteINDConverter(ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }

    protected override DataModel.Entity ConvertInternal(
        IConverterContext<OpenElementId, DataModel.Entity> ctx,
        OpenElementId obj,
        object? additionalData = null)
    {
        // If obj is null the cast gives null and the check throws ArgumentNullException; a
        // non-null object of another type throws InvalidCastException at the cast.
        var item = (MatConcreteIND)obj;

        if (item is null)
            throw new ArgumentNullException(nameof(item));

        _logger.MaterialStarted(item.Id);

        if (item.LoadFromLibrary)
        {
            var materialLibConcrete = new ConcreteINDMaterialByName
            {
                Name = item.Name,
                OriginalId = item.Id
            };

            // The library path returns early, so none of the property copying or Properties
            // logging below runs for it.
            _logger.MaterialSucceeded(materialLibConcrete.Id);
            return materialLibConcrete;
        }

        // Fc mirrors Fck, so Fck 25 gives Fc 25 and Fck 25.
        var materialConcreteIND = new MaterialConcreteIND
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

        _logger.Properties(materialConcreteIND.Name, materialConcreteIND.Fc, materialConcreteIND.Fc);
        _logger.MaterialSucceeded(materialConcreteIND.Id);
        return materialConcreteIND;
    }
}
