using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class ConcreteCircularMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircular, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularDto_v1>, IEntityDtoMapper
{
    /// <summary>
    /// Must match the "concrete-circular" entry and its version 1 in GeneratedDtos.Registrations,
    /// and must differ from the hollow circle's key even though the two shapes share Diameter.
    /// </summary>
    public string TypeId => "concrete-circular";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircular);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularDto_v1);

    /// <summary>
    /// The context parameter is never read, so the record depends only on source. Two calls with
    /// the same shape give equal field values.
    /// </summary>
    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircular source, IDtoCaptureContext context)
    {
        return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularDto_v1
        {
            Id = source.Id,
            Diameter = source.Diameter,
        };
    }

    public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircular ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularDto_v1 source, IDtoRestoreContext context)
    {
        return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircular
        {
            Id = source.Id,
            Diameter = source.Diameter,
        };
    }

    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteCircular entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularDto_v1 source)
    {
    }
}
