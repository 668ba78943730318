/*
 * Converts one open-model MaterialBoltGradeCISC into an internal entity, choosing by
 * LoadFromLibrary between a name-only reference and a full property copy. ConvertInternal is the
 * only entry point. It checks the input type, then logs started, properties and succeeded in that
 * order around the chosen branch. The injected logger is the only state, so one instance can
 * convert many materials.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.BoltGrade
{
    /// <inheritdoc/>
    public sealed class MaterialBoltGradeCANConverter : ModelItemConverter<MaterialBoltGradeCISC, OpenElementId, MaterialBase, Entity>
    {
        /// <summary>
        /// Set once in the constructor and shared by every conversion this instance runs.
        /// </summary>
        private readonly ISourceMaterialConverterLogger _logger;

        /// <summary>
        /// MaterialBoltGradeCANConverter
        /// </summary>
        public MaterialBoltGradeCANConverter(ISourceMaterialConverterLogger logger)
        {
            _logger = logger;
        }

        /// <inheritdoc/>
        protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
        {
            var boltGradeMaterial = obj as MaterialBoltGradeCISC;
            // The cast gives null both for a null input and for an element of another type, so
            // both throw here, naming "source", before anything is logged.
            if (boltGradeMaterial == null)
            {
                throw new ArgumentNullException("source");
            }

            _logger.MaterialStarted(boltGradeMaterial.Id);

            if (boltGradeMaterial.LoadFromLibrary)
            {
                // The reference keeps only the name and the source id; no numeric properties
                // travel.
                BoltGradeCANMaterialByName boltGradeMaterialByName = new BoltGradeCANMaterialByName()
                {
                    Name = boltGradeMaterial.Name,
                    OriginalId = boltGradeMaterial.Id
                };
                // A reference has no strengths to report, so 0.0 is logged in both strength
                // positions.
                _logger.Properties(boltGradeMaterialByName.Name, 0.0, 0.0);
                // Logs the Id of the new entity, whereas MaterialStarted received the source
                // element's Id.
                _logger.MaterialSucceeded(boltGradeMaterialByName.Id);
                return boltGradeMaterialByName;
            }
            // Copies each property one to one; SpecificHeat feeds SpecificHeatCapacity, and
            // lowercase fyb and fub feed Fyb and Fub.
            MaterialBoltGradeCAN materialBoltGradeCan = new MaterialBoltGradeCAN()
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
            _logger.Properties(materialBoltGradeCan.Name, materialBoltGradeCan.Fub, materialBoltGradeCan.Fyb);
            _logger.MaterialSucceeded(materialBoltGradeCan.Id);
            return materialBoltGradeCan;
        }
    }
}
