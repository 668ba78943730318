/*
 * Converts an anchor type by a plain numeric cast, so each member must keep the same underlying
 * number in both enums.
 */
using System;
using Entities = PrideZa.DataModel.Source.Physical.Entities;
using RsParams = SyneLin.OpenModel.Parameters;

namespace PrideZa.DataModel.Converters.Source.Common;

public class AnchorTypeConverter : ISourceModelConverter<RsParams.AnchorType, Entities.AnchorType>
{
    public Entities.AnchorType Convert(RsParams.AnchorType source)
    {
        return (Entities.AnchorType)source;
    }
}
