/*
 * Converts one Australian bolt grade record from the exchange model into an internal material,
 * logging start, properties and success. A library-flagged record becomes a by-name reference;
 * otherwise a full material receives the elastic and thermal values plus the bolt strengths and
 * elongation.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.BoltGrade;

public sealed class MaterialBoltGradeAUSConverter :
    ModelItemConverter<SyneLin.OpenModel.Material.MaterialBoltGradeAUS, OpenElementId,
        PrideZa.DataModel.Source.Materials.MaterialBase, DataModel.Entity>
{
    private readonly ISourceMaterialConverterLogger _logger;

    public MaterialBoltGradeAUSConverter(ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }

    protected override DataModel.Entity ConvertInternal(
        IConverterContext<OpenElementId, DataModel.Entity> ctx,
        OpenElementId obj,
        object? additionalData = null)
    {
        // The exchange and internal types share the name MaterialBoltGradeAUS, so both are written
        // fully qualified; a null input casts to null and is rejected below.
        var item = (SyneLin.OpenModel.Material.MaterialBoltGradeAUS)obj;

        if (item is null)
            throw new ArgumentNullException(nameof(item));

        _logger.MaterialStarted(item.Id);

        if (item.LoadFromLibrary)
        {
            var materialLibConcrete = new BoltGradeAUSMaterialByName
            {
                Name = item.Name,
                OriginalId = item.Id
            };

            // Only name and id are set on the reference, so zeros fill both strength arguments of
            // the log.
            _logger.Properties(materialLibConcrete.Name, 0, 0);
            _logger.MaterialSucceeded(materialLibConcrete.Id);
            return materialLibConcrete;
        }

        // fyb and fub map to Fyb and Fub, and the log receives Fub before Fyb: fub 830, fyb 660
        // logs 830 then 660.
        var materialBoltGradeAUS = new PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeAUS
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
            Fyb = item.fyb,
            Fub = item.fub,
            Elongation = item.Elongation
        };

        _logger.Properties(materialBoltGradeAUS.Name, materialBoltGradeAUS.Fub, materialBoltGradeAUS.Fyb);
        _logger.MaterialSucceeded(materialBoltGradeAUS.Id);
        return materialBoltGradeAUS;
    }
}
