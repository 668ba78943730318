/*
 * Maps a cut orientation by named case rather than by cast, so the target enum's numbering does
 * not matter here.
 */
using System;
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Common.Enums;
using OldEntities = PrideZa.DataModel.Source.Physical.Entities;
using RsConnection = SyneLin.OpenModel.Connection;

namespace PrideZa.DataModel.Converters.Source.Common;
public class CutOrientationConverter : ISourceModelConverter<RsConnection.CutOrientation, OldEntities.CutOrientation>
{
    public OldEntities.CutOrientation Convert(RsConnection.CutOrientation source)
    {
        // Rotated and Standard both produce ClockwiseRotatedProfile, only Vertical produces
        // VerticalProfile, and any other value throws ArgumentException naming the source
        // parameter and its value.
        switch (source)
        {
            case RsConnection.CutOrientation.Rotated:
                return OldEntities.CutOrientation.ClockwiseRotatedProfile;
            case RsConnection.CutOrientation.Standard:
                return OldEntities.CutOrientation.ClockwiseRotatedProfile;
            case RsConnection.CutOrientation.Vertical:
                return OldEntities.CutOrientation.VerticalProfile;
            default:
                throw new ArgumentException($"Unsupported value of CutOrientation was detected: {source}", nameof(source));
        }
    }
}
