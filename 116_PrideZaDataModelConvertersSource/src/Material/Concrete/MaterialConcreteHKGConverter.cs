/*
 * Turns one Hong Kong concrete record from the exchange model into an internal material, logging
 * its start and success. A record flagged for library loading becomes a by-name reference carrying
 * only name and source id; any other becomes a full material with elastic, thermal and strength
 * values copied field by field.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials.Concrete;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Concrete;

public sealed class MaterialConcreteHKGConverter :
    ModelItemConverter<MatConcreteHKG, OpenElementId,
        PrideZa.DataModel.Source.Materials.MaterialBase, DataModel.Entity>
{
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialConcreteHKGConverter(ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }

    protected override DataModel.Entity ConvertInternal(
        IConverterContext<OpenElementId, DataModel.Entity> ctx,
        OpenElementId obj,
        object? additionalData = null)
    {
        // A null input casts to null and is rejected here.
        var item = (MatConcreteHKG)obj;

        if (item is null)
            throw new ArgumentNullException(nameof(item));

        // Start is logged under the source id; success is logged under the new entity's id.
        _logger.MaterialStarted(item.Id);

        if (item.LoadFromLibrary)
        {
            var materialLibConcrete = new ConcreteHKGMaterialByName
            {
                Name = item.Name,
                OriginalId = item.Id
            };

            _logger.MaterialSucceeded(materialLibConcrete.Id);

            return materialLibConcrete;
        }

        // Fc and Fcu both take the source Fcu, so Fcu 30 yields Fc 30 and Fcu 30.
        var materialConcreteHKG = new MaterialConcreteHKG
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
            Fc = item.Fcu,
            Fcu = item.Fcu,
            Epscu2 = item.Epscu2,
        };

        _logger.Properties(materialConcreteHKG.Name, materialConcreteHKG.Fc, materialConcreteHKG.Fc);
        _logger.MaterialSucceeded(materialConcreteHKG.Id);
        return materialConcreteHKG;
    }
}
