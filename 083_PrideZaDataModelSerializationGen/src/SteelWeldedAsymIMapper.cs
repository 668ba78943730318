#nullable enable

using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class SteelWeldedAsymIMapper : IEntityDtoMapper<SteelWeldedAsymI, SteelWeldedAsymIDto_v1>
    {
            public string TypeId => "cross-sections-steel-welded-asym-i";
        public int Version => 1;
        public Type DomainType => typeof(SteelWeldedAsymI);
        public Type DtoType => typeof(SteelWeldedAsymIDto_v1);

        public SteelWeldedAsymIDto_v1 ToDto(SteelWeldedAsymI source, IDtoCaptureContext context)
        {
            return new SteelWeldedAsymIDto_v1
            {
                Id = source.Id,
                WebHeight = source.WebHeight,
                WebThickness = source.WebThickness,
                TopFlangeWidth = source.TopFlangeWidth,
                TopFlangeThickness = source.TopFlangeThickness,
                BottomFlangeWidth = source.BottomFlangeWidth,
                BottomFlangeThickness = source.BottomFlangeThickness,
                TopFlangeWeld = source.TopFlangeWeld?.Id,
                BottomFlangeWeld = source.BottomFlangeWeld?.Id,
            };
        }

        public SteelWeldedAsymI ToDomain(SteelWeldedAsymIDto_v1 source, IDtoRestoreContext context)
        {
            return new SteelWeldedAsymI
            {
                Id = source.Id,
                WebHeight = source.WebHeight,
                WebThickness = source.WebThickness,
                TopFlangeWidth = source.TopFlangeWidth,
                TopFlangeThickness = source.TopFlangeThickness,
                BottomFlangeWidth = source.BottomFlangeWidth,
                BottomFlangeThickness = source.BottomFlangeThickness,
            };
        }

        public void WireReferences(SteelWeldedAsymI entity, SteelWeldedAsymIDto_v1 source)
        {
            if (source.TopFlangeWeld != null)
            {
                EntityRestore.SetReferenceById(entity, "TopFlangeWeld", (Guid)source.TopFlangeWeld, typeof(WeldData));
            }
            if (source.BottomFlangeWeld != null)
            {
                EntityRestore.SetReferenceById(entity, "BottomFlangeWeld", (Guid)source.BottomFlangeWeld, typeof(WeldData));
            }
        }
    }
}
