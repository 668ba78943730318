/*
 * Converts a cut method by numeric cast; a value passes through as its underlying number, so both
 * enums must number their members alike.
 */
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Common.Enums;
using OldPhysicalEntities = PrideZa.DataModel.Source.Physical.Entities;
using RsConnection = SyneLin.OpenModel.Connection;

namespace PrideZa.DataModel.Converters.Source.Common;
public class CutMethodConverter : ISourceModelConverter<RsConnection.CutMethod, OldPhysicalEntities.CutMethod>
{
    public OldPhysicalEntities.CutMethod Convert(RsConnection.CutMethod source)
    {
        return (OldPhysicalEntities.CutMethod)source;
    }
}
