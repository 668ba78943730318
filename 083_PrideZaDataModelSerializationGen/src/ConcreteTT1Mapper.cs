using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Sealed and internal, it implements the generic mapper contract for exactly one domain type
    /// and one DTO type.
    /// </summary>
    internal sealed class ConcreteTT1Mapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT1, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTT1Dto_v1>
    {
        public string TypeId
        {
            get
            {
                // Returned as a fixed literal on every read, so changing it changes the identifier
                // this mapper reports.
                return "concrete-tt1";
            }
        }

        public int Version
        {
            get
            {
                return 1;
            }
        }

        public Type DomainType
        {
            get
            {
                return typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT1);
            }
        }

        public Type DtoType
        {
            get
            {
                return typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTT1Dto_v1);
            }
        }

        public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTT1Dto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT1 source, IDtoCaptureContext context)
        {
            // Reads all eight properties from source, so a null source throws
            // NullReferenceException before any DTO is built.
            return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTT1Dto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                FlangeHaunch = source.FlangeHaunch,
                WebHaunch = source.WebHaunch,
                WebSpacing = source.WebSpacing
            };
        }

        public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT1 ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTT1Dto_v1 source, IDtoRestoreContext context)
        {
            // The object initializer assigns the copied values after the domain type's
            // parameterless constructor runs, so any defaults that constructor sets are
            // overwritten by the DTO's values.
            return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                FlangeWidth = source.FlangeWidth,
                WebWidth = source.WebWidth,
                FlangeHaunch = source.FlangeHaunch,
                WebHaunch = source.WebHaunch,
                WebSpacing = source.WebSpacing
            };
        }

        public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteTT1 entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTT1Dto_v1 source)
        {
            // No references on this entity
        }
    }
}
