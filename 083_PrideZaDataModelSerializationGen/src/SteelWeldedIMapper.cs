#nullable enable

using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class SteelWeldedIMapper : IEntityDtoMapper<SteelWeldedI, SteelWeldedIDto_v1>
    {
        /// <summary>
        /// Matches the TypeId and Version of SteelWeldedIDto_v1 exactly.
        /// </summary>
        public string TypeId => "cross-sections-steel-welded-i";
        public int Version => 1;
        public Type DomainType => typeof(SteelWeldedI);
        public Type DtoType => typeof(SteelWeldedIDto_v1);

        public SteelWeldedIDto_v1 ToDto(SteelWeldedI source, IDtoCaptureContext context)
        {
            return new SteelWeldedIDto_v1
            {
                Id = source.Id,
                FlangeWidth = source.FlangeWidth,
                FlangeThickness = source.FlangeThickness,
                WebHeight = source.WebHeight,
                WebThickness = source.WebThickness,
                TopFlangeWeld = source.TopFlangeWeld?.Id,
                BottomFlangeWeld = source.BottomFlangeWeld?.Id,
            };
        }

        public SteelWeldedI ToDomain(SteelWeldedIDto_v1 source, IDtoRestoreContext context)
        {
            return new SteelWeldedI
            {
                Id = source.Id,
                FlangeWidth = source.FlangeWidth,
                FlangeThickness = source.FlangeThickness,
                WebHeight = source.WebHeight,
                WebThickness = source.WebThickness,
            };
        }

        public void WireReferences(SteelWeldedI entity, SteelWeldedIDto_v1 source)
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
