#nullable enable

using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class SteelWeldedBoxFlangeMapper : IEntityDtoMapper<SteelWeldedBoxFlange, SteelWeldedBoxFlangeDto_v1>
    {
            public string TypeId => "cross-sections-steel-welded-box-flange";
        public int Version => 1;
        public Type DomainType => typeof(SteelWeldedBoxFlange);
        public Type DtoType => typeof(SteelWeldedBoxFlangeDto_v1);

        public SteelWeldedBoxFlangeDto_v1 ToDto(SteelWeldedBoxFlange source, IDtoCaptureContext context)
        {
            return new SteelWeldedBoxFlangeDto_v1
            {
                Id = source.Id,
                UpperFlangeWidth = source.UpperFlangeWidth,
                UpperFlangeThickness = source.UpperFlangeThickness,
                BottomFlangeWidth = source.BottomFlangeWidth,
                BottomFlangeThickness = source.BottomFlangeThickness,
                WebHeight = source.WebHeight,
                WebThickness = source.WebThickness,
                WebDistance = source.WebDistance,
                TopLeftWeld = source.TopLeftWeld?.Id,
                TopRightWeld = source.TopRightWeld?.Id,
                BottomLeftWeld = source.BottomLeftWeld?.Id,
                BottomRightWeld = source.BottomRightWeld?.Id,
            };
        }

        /// <summary>
        /// Any property added to the section must appear both here and in ToDto, or it is lost
        /// between saving and loading. The weld properties are absent here because WireReferences
        /// sets them afterwards.
        /// </summary>
        public SteelWeldedBoxFlange ToDomain(SteelWeldedBoxFlangeDto_v1 source, IDtoRestoreContext context)
        {
            return new SteelWeldedBoxFlange
            {
                Id = source.Id,
                UpperFlangeWidth = source.UpperFlangeWidth,
                UpperFlangeThickness = source.UpperFlangeThickness,
                BottomFlangeWidth = source.BottomFlangeWidth,
                BottomFlangeThickness = source.BottomFlangeThickness,
                WebHeight = source.WebHeight,
                WebThickness = source.WebThickness,
                WebDistance = source.WebDistance,
            };
        }

        public void WireReferences(SteelWeldedBoxFlange entity, SteelWeldedBoxFlangeDto_v1 source)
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
