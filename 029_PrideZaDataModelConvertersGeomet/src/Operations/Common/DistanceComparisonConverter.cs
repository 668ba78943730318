/*
 * Chooses the cutting plane from a distance comparison in a stateless switch: Greater gives the
 * start plane and Less gives the end plane.
 */
using System;
using PrideZa.DataModel.Connection.Operations;
using PhysicalEntities = PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations.Common;

public class DistanceComparisonConverter
{
    public CuttingPlane Convert(PhysicalEntities.DistanceComparison source)
    {
        switch (source)
        {
            case PhysicalEntities.DistanceComparison.Greater: return CuttingPlane.Start;
            case PhysicalEntities.DistanceComparison.Less:    return CuttingPlane.End;
            // Every value other than Greater and Less throws ArgumentException, so callers must
            // not pass any other comparison value.
            default:
                throw new ArgumentException($"Unsupported value of DistanceComparison was detected: {source}", nameof(source));
        }
    }
}
