/*
 * Converts one open-model HKG bolt grade into an internal entity, as a name reference or as a full
 * copy, chosen by LoadFromLibrary. Unlike the other codes, the full copy also carries Ps, Pbb and
 * Pt. Logging runs started, then properties, then succeeded, and only after the input passes the
 * type check.
 */
using SyneLin.OpenModel;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.BoltGrade
{
    /// <inheritdoc/>
    public sealed class MaterialBoltGradeHKGConverter : ModelItemConverter<SyneLin.OpenModel.Material.MaterialBoltGradeHKG, OpenElementId, MaterialBase, Entity>
    {
        /// <summary>
        /// Shared by all conversions of this instance; set once in the constructor.
        /// </summary>
        private readonly ISourceMaterialConverterLogger _logger;

        /// <summary>
        /// MaterialBoltGradeHKGConverter
        /// </summary>
        public MaterialBoltGradeHKGConverter(ISourceMaterialConverterLogger logger)
        {
            _logger = logger;
        }

        /// <inheritdoc/>
        protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
        {
            // The source type is fully qualified because the unqualified MaterialBoltGradeHKG
            // later in this method names the internal entity.
            var boltGradeMaterial = obj as SyneLin.OpenModel.Material.MaterialBoltGradeHKG;
            // A null input and an element of another type both end here with an exception naming
            // "source".
            if (boltGradeMaterial == null)
            {
                throw new ArgumentNullException("source");
            }

            _logger.MaterialStarted(boltGradeMaterial.Id);

            if (boltGradeMaterial.LoadFromLibrary)
            {
                BoltGradeHKGMaterialByName boltGradeMaterialByName = new BoltGradeHKGMaterialByName()
                {
                    Name = boltGradeMaterial.Name,
                    OriginalId = boltGradeMaterial.Id
                };
                // Strength slots are logged as 0.0 because a by-name reference has no values.
                _logger.Properties(boltGradeMaterialByName.Name, 0.0, 0.0);
                _logger.MaterialSucceeded(boltGradeMaterialByName.Id);
                return boltGradeMaterialByName;
            }
            // Common properties are copied in the initializer; SpecificHeat becomes
            // SpecificHeatCapacity.
            MaterialBoltGradeHKG materialBoltGradeHkg = new MaterialBoltGradeHKG()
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
            // Ps, Pbb and Pt are set only on this full-copy path; a by-name reference does not
            // carry them.
            materialBoltGradeHkg = materialBoltGradeHkg with { Ps = boltGradeMaterial.Ps };
            materialBoltGradeHkg = materialBoltGradeHkg with { Pbb = boltGradeMaterial.Pbb };
            materialBoltGradeHkg = materialBoltGradeHkg with { Pt = boltGradeMaterial.Pt };
            // Logs Fub ahead of Fyb, as the other branch and converters do.
            _logger.Properties(materialBoltGradeHkg.Name, materialBoltGradeHkg.Fub, materialBoltGradeHkg.Fyb);
            _logger.MaterialSucceeded(materialBoltGradeHkg.Id);
            return materialBoltGradeHkg;
        }
    }
}
