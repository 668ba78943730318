/*
 * Converts a cast-in-place anchor shape by numeric cast, so the result is correct only while both
 * enums give every shape the same underlying number.
 */
using System;
using Entities = PrideZa.DataModel.Source.Physical.Entities;
using RsDetails = SyneLin.OpenModel.Detail;

namespace PrideZa.DataModel.Converters.Source.Common;
public class CastInPlaceAnchorShapeConverter : ISourceModelConverter<RsDetails.CastInPlaceAnchorShape, Entities.Fasteners.CastInPlaceAnchorShape>
{
    public Entities.Fasteners.CastInPlaceAnchorShape Convert(RsDetails.CastInPlaceAnchorShape source)
    {
        return (Entities.Fasteners.CastInPlaceAnchorShape)source;
    }
}
