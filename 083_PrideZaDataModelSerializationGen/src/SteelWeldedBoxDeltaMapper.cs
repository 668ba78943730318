#nullable enable

using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class SteelWeldedBoxDeltaMapper : IEntityDtoMapper<SteelWeldedBoxDelta, SteelWeldedBoxDeltaDto_v1>
    {
            public string TypeId => "cross-sections-steel-welded-box-delta";
        public int Version => 1;
        public Type DomainType => typeof(SteelWeldedBoxDelta);
        public Type DtoType => typeof(SteelWeldedBoxDeltaDto_v1);

        public SteelWeldedBoxDeltaDto_v1 ToDto(SteelWeldedBoxDelta source, IDtoCaptureContext context)
        {
            return new SteelWeldedBoxDeltaDto_v1
            {
                Id = source.Id,
                UpperFlangeWidth = source.UpperFlangeWidth,
                UpperFlangeThickness = source.UpperFlangeThickness,
                BottomFlangeWidth = source.BottomFlangeWidth,
                BottomFlangeThickness = source.BottomFlangeThickness,
                Height = source.Height,
                WebThickness = source.WebThickness,
                WebDistance = source.WebDistance,
                Overlap = source.Overlap,
                WebAlignment = source.WebAlignment,
                MirrorY = source.MirrorY,
                TopLeftWeld = source.TopLeftWeld?.Id,
                TopRightWeld = source.TopRightWeld?.Id,
                BottomLeftWeld = source.BottomLeftWeld?.Id,
                BottomRightWeld = source.BottomRightWeld?.Id,
            };
        }

        public SteelWeldedBoxDelta ToDomain(SteelWeldedBoxDeltaDto_v1 source, IDtoRestoreContext context)
        {
            return new SteelWeldedBoxDelta
            {
                Id = source.Id,
                UpperFlangeWidth = source.UpperFlangeWidth,
                UpperFlangeThickness = source.UpperFlangeThickness,
                BottomFlangeWidth = source.BottomFlangeWidth,
                BottomFlangeThickness = source.BottomFlangeThickness,
                Height = source.Height,
                WebThickness = source.WebThickness,
                WebDistance = source.WebDistance,
                Overlap = source.Overlap,
                WebAlignment = source.WebAlignment,
                MirrorY = source.MirrorY,
            };
        }

        /// <summary>
        /// The string names passed below must match the section's weld property names, so renaming
        /// one of those properties means changing its string here as well.
        /// </summary>
        public void WireReferences(SteelWeldedBoxDelta entity, SteelWeldedBoxDeltaDto_v1 source)
        {
            if (source.TopLeftWeld != null)
            {
                EntityRestore.SetReferenceById(entity, "TopLeftWeld", (Guid)source.TopLeftWeld, typeof(WeldData));
            }
            if (source.TopRightWeld != null)
            {
                EntityRestore.SetReferenceById(entity, "TopRightWeld", (Guid)source.TopRightWeld, typeof(WeldData));
            }
            if (source.BottomLeftWeld != null)
            {
                EntityRestore.SetReferenceById(entity, "BottomLeftWeld", (Guid)source.BottomLeftWeld, typeof(WeldData));
            }
            if (source.BottomRightWeld != null)
            {
                EntityRestore.SetReferenceById(entity, "BottomRightWeld", (Guid)source.BottomRightWeld, typeof(WeldData));
            }
        }
    }
}
