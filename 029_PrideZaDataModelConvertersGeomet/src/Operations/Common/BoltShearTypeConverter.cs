/*
 * Maps the physical model's bolt shear type onto the connection grid's shear transfer mode with
 * one stateless switch, so any new source value must get its own case here or it will throw.
 */
using System;
using PrideZa.DataModel.Connection.Grids;
using PhysicalEntities = PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations.Common;

public class BoltShearTypeConverter
{
    public BoltShearTransfer Convert(PhysicalEntities.BoltShearType source)
    {
        switch (source)
        {
            case PhysicalEntities.BoltShearType.BoltShearPlane:      return BoltShearTransfer.Standard;
            // BoltShearPlaneSlip also maps to Standard, so after conversion it can no longer be
            // told apart from BoltShearPlane.
            case PhysicalEntities.BoltShearType.BoltShearPlaneSlip:  return BoltShearTransfer.Standard;
            case PhysicalEntities.BoltShearType.BoltKnife:           return BoltShearTransfer.Knife;
            // Any other value, including an integer cast to the enum that names no member, throws
            // ArgumentException instead of falling back to a default.
            default:
                throw new ArgumentException($"Unsupported value of BoltShearType was detected: {source}", nameof(source));
        }
    }
}
