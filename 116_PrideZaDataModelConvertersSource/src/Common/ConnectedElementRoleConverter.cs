/*
 * Derives a connected element's role from two flags on the beam data; the negative flag is tested
 * first, so a beam flagged both negative and added becomes NegativeObject.
 */
using System;
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Source.Physical.Entities;
using RsConnection = SyneLin.OpenModel.Connection;

namespace PrideZa.DataModel.Converters.Source.Common;

public class ConnectedElementRoleConverter : ISourceModelConverter<RsConnection.BeamData, ConnectedElementRole>
{
    public ConnectedElementRole Convert(BeamData source)
    {
        if (source.IsNegativeObject)
        {
            return ConnectedElementRole.NegativeObject;
        }

        return source.IsAdded ? ConnectedElementRole.AddedObject : ConnectedElementRole.Standard;
    }
}
