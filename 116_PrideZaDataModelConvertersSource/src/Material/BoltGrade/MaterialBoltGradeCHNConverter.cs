/*
 * Converts one open-model CHN bolt grade into an internal entity, either as a reference by name or
 * as a full copy of its properties, depending on LoadFromLibrary. ConvertInternal checks the input
 * type and logs MaterialStarted. It then builds one of the two entities and closes with Properties
 * and MaterialSucceeded. Only the logger is kept between calls.
 */
using SyneLin.OpenModel;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.BoltGrade
{
    /// <inheritdoc/>
    public sealed class MaterialBoltGradeCHNConverter : ModelItemConverter<SyneLin.OpenModel.Material.MaterialBoltGradeCHN, OpenElementId, MaterialBase, Entity>
    {
        /// <summary>
        /// Receives the started, properties and succeeded entries for every material this instance
        /// converts.
        /// </summary>
        private readonly ISourceMaterialConverterLogger _logger;

        /// <summary>
        /// MaterialBoltGradeCHNConverter
        /// </summary>
        public MaterialBoltGradeCHNConverter(ISourceMaterialConverterLogger logger)
        {
            _logger = logger;
        }

        /// <inheritdoc/>
        protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
        {
            // The source type is fully qualified because the unqualified MaterialBoltGradeCHN used
            // further down names the internal entity.
            var boltGradeMaterial = obj as SyneLin.OpenModel.Material.MaterialBoltGradeCHN;
            // Null and wrong-typed inputs both arrive here as null and throw before any logging.
            if (boltGradeMaterial == null)
            {
                throw new ArgumentNullException("source");
            }

            _logger.MaterialStarted(boltGradeMaterial.Id);

            if (boltGradeMaterial.LoadFromLibrary)
            {
                BoltGradeCHNMaterialByName boltGradeMaterialByName = new BoltGradeCHNMaterialByName()
                {
                    Name = boltGradeMaterial.Name,
                    OriginalId = boltGradeMaterial.Id
                };
                // No strengths exist on a by-name reference, so both logged values are 0.0.
                _logger.Properties(boltGradeMaterialByName.Name, 0.0, 0.0);
                _logger.MaterialSucceeded(boltGradeMaterialByName.Id);
                return boltGradeMaterialByName;
            }
            // This unqualified MaterialBoltGradeCHN is the internal type being built, not the
            // open-model source.
            MaterialBoltGradeCHN materialBoltGradeCn = new MaterialBoltGradeCHN()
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
            // Fub is logged before Fyb, in the same argument positions the by-name branch fills
            // with zeros.
            _logger.Properties(materialBoltGradeCn.Name, materialBoltGradeCn.Fub, materialBoltGradeCn.Fyb);
            _logger.MaterialSucceeded(materialBoltGradeCn.Id);
            return materialBoltGradeCn;
        }
    }
}
