using System;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class ConcreteIHaunchedMapper : IEntityDtoMapper<PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteIHaunched, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIHaunchedDto_v1>, IEntityDtoMapper
{
    /// <summary>
    /// Pairs with the fourth entry of GeneratedDtos.Registrations, and this class is the fourth
    /// mapper in EntityMappers.
    /// </summary>
    public string TypeId => "concrete-i-haunched";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteIHaunched);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIHaunchedDto_v1);

    public PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIHaunchedDto_v1 ToDto(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteIHaunched source, IDtoCaptureContext context)
    {
        return new PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIHaunchedDto_v1
        {
            Id = source.Id,
            Height = source.Height,
            TopFlangeWidth = source.TopFlangeWidth,
            BottomFlangeWidth = source.BottomFlangeWidth,
            TopFlangeThickness = source.TopFlangeThickness,
            BottomFlangeThickness = source.BottomFlangeThickness,
            WebThickness = source.WebThickness,
            TopFlangeHaunch = source.TopFlangeHaunch,
            BottomFlangeHaunch = source.BottomFlangeHaunch,
        };
    }

    /// <summary>
    /// Values pass through without any check. For example, a TopFlangeHaunch of 0 or a web
    /// thickness wider than both flanges is restored exactly as stored.
    /// </summary>
    public PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteIHaunched ToDomain(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIHaunchedDto_v1 source, IDtoRestoreContext context)
    {
        return new PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteIHaunched
        {
            Id = source.Id,
            Height = source.Height,
            TopFlangeWidth = source.TopFlangeWidth,
            BottomFlangeWidth = source.BottomFlangeWidth,
            TopFlangeThickness = source.TopFlangeThickness,
            BottomFlangeThickness = source.BottomFlangeThickness,
            WebThickness = source.WebThickness,
            TopFlangeHaunch = source.TopFlangeHaunch,
            BottomFlangeHaunch = source.BottomFlangeHaunch,
        };
    }

    public void WireReferences(PrideZa.DataModel.CrossSections.Shapes.Concrete.ConcreteIHaunched entity, PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIHaunchedDto_v1 source)
    {
    }
}
