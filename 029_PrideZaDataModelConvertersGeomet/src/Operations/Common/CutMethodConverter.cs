/*
 * Translates the physical model's cut method into the connection operation's cutting method, one
 * case per source value, with no state kept between calls.
 */
using System;
using PrideZa.DataModel.Connection.Operations;
using PhysicalEntities = PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations.Common;

public class CutMethodConverter
{
    public CuttingMethod Convert(PhysicalEntities.CutMethod source)
    {
        switch (source)
        {
            // Not_defined maps to None instead of throwing, so an unset method passes through as
            // an explicit no-method value.
            case PhysicalEntities.CutMethod.Not_defined:  return CuttingMethod.None;
            case PhysicalEntities.CutMethod.Rolled:       return CuttingMethod.Rolled;
            case PhysicalEntities.CutMethod.Cut:          return CuttingMethod.Cut;
            // The source's Ground maps to the differently spelled Grinded.
            case PhysicalEntities.CutMethod.Ground:       return CuttingMethod.Grinded;
            // Values outside the four listed throw ArgumentException.
            default:
                throw new ArgumentException($"Unsupported value of CutMethod was detected: {source}", nameof(source));
        }
    }
}
