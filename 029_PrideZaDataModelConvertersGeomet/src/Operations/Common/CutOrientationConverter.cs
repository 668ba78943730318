/*
 * Turns a cut orientation into the axis of the cutting direction, and accepts only the two
 * orientations handled in the switch.
 */
using System;
using PrideZa.DataModel.Connection.Operations;
using PhysicalEntities = PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations.Common;

public class CutOrientationConverter
{
    public CuttingDirection Convert(PhysicalEntities.CutOrientation source)
    {
        switch (source)
        {
            case PhysicalEntities.CutOrientation.CutLeft:   return CuttingDirection.X;
            case PhysicalEntities.CutOrientation.CutBottom: return CuttingDirection.Y;
            // Any orientation other than CutLeft and CutBottom throws ArgumentException, so an
            // unhandled value never silently becomes an axis.
            default:
                throw new ArgumentException($"Unsupported value of CutOrientation was detected: {source}", nameof(source));
        }
    }
}
