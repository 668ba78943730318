/*
 * Converts a bolt shear type by numeric cast, relying on both enums giving each member the same
 * underlying number.
 */
using System;
using Entities = PrideZa.DataModel.Source.Physical.Entities;
using RsParams = SyneLin.OpenModel.Parameters;

namespace PrideZa.DataModel.Converters.Source.Common;

public class BoltInteractionConverter : ISourceModelConverter<RsParams.BoltShearType, Entities.BoltShearType>
{
    public Entities.BoltShearType Convert(RsParams.BoltShearType source)
    {
        return (Entities.BoltShearType)source;
    }
}
