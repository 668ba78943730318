#nullable enable

using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// TypeId and Version identify this record. Its fields match the box flange record plus
    /// MirrorY, and the two use separate record types.
    /// </summary>
    internal sealed class SteelWeldedBoxWebMapper : IEntityDtoMapper<SteelWeldedBoxWeb, SteelWeldedBoxWebDto_v1>
    {
            public string TypeId => "cross-sections-steel-welded-box-web";
        public int Version => 1;
        public Type DomainType => typeof(SteelWeldedBoxWeb);
        public Type DtoType => typeof(SteelWeldedBoxWebDto_v1);

        public SteelWeldedBoxWebDto_v1 ToDto(SteelWeldedBoxWeb source, IDtoCaptureContext context)
        {
            return new SteelWeldedBoxWebDto_v1
            {
                Id = source.Id,
                UpperFlangeWidth = source.UpperFlangeWidth,
                UpperFlangeThickness = source.UpperFlangeThickness,
                BottomFlangeWidth = source.BottomFlangeWidth,
                BottomFlangeThickness = source.BottomFlangeThickness,
                WebHeight = source.WebHeight,
                WebThickness = source.WebThickness,
                WebDistance = source.WebDistance,
                MirrorY = source.MirrorY,
                TopLeftWeld = source.TopLeftWeld?.Id,
                TopRightWeld = source.TopRightWeld?.Id,
                BottomLeftWeld = source.BottomLeftWeld?.Id,
                BottomRightWeld = source.BottomRightWeld?.Id,
            };
        }

        public SteelWeldedBoxWeb ToDomain(SteelWeldedBoxWebDto_v1 source, IDtoRestoreContext context)
        {
            return new SteelWeldedBoxWeb
            {
                Id = source.Id,
                UpperFlangeWidth = source.UpperFlangeWidth,
                UpperFlangeThickness = source.UpperFlangeThickness,
                BottomFlangeWidth = source.BottomFlangeWidth,
                BottomFlangeThickness = source.BottomFlangeThickness,
                WebHeight = source.WebHeight,
                WebThickness = source.WebThickness,
                WebDistance = source.WebDistance,
                MirrorY = source.MirrorY,
            };
        }

        public void WireReferences(SteelWeldedBoxWeb entity, SteelWeldedBoxWebDto_v1 source)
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
            // Example: with all four ids present the method makes four calls, in the order top
            // left, top right, bottom left, bottom right.
            if (source.BottomRightWeld != null)
            {
                EntityRestore.SetReferenceById(entity, "BottomRightWeld", (Guid)source.BottomRightWeld, typeof(WeldData));
            }
        }
    }
}
