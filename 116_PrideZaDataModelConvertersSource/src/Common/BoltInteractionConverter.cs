/*
 * Converts a bolt shear type by name: a friction (slip-resistant) grid takes its shear in slip
 * resistant planes, every other kind in bearing shear planes.
 */
using System;
using Entities = PrideZa.DataModel.Source.Physical.Entities;
using RsParams = SyneLin.OpenModel.Parameters;

namespace PrideZa.DataModel.Converters.Source.Common;

public class BoltInteractionConverter : ISourceModelConverter<RsParams.BoltShearType, Entities.BoltShearType>
{
    public Entities.BoltShearType Convert(RsParams.BoltShearType source)
    {
        return source == RsParams.BoltShearType.FRICTION ? Entities.BoltShearType.BoltShearPlaneSlip : Entities.BoltShearType.BoltShearPlane;
    }
}
