/*
 * Upgrades a stored physical source model from version 1 to version 2 of its DTO. It builds a new
 * version 2 DTO and assigns each listed member from the old one.
 */
using PrideZa.DataModel.Serialization.Dto.Source.Physical;

namespace PrideZa.DataModel.Serialization.Migrations
{
    internal sealed class SourceModelPhysicalDtoV1ToV2Migration : IDtoMigration
    {
        public string TypeId => "source-model-physical";
        public int FromVersion => 1;

        /// <summary>
        /// The cast expects a SourceModelPhysicalDto_v1 and throws InvalidCastException for any
        /// other DTO. Any member of SourceModelPhysicalDto_v2 not named in the initializer keeps
        /// whatever value the new object starts with.
        /// </summary>
        public IVersionedDto Apply(IVersionedDto source, IDtoMigrationSet set)
        {
            var old = (SourceModelPhysicalDto_v1)source;
            return new SourceModelPhysicalDto_v2 {
                Id = old.Id,
                SourceApp = old.SourceApp,
                SourceProjectId = old.SourceProjectId,
                NextSourceId = old.NextSourceId,
                Members = old.Members,
                ManufacturingComponents = old.ManufacturingComponents,
                CrossSections = old.CrossSections,
                SteelMaterials = old.SteelMaterials,
                ConcreteMaterials = old.ConcreteMaterials,
                ReinforcementMaterials = old.ReinforcementMaterials,
                WeldingMaterials = old.WeldingMaterials,
                BoltGrades = old.BoltGrades,
                BoltAssemblies = old.BoltAssemblies,
                HeadedStudGrades = old.HeadedStudGrades,
                Pins = old.Pins,
                ConnectionPoints = old.ConnectionPoints,
            };
        }
    }
}
