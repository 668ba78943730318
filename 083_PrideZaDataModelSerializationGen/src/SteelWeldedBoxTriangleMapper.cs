#nullable enable

using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class SteelWeldedBoxTriangleMapper : IEntityDtoMapper<SteelWeldedBoxTriangle, SteelWeldedBoxTriangleDto_v1>
    {
            public string TypeId => "cross-sections-steel-welded-box-triangle";
        public int Version => 1;
        public Type DomainType => typeof(SteelWeldedBoxTriangle);
        public Type DtoType => typeof(SteelWeldedBoxTriangleDto_v1);

        public SteelWeldedBoxTriangleDto_v1 ToDto(SteelWeldedBoxTriangle source, IDtoCaptureContext context)
        {
            return new SteelWeldedBoxTriangleDto_v1
            {
                Id = source.Id,
                Height = source.Height,
                Width = source.Width,
                FlangeThickness = source.FlangeThickness,
                WebThickness = source.WebThickness,
                WebDistance = source.WebDistance,
                MirrorY = source.MirrorY,
                TopLeftWeld = source.TopLeftWeld?.Id,
                TopRightWeld = source.TopRightWeld?.Id,
                BottomWeld = source.BottomWeld?.Id,
            };
        }

        /// <summary>
        /// Returns a new section whose welds stay unset until WireReferences runs on it.
        /// </summary>
        public SteelWeldedBoxTriangle ToDomain(SteelWeldedBoxTriangleDto_v1 source, IDtoRestoreContext context)
        {
            return new SteelWeldedBoxTriangle
            {
                Id = source.Id,
                Height = source.Height,
                Width = source.Width,
                FlangeThickness = source.FlangeThickness,
                WebThickness = source.WebThickness,
                WebDistance = source.WebDistance,
                MirrorY = source.MirrorY,
            };
        }

        public void WireReferences(SteelWeldedBoxTriangle entity, SteelWeldedBoxTriangleDto_v1 source)
        {
            if (source.TopLeftWeld != null)
            {
                EntityRestore.SetReferenceById(entity, "TopLeftWeld", (Guid)source.TopLeftWeld, typeof(WeldData));
            }
            if (source.TopRightWeld != null)
            {
                EntityRestore.SetReferenceById(entity, "TopRightWeld", (Guid)source.TopRightWeld, typeof(WeldData));
            }
            // Example: if only BottomWeld holds an id, the two top checks are skipped and one call
            // is made, for "BottomWeld".
            if (source.BottomWeld != null)
            {
                EntityRestore.SetReferenceById(entity, "BottomWeld", (Guid)source.BottomWeld, typeof(WeldData));
            }
        }
    }
}
