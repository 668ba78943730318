using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class ConcreteCircularHollowMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircularHollow, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularHollowDto_v1>, IEntityDtoMapper
{
    /// <summary>
    /// Must equal this shape's key and version in GeneratedDtos.Registrations, because both are
    /// fixed literals and nothing in this mapper compares them.
    /// </summary>
    public string TypeId => "concrete-circular-hollow";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircularHollow);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularHollowDto_v1);

    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularHollowDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircularHollow source, IDtoCaptureContext context)
    {
        return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularHollowDto_v1
        {
            Id = source.Id,
            Diameter = source.Diameter,
            Thickness = source.Thickness,
        };
    }

    /// <summary>
    /// No check runs on the values. A record holding Diameter 500 and Thickness 0, or a Thickness
    /// larger than the Diameter, comes back as an entity with exactly those numbers.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircularHollow ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularHollowDto_v1 source, IDtoRestoreContext context)
    {
        return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircularHollow
        {
            Id = source.Id,
            Diameter = source.Diameter,
            Thickness = source.Thickness,
        };
    }

    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircularHollow entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularHollowDto_v1 source)
    {
    }
}
