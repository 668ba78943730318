/*
 * Converts one open-model RUS bolt grade into an internal entity. Depending on LoadFromLibrary, it
 * either records only the name for library lookup or copies every property. ConvertInternal
 * rejects input of the wrong type, then logs started, properties and succeeded around the branch
 * it takes. Aside from the injected logger, the converter keeps no state between calls.
 */
using SyneLin.OpenModel;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.BoltGrade
{
    /// <inheritdoc/>
    public sealed class MaterialBoltGradeRUSConverter : ModelItemConverter<SyneLin.OpenModel.Material.MaterialBoltGradeRUS, OpenElementId, MaterialBase, Entity>
    {
        /// <summary>
        /// Set in the constructor and used by every call to ConvertInternal.
        /// </summary>
        private readonly ISourceMaterialConverterLogger _logger;

        /// <summary>
        /// MaterialBoltGradeRUSConverter
        /// </summary>
        public MaterialBoltGradeRUSConverter(ISourceMaterialConverterLogger logger)
        {
            _logger = logger;
        }

        /// <inheritdoc/>
        protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
        {
            // Fully qualified because the unqualified MaterialBoltGradeRUS below names the
            // internal entity being created.
            var boltGradeMaterial = obj as SyneLin.OpenModel.Material.MaterialBoltGradeRUS;
            // Null input and elements of another type both become null through the cast and throw
            // before MaterialStarted.
            if (boltGradeMaterial == null)
            {
                throw new ArgumentNullException("source");
            }

            _logger.MaterialStarted(boltGradeMaterial.Id);

            if (boltGradeMaterial.LoadFromLibrary)
            {
                BoltGradeRUSMaterialByName boltGradeMaterialByName = new BoltGradeRUSMaterialByName()
                {
                    Name = boltGradeMaterial.Name,
                    OriginalId = boltGradeMaterial.Id
                };
                // Both strengths are logged as 0.0 because the reference carries only the name.
                _logger.Properties(boltGradeMaterialByName.Name, 0.0, 0.0);
                _logger.MaterialSucceeded(boltGradeMaterialByName.Id);
                return boltGradeMaterialByName;
            }
            // Copies all values; lowercase fyb and fub fill Fyb and Fub, and SpecificHeat fills
            // SpecificHeatCapacity.
            MaterialBoltGradeRUS materialBoltGradeRus = new MaterialBoltGradeRUS()
            {
                OriginalId = boltGradeMaterial.Id,
                Name = boltGradeMaterial.Name,
                E = boltGradeMaterial.E,
                Poisson = boltGradeMaterial.Poisson,
                UnitMass = boltGradeMaterial.UnitMass,
                SpecificHeatCapacity = boltGradeMaterial.SpecificHeat,
                ThermalExpansion = boltGradeMaterial.ThermalExpansion,
                ThermalConductivity = boltGradeMaterial.ThermalConductivity,
                IsDefaultMaterial = boltGradeMaterial.IsDefaultMaterial,
                Fyb = boltGradeMaterial.fyb,
                Fub = boltGradeMaterial.fub,
                Elongation = boltGradeMaterial.Elongation
            };
            // Passes Fub before Fyb, matching the argument order of the by-name log call.
            _logger.Properties(materialBoltGradeRus.Name, materialBoltGradeRus.Fub, materialBoltGradeRus.Fyb);
            _logger.MaterialSucceeded(materialBoltGradeRus.Id);
            return materialBoltGradeRus;
        }
    }
}
