/*
 * Maps a concrete L section's Id, Height, Width, FlangeThickness and WebThickness to
 * ConcreteLDto_v1 and back without conversion, under the key "concrete-l" at version 1.
 * WireReferences then receives the restored entity and does nothing.
 */
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class ConcreteLMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteL, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLDto_v1>, IEntityDtoMapper
{
    /// <summary>
    /// Must equal the "concrete-l" key and version in GeneratedDtos.Registrations. This key, not
    /// the data, is what separates an L from an inverted L with the same four dimensions.
    /// </summary>
    public string TypeId => "concrete-l";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteL);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLDto_v1);

    /// <summary>
    /// The context parameter is never read, so the record depends only on the five members of
    /// source.
    /// </summary>
    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteL source, IDtoCaptureContext context)
    {
        return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLDto_v1
        {
            Id = source.Id,
            Height = source.Height,
            Width = source.Width,
            FlangeThickness = source.FlangeThickness,
            WebThickness = source.WebThickness,
        };
    }

    /// <summary>
    /// Restores each member exactly as stored. A Width of 0 or a FlangeThickness larger than Height
    /// passes through without a check.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteL ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLDto_v1 source, IDtoRestoreContext context)
    {
        return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteL
        {
            Id = source.Id,
            Height = source.Height,
            Width = source.Width,
            FlangeThickness = source.FlangeThickness,
            WebThickness = source.WebThickness,
        };
    }

    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteL entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLDto_v1 source)
    {
    }
}
