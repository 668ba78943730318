/*
 * Converts a distance comparison by numeric cast; any underlying number passes through unchanged,
 * so both enums must number their members identically.
 */
using SyneLin.OpenModel.Connection;
using OldConnectivity = PrideZa.DataModel.Source.Physical.Entities;
using RsConnection = SyneLin.OpenModel.Connection;

namespace PrideZa.DataModel.Converters.Source.Common;

public class DistanceComparisonConverter : ISourceModelConverter<RsConnection.DistanceComparison, OldConnectivity.DistanceComparison>
{
    public OldConnectivity.DistanceComparison Convert(RsConnection.DistanceComparison source)
    {
        return (OldConnectivity.DistanceComparison)source;
    }
}
