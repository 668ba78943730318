/*
 * Converts a washer plate shape by numeric cast; the result is the internal member whose
 * underlying number equals the source's.
 */
using System;
using Entities = PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using RsDetails = SyneLin.OpenModel.Detail;

namespace PrideZa.DataModel.Converters.Source.Common;
public class WasherPlateShapeConverter : ISourceModelConverter<RsDetails.WasherPlateShape, Entities.WasherPlateShape>
{
    public Entities.WasherPlateShape Convert(RsDetails.WasherPlateShape source)
    {
        return (Entities.WasherPlateShape)source;
    }
}
