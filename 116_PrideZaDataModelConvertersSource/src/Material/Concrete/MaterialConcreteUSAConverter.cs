/*
 * Converts one US concrete record from the exchange model into an internal material and logs the
 * conversion. Library-flagged records come back as a by-name reference holding name and source id;
 * the rest become a full material taking Fc from Fcc and Eps_0 from Eps0.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials.Concrete;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Concrete;

public sealed class MaterialConcreteUSAConverter :
    ModelItemConverter<MatConcreteACI, OpenElementId,
        PrideZa.DataModel.Source.Materials.MaterialBase, DataModel.Entity>
{
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialConcreteUSAConverter(ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }
    protected override DataModel.Entity ConvertInternal(
        IConverterContext<OpenElementId, DataModel.Entity> ctx,
        OpenElementId obj,
        object? additionalData = null)
    {
        // A null input casts to null and is rejected by the next check.
        var item = (MatConcreteACI)obj;

        if (item is null)
            throw new ArgumentNullException(nameof(item));

        _logger.MaterialStarted(item.Id);

        if (item.LoadFromLibrary)
        {
            var materialLibConcrete = new ConcreteUSAMaterialByName
            {
                Name = item.Name,
                OriginalId = item.Id
            };

            // Success is logged with the reference's own id, not the source id logged at start.
            _logger.MaterialSucceeded(materialLibConcrete.Id);
            return materialLibConcrete;
        }

        // There is no second strength field here; Fcc 4000 simply gives Fc 4000.
        var materialConcreteACI = new MaterialConcreteUSA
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
            Fc = item.Fcc,
            Eps_0 = item.Eps0,
        };

        _logger.Properties(materialConcreteACI.Name, materialConcreteACI.Fc, materialConcreteACI.Fc);
        _logger.MaterialSucceeded(materialConcreteACI.Id);
        return materialConcreteACI;
    }
}
