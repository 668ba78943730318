#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Serialization.Dto.Checkbot;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class ResultClassItemMapper : IEntityDtoMapper<ResultClassItem, ResultClassItemDto_v1>
{
    public string TypeId => "result-class-item";

    public int Version => 1;

    public Type DomainType => typeof(ResultClassItem);

    public Type DtoType => typeof(ResultClassItemDto_v1);

    public ResultClassItemDto_v1 ToDto(ResultClassItem source, IDtoCaptureContext context)
    {
        return new ResultClassItemDto_v1
        {
            Id = source.Id,
            LoadItem = ((PrideZa.DataModel.Source.Analytical.Entities.Loading?)(source.LoadItem))?.Id
        };
    }

    public ResultClassItem ToDomain(ResultClassItemDto_v1 source, IDtoRestoreContext context)
    {
        return new ResultClassItem
        {
            Id = source.Id
        };
    }

    public void WireReferences(ResultClassItem entity, ResultClassItemDto_v1 source)
    {
        if (source.LoadItem.HasValue)
        {
            var resolvedLoadItem = source.LoadItem.GetValueOrDefault();
            // Sets the property named "LoadItem" on the entity and gives Loading as the type of
            // the referenced entity.
            EntityRestore.SetReferenceById((PrideZa.DataModel.Entity)entity, "LoadItem", resolvedLoadItem, typeof(PrideZa.DataModel.Source.Analytical.Entities.Loading));
        }
    }
}
