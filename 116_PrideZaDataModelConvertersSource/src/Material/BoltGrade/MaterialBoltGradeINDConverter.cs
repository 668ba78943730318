/*
 * Converts one open-model IND bolt grade into an internal entity. LoadFromLibrary picks between a
 * reference holding just the name and source id, and a copy of all properties. ConvertInternal
 * brackets either branch with MaterialStarted and then Properties and MaterialSucceeded, so every
 * converted material yields exactly three log calls. The logger is the only stored state.
 */
using SyneLin.OpenModel;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.BoltGrade
{
    /// <inheritdoc/>
    public sealed class MaterialBoltGradeINDConverter : ModelItemConverter<SyneLin.OpenModel.Material.MaterialBoltGradeIND, OpenElementId, MaterialBase, Entity>
    {
        /// <summary>
        /// Receives the three log entries for each material this instance converts.
        /// </summary>
        private readonly ISourceMaterialConverterLogger _logger;

        /// <summary>
        /// MaterialBoltGradeINDConverter
        /// </summary>
        public MaterialBoltGradeINDConverter(ISourceMaterialConverterLogger logger)
        {
            _logger = logger;
        }

        /// <inheritdoc/>
        protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
        {
            // Fully qualified so it is not confused with the internal MaterialBoltGradeIND built
            // further down.
            var boltGradeMaterial = obj as SyneLin.OpenModel.Material.MaterialBoltGradeIND;
            // The cast yields null for null or mistyped input, so either throws here before any
            // logging.
            if (boltGradeMaterial == null)
            {
                throw new ArgumentNullException("source");
            }

            _logger.MaterialStarted(boltGradeMaterial.Id);

            if (boltGradeMaterial.LoadFromLibrary)
            {
                BoltGradeINDMaterialByName boltGradeMaterialByName = new BoltGradeINDMaterialByName()
                {
                    Name = boltGradeMaterial.Name,
                    OriginalId = boltGradeMaterial.Id
                };
                // A reference holds no strengths, so 0.0 is logged for both.
                _logger.Properties(boltGradeMaterialByName.Name, 0.0, 0.0);
                _logger.MaterialSucceeded(boltGradeMaterialByName.Id);
                return boltGradeMaterialByName;
            }
            // Builds the internal type; values copy one to one, with SpecificHeat going into
            // SpecificHeatCapacity.
            MaterialBoltGradeIND materialBoltGradeInd = new MaterialBoltGradeIND()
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
            _logger.Properties(materialBoltGradeInd.Name, materialBoltGradeInd.Fub, materialBoltGradeInd.Fyb);
            // Logs the new entity's Id, which is not the source Id logged at the start.
            _logger.MaterialSucceeded(materialBoltGradeInd.Id);
            return materialBoltGradeInd;
        }
    }
}
