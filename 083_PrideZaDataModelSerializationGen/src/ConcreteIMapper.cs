using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class ConcreteIMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteI, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIDto_v1>, IEntityDtoMapper
{
    /// <summary>
    /// Must equal the "concrete-i" key and version 1 in GeneratedDtos.Registrations. A shape with
    /// no haunches is still stored under this key, not under "concrete-i-haunched".
    /// </summary>
    public string TypeId => "concrete-i";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteI);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIDto_v1);

    /// <summary>
    /// The context parameter is not read. Each of the seven members goes straight across, so a
    /// Height of 900 stays 900 in the record.
    /// </summary>
    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteI source, IDtoCaptureContext context)
    {
        return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIDto_v1
        {
            Id = source.Id,
            Height = source.Height,
            TopFlangeWidth = source.TopFlangeWidth,
            BottomFlangeWidth = source.BottomFlangeWidth,
            TopFlangeThickness = source.TopFlangeThickness,
            BottomFlangeThickness = source.BottomFlangeThickness,
            WebThickness = source.WebThickness,
        };
    }

    /// <summary>
    /// Builds a new entity from the record with no validation, so zero or negative thicknesses
    /// arrive in the entity unchanged.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteI ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIDto_v1 source, IDtoRestoreContext context)
    {
        return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteI
        {
            Id = source.Id,
            Height = source.Height,
            TopFlangeWidth = source.TopFlangeWidth,
            BottomFlangeWidth = source.BottomFlangeWidth,
            TopFlangeThickness = source.TopFlangeThickness,
            BottomFlangeThickness = source.BottomFlangeThickness,
            WebThickness = source.WebThickness,
        };
    }

    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteI entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIDto_v1 source)
    {
    }
}
