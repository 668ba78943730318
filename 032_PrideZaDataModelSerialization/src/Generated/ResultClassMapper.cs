#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Serialization.Dto.Checkbot;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class ResultClassMapper : IEntityDtoMapper<ResultClass, ResultClassDto_v1>
{
    public string TypeId => "result-class";

    public int Version => 1;

    public Type DomainType => typeof(ResultClass);

    public Type DtoType => typeof(ResultClassDto_v1);

    public ResultClassDto_v1 ToDto(ResultClass source, IDtoCaptureContext context)
    {
        var dto = new ResultClassDto_v1();
        dto.Id = source.Id;
        dto.Name = source.Name;
        dto.Description = source.Description;
        var itemsIds = new List<Guid>();
        foreach (var item in source.Items)
        {
            itemsIds.Add(item.Id);
        }
        dto.Items = itemsIds;
        return dto;
    }

    public ResultClass ToDomain(ResultClassDto_v1 source, IDtoRestoreContext context)
    {
        // A null item list in the record loads as an empty list, and ids are added in stored
        // order.
        var itemsCollection = PrideZa.DataModel.Collections.EntityList<PrideZa.DataModel.Checkbot.ResultClassItem>.Empty;
        if (source.Items != null)
        {
            foreach (var itemId in source.Items)
            {
                itemsCollection = itemsCollection.AddReference(itemId, typeof(PrideZa.DataModel.Checkbot.ResultClassItem));
            }
        }
        return new ResultClass
        {
            Id = source.Id,
            Name = source.Name ?? throw new DtoFormatException("'result-class' is missing the required member 'Name'."),
            Description = source.Description ?? string.Empty,
            Items = itemsCollection
        };
    }

    public void WireReferences(ResultClass entity, ResultClassDto_v1 source)
    {
    }
}
