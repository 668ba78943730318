#nullable enable

using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class SteelWeldedTMapper : IEntityDtoMapper<SteelWeldedT, SteelWeldedTDto_v1>
    {
        public string TypeId => "cross-sections-steel-welded-t";
        public int Version => 1;
        public Type DomainType => typeof(SteelWeldedT);
        public Type DtoType => typeof(SteelWeldedTDto_v1);

        public SteelWeldedTDto_v1 ToDto(SteelWeldedT source, IDtoCaptureContext context)
        {
            return new SteelWeldedTDto_v1
            {
                Id = source.Id,
                FlangeWidth = source.FlangeWidth,
                FlangeThickness = source.FlangeThickness,
                WebHeight = source.WebHeight,
                WebThickness = source.WebThickness,
                MirrorY = source.MirrorY,
                FlangeWeld = source.FlangeWeld?.Id,
            };
        }

        public SteelWeldedT ToDomain(SteelWeldedTDto_v1 source, IDtoRestoreContext context)
        {
            return new SteelWeldedT
            {
                Id = source.Id,
                FlangeWidth = source.FlangeWidth,
                FlangeThickness = source.FlangeThickness,
                WebHeight = source.WebHeight,
                WebThickness = source.WebThickness,
                MirrorY = source.MirrorY,
            };
        }

        public void WireReferences(SteelWeldedT entity, SteelWeldedTDto_v1 source)
        {
            // Skipped when no weld was stored. After this check, the (Guid) cast unwraps the
            // nullable value. "FlangeWeld" is a string literal, so the compiler does not flag it
            // if the domain property is renamed.
            if (source.FlangeWeld != null)
            {
                EntityRestore.SetReferenceById(entity, "FlangeWeld", (Guid)source.FlangeWeld, typeof(WeldData));
            }
        }
    }
}
