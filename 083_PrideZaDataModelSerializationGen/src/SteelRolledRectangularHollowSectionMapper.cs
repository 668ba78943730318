/*
 * Copies a rectangular hollow section's id and six dimensions into a version 1 save record, and
 * builds a new section from such a record, field for field. The shape holds no links to other
 * entities, so the reference step after construction does nothing.
 */
#nullable enable

using System;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// TypeId and Version together label the record this mapper reads and writes, and the _v1
    /// record type pairs with Version 1.
    /// </summary>
    internal sealed class SteelRolledRectangularHollowSectionMapper : IEntityDtoMapper<SteelRolledRectangularHollowSection, SteelRolledRectangularHollowSectionDto_v1>
    {
            public string TypeId => "steel-rolled-rectangular-hollow-section";
        public int Version => 1;
        public Type DomainType => typeof(SteelRolledRectangularHollowSection);
        public Type DtoType => typeof(SteelRolledRectangularHollowSectionDto_v1);

        public SteelRolledRectangularHollowSectionDto_v1 ToDto(SteelRolledRectangularHollowSection source, IDtoCaptureContext context)
        {
            return new SteelRolledRectangularHollowSectionDto_v1
            {
                Id = source.Id,
                Height = source.Height,
                Width = source.Width,
                Thickness = source.Thickness,
                InnerRadius = source.InnerRadius,
                OuterRadius = source.OuterRadius,
                WebBucklingDepth = source.WebBucklingDepth,
            };
        }

        /// <summary>
        /// Each call creates a new section rather than updating an existing one. Every property
        /// that ToDto writes is read back here, so a property added to one method but not the other
        /// is lost when a section is saved and loaded.
        /// </summary>
        public SteelRolledRectangularHollowSection ToDomain(SteelRolledRectangularHollowSectionDto_v1 source, IDtoRestoreContext context)
        {
            return new SteelRolledRectangularHollowSection
            {
                Id = source.Id,
                Height = source.Height,
                Width = source.Width,
                Thickness = source.Thickness,
                InnerRadius = source.InnerRadius,
                OuterRadius = source.OuterRadius,
                WebBucklingDepth = source.WebBucklingDepth,
            };
        }

        public void WireReferences(SteelRolledRectangularHollowSection entity, SteelRolledRectangularHollowSectionDto_v1 source)
        {
        }
    }
}
