/*
 * Converts an eccentricity reference by numeric cast, so a source member maps to whichever
 * internal member shares its underlying number.
 */
using System;
using SyneLin.OpenModel.Model;
using PrideZa.DataModel.Common.Enums;
using RsModel = SyneLin.OpenModel.Model;

namespace PrideZa.DataModel.Converters.Source.Common;
public class EccentricityReferenceConverter : ISourceModelConverter<RsModel.EccentricityReference, DataModel.Common.Enums.EccentricityReference>
{
    public DataModel.Common.Enums.EccentricityReference Convert(RsModel.EccentricityReference source)
    {
        return (DataModel.Common.Enums.EccentricityReference)source;
    }
}
