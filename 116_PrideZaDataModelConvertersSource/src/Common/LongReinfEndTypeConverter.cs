/*
 * Converts a LongReinfEndType by numeric cast, so both enums must keep the same underlying number
 * for each member.
 */
using System;
using Entities = PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using RsDetails = SyneLin.OpenModel.Detail;

namespace PrideZa.DataModel.Converters.Source.Common;
public class LongReinfEndTypeConverter : ISourceModelConverter<RsDetails.LongReinfEndType, Entities.LongReinfEndType>
{
    public Entities.LongReinfEndType Convert(RsDetails.LongReinfEndType source)
    {
        return (Entities.LongReinfEndType)source;
    }
}
