/*
 * Copies a rolled T section's id and its ten dimension, taper, radius and mirror values into a
 * version 1 save record, and builds a new section back from such a record. Both directions list
 * the same eleven properties in the same order. The shape links to no other entity, so
 * WireReferences is empty.
 */
#nullable enable

using System;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class SteelRolledTMapper : IEntityDtoMapper<SteelRolledT, SteelRolledTDto_v1>
    {
            public string TypeId => "steel-rolled-t";
        public int Version => 1;
        public Type DomainType => typeof(SteelRolledT);
        public Type DtoType => typeof(SteelRolledTDto_v1);

        public SteelRolledTDto_v1 ToDto(SteelRolledT source, IDtoCaptureContext context)
        {
            return new SteelRolledTDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeThickness = source.FlangeThickness,
                WebThickness = source.WebThickness,
                FlangeTaper = source.FlangeTaper,
                WebFlangeRadius = source.WebFlangeRadius,
                FlangeEdgeRadius = source.FlangeEdgeRadius,
                WebEdgeRadius = source.WebEdgeRadius,
                WebTaper = source.WebTaper,
                MirrorY = source.MirrorY,
            };
        }

        /// <summary>
        /// Returns a new object on every call. A property added to the T section must also be added
        /// here, in ToDto and in the record, or it is dropped without warning when a section is
        /// saved and loaded.
        /// </summary>
        public SteelRolledT ToDomain(SteelRolledTDto_v1 source, IDtoRestoreContext context)
        {
            return new SteelRolledT
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeThickness = source.FlangeThickness,
                WebThickness = source.WebThickness,
                FlangeTaper = source.FlangeTaper,
                WebFlangeRadius = source.WebFlangeRadius,
                FlangeEdgeRadius = source.FlangeEdgeRadius,
                WebEdgeRadius = source.WebEdgeRadius,
                WebTaper = source.WebTaper,
                MirrorY = source.MirrorY,
            };
        }

        public void WireReferences(SteelRolledT entity, SteelRolledTDto_v1 source)
        {
        }
    }
}
