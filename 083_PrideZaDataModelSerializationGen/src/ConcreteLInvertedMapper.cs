/*
 * Converts an inverted concrete L section to ConcreteLInvertedDto_v1 and back, copying Id, Height,
 * Width, FlangeThickness and WebThickness unchanged, under the key "concrete-l-inverted" at
 * version 1. It carries the same four dimensions as the plain L mapper. The two shapes are
 * therefore told apart only by their type and key, not by their data.
 */
using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class ConcreteLInvertedMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteLInverted, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLInvertedDto_v1>, IEntityDtoMapper
{
    /// <summary>
    /// Must match the "concrete-l-inverted" entry and its version 1 in GeneratedDtos.Registrations.
    /// </summary>
    public string TypeId => "concrete-l-inverted";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteLInverted);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLInvertedDto_v1);

    /// <summary>
    /// The context parameter is unused. For example, Height 600, Width 400, FlangeThickness 150 and
    /// WebThickness 200 go into the record as those same four numbers.
    /// </summary>
    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLInvertedDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteLInverted source, IDtoCaptureContext context)
    {
        return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLInvertedDto_v1
        {
            Id = source.Id,
            Height = source.Height,
            Width = source.Width,
            FlangeThickness = source.FlangeThickness,
            WebThickness = source.WebThickness,
        };
    }

    /// <summary>
    /// No value is checked or converted, so a restored entity holds exactly what the record stored,
    /// zeros included.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteLInverted ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLInvertedDto_v1 source, IDtoRestoreContext context)
    {
        return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteLInverted
        {
            Id = source.Id,
            Height = source.Height,
            Width = source.Width,
            FlangeThickness = source.FlangeThickness,
            WebThickness = source.WebThickness,
        };
    }

    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteLInverted entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLInvertedDto_v1 source)
    {
    }
}
