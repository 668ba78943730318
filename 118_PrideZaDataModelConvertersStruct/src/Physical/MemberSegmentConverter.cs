/*
 * Converts a CI one-dimensional element into a PrideZa MemberSegment. The start and end
 * cross-sections are resolved through the converter context's Import. The local coordinate system,
 * line segment, insertion point, eccentricities and eccentricity reference are converted directly
 * by the helper converters held in fields. The logger brackets each conversion with a start call
 * naming the element and a success call carrying the new segment's Id.
 */
using System;
using PrideZa.DataModel.Converters.StructuralModel.Common;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Physical;
using PrideZa.DataModel.Converters.StructuralModel.Geometry3D;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.StructuralModel.Physical;

// Inside the namespace, so that it wins over the namespace ...StructuralModel.CrossSection.
using CrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;

public class MemberSegmentConverter : ModelItemConverter<CI.StructModel.Structure.IElement1D,
    CI.DataModel.IModelItem, MemberSegment, PrideZa.DataModel.Entity>
{
    private readonly LocalCoordinateSystemConverter _lcsConverter;
    private readonly Segment3DConverter _segment3DConverter;
    private readonly InsertionPointsConverter _insertionPointsConverter;
    private readonly Vector3DConverter _vector3DConverter;
    private readonly EccentricityReferenceConverter _eccentricityReferenceConverter;
    private readonly ISmMemberSegmentConverterLogger _logger;
    

    public MemberSegmentConverter(
        LocalCoordinateSystemConverter lcsConverter,
        Segment3DConverter segment3DConverter,
        InsertionPointsConverter insertionPointsConverter,
        Vector3DConverter vector3DConverter,
        EccentricityReferenceConverter eccentricityReferenceConverter, ISmMemberSegmentConverterLogger logger)
    {
        _lcsConverter = lcsConverter;
        _segment3DConverter = segment3DConverter;
        _insertionPointsConverter = insertionPointsConverter;
        _vector3DConverter = vector3DConverter;
        _eccentricityReferenceConverter = eccentricityReferenceConverter;
        _logger = logger;
    }

    protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<CI.DataModel.IModelItem, PrideZa.DataModel.Entity> ctx, CI.DataModel.IModelItem obj, object additionalData = null)
    {
        // This is a direct cast, not as. An object of another type throws InvalidCastException,
        // and the ?? guard only fires when obj is null.
        var source = (CI.StructModel.Structure.IElement1D)obj
                     ?? throw new ArgumentNullException("source");

        _logger.MemberSegmentStarted(source.Name);

        PrideZa.DataModel.Common.Geometry3D.LocalCoordinateSystem lcs;
        // A CoordSystemByZup system goes to the overload that also receives the line segment; any
        // other system type uses the single-argument overload.
        if (source.LineSegment.LocalCoordinateSystem is CI.Geometry3D.CoordSystemByZup zupLcs)
            lcs = _lcsConverter.Convert(zupLcs, source.LineSegment);
        else
            lcs = _lcsConverter.Convert(source.LineSegment.LocalCoordinateSystem);

        MemberSegment item = new MemberSegment()
                      {
                          StartCrossSection = ctx.Import<CrossSection>(source.CrossSectionBegin),
                          EndCrossSection = ctx.Import<CrossSection>(source.CrossSectionEnd),
                          Lcs = lcs,
                          Segment = _segment3DConverter.Convert(source.LineSegment),
                          InsertionPoint = _insertionPointsConverter.Convert(source.CardinalPoints),
                          EccentricityBegin = _vector3DConverter.Convert(source.EccentricityBegin.Vector),
                          EccentricityEnd = _vector3DConverter.Convert(source.EccentricityEnd.Vector),
                          EccentricityReference = _eccentricityReferenceConverter.Convert(source.EccentricityReference)
                      };
        var ms = item;
        // The success log reads Id from the new segment and passes the cardinal points as their
        // ToString text.
        _logger.MemberSegmentSucceeded(ms.Id, source.Name, source.CardinalPoints.ToString());
        return ms;
    }
}
