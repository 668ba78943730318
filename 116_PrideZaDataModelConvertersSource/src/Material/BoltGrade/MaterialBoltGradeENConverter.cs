/*
 * Converts one open-model MaterialBoltGradeEc2 into an internal EN bolt grade entity.
 * LoadFromLibrary decides whether only the name is carried, for lookup, or every property is
 * copied across. ConvertInternal logs MaterialStarted after the type check and ends either branch
 * with Properties then MaterialSucceeded. The logger is the only field.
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
    public sealed class MaterialBoltGradeENConverter : ModelItemConverter<MaterialBoltGradeEc2, OpenElementId, MaterialBase, Entity>
    {
        /// <summary>
        /// Holds the diagnostics sink used by every call to ConvertInternal.
        /// </summary>
        private readonly ISourceMaterialConverterLogger _logger;

        /// <summary>
        /// MaterialBoltGradeENConverter
        /// </summary>
        public MaterialBoltGradeENConverter(ISourceMaterialConverterLogger logger)
        {
            _logger = logger;
        }

        /// <inheritdoc/>
        protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
        {
            var boltGradeMaterial = obj as MaterialBoltGradeEc2;
            // Reached for a null input as well as for a non-Ec2 element, since the cast yields
            // null for both.
            if (boltGradeMaterial == null)
            {
                throw new ArgumentNullException("source");
            }

            _logger.MaterialStarted(boltGradeMaterial.Id);

            // Takes this branch when the grade should be resolved by its name rather than rebuilt
            // from values.
            if (boltGradeMaterial.LoadFromLibrary)
            {
                BoltGradeENMaterialByName boltGradeMaterialByName = new BoltGradeENMaterialByName()
                {
                    Name = boltGradeMaterial.Name,
                    OriginalId = boltGradeMaterial.Id
                };
                // Logs zeros for both strengths, since the reference carries none.
                _logger.Properties(boltGradeMaterialByName.Name, 0.0, 0.0);
                // Uses the Id of the created reference, not the source Id given to
                // MaterialStarted.
                _logger.MaterialSucceeded(boltGradeMaterialByName.Id);
                return boltGradeMaterialByName;
            }
            // SpecificHeat maps to SpecificHeatCapacity here; all other values keep their names
            // apart from the case of fyb and fub.
            MaterialBoltGradeEN materialBoltGradeEn = new MaterialBoltGradeEN()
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
            _logger.Properties(materialBoltGradeEn.Name, materialBoltGradeEn.Fub, materialBoltGradeEn.Fyb);
            _logger.MaterialSucceeded(materialBoltGradeEn.Id);
            return materialBoltGradeEn;
        }
    }
}
