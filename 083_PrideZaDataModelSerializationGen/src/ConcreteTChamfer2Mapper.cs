/*
 * Converts the ConcreteTChamfer2 section to and from its version-1 transfer object, keyed
 * "concrete-t-chamfer2". It extends the ConcreteTChamfer1 set by carrying two web haunches,
 * WebHaunch1 and WebHaunch2, alongside a single FlangeHaunch. These eight values, Id included, are
 * copied unchanged in both directions. The context argument is ignored, and WireReferences is
 * empty.
 */
#nullable disable
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Mapper for <see cref="ConcreteTChamfer2"/> entity.
    /// </summary>
    internal sealed class ConcreteTChamfer2Mapper : IEntityDtoMapper<ConcreteTChamfer2, ConcreteTChamfer2Dto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "concrete-t-chamfer2";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public Type DomainType => typeof(ConcreteTChamfer2);

        /// <inheritdoc />
        public Type DtoType => typeof(ConcreteTChamfer2Dto_v1);

        /// <inheritdoc />
        public ConcreteTChamfer2Dto_v1 ToDto(ConcreteTChamfer2 source, IDtoCaptureContext context)
        {
            // WebHaunch1 and WebHaunch2 are stored in separate fields and never merged, so values
            // of 30 and 60 are saved as 30 and 60.
            return new ConcreteTChamfer2Dto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                FlangeHaunch = source.FlangeHaunch,
                WebHaunch1 = source.WebHaunch1,
                WebHaunch2 = source.WebHaunch2
            };
        }

        /// <inheritdoc />
        public ConcreteTChamfer2 ToDomain(ConcreteTChamfer2Dto_v1 source, IDtoRestoreContext context)
        {
            // The two web haunches are restored into their own properties in the same pairing used
            // by ToDto; crossing them here would swap the two web haunches after a reload.
            return new ConcreteTChamfer2
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                FlangeHaunch = source.FlangeHaunch,
                WebHaunch1 = source.WebHaunch1,
                WebHaunch2 = source.WebHaunch2
            };
        }

        /// <inheritdoc />
        public void WireReferences(ConcreteTChamfer2 entity, ConcreteTChamfer2Dto_v1 source)
        {
        }
    }
}
