/*
 * Upgrades a stored weld from version 1 to version 2 of its DTO. It copies the listed members and
 * gives two members fixed starting values.
 */
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Migrations
{
    internal sealed class WeldDtoV1ToV2Migration : IDtoMigration
    {
        public string TypeId => "weld";
        public int FromVersion => 1;

        /// <summary>
        /// The cast throws InvalidCastException for anything other than a WeldDto_v1. Lines starts
        /// as an empty list and EdgePartIndex as -1, so every upgraded weld has no lines.
        /// </summary>
        public IVersionedDto Apply(IVersionedDto source, IDtoMigrationSet set)
        {
            var old = (WeldDto_v1)source;
            return new WeldDto_v2 {
                Id = old.Id,
                SourceId = old.SourceId,
                OriginalModelId = old.OriginalModelId,
                Name = old.Name,
                Thickness = old.Thickness,
                Material = old.Material,
                Start = old.Start,
                End = old.End,
                ConnectedParts = old.ConnectedParts,
                WeldType = old.WeldType,
                Lines = new List<ValueDto>(),
                EdgePartIndex = -1,
            };
        }
    }
}
