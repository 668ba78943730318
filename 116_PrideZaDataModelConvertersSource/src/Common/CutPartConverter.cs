/*
 * Converts a cut part by numeric cast, which keeps the underlying number, so both enums must
 * assign every member the same value.
 */
using SyneLin.OpenModel.Connection;
using OldPhysicalEntities = PrideZa.DataModel.Source.Physical.Entities;
using RsConnection = SyneLin.OpenModel.Connection;

namespace PrideZa.DataModel.Converters.Source.Common;
public class CutPartConverter : ISourceModelConverter<RsConnection.CutPart, OldPhysicalEntities.CutPart>
{
    public OldPhysicalEntities.CutPart Convert(RsConnection.CutPart source)
    {
        return (OldPhysicalEntities.CutPart)source;
    }
}
