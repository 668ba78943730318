/*
 * The analytical members and elements of a structural model: 1D members with their elements, spans
 * of tapered members, 2D members with their elements. Nested items (nodes, cross-sections,
 * materials, elements) are imported through the context, so an item shared by several others is
 * converted once.
 */
using System;
using System.Linq;
using CI.DataModel;
using CI.StructModel.Structure;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.StructuralModel.Common;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.StructuralModel.Geometry3D;
using PrideZa.DataModel.Source.Analytical.Entities;
using Node = PrideZa.DataModel.Common.Entities.Node;
using MaterialBase = PrideZa.DataModel.Source.Materials.MaterialBase;
using Member1D = PrideZa.DataModel.Source.Analytical.Entities.Member1D;
using Member2D = PrideZa.DataModel.Source.Analytical.Entities.Member2D;
using Element1D = PrideZa.DataModel.Source.Analytical.Entities.Element1D;
using Element2D = PrideZa.DataModel.Source.Analytical.Entities.Element2D;
using Element2DType = PrideZa.DataModel.Source.Analytical.Entities.Element2DType;

namespace PrideZa.DataModel.Converters.StructuralModel.Analytical;

using CrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;

/// <summary>
/// A 1D element becomes a line or arc element between nodes imported from its segment's points. An
/// element without a name is named after the member passed as additional data ("B1_E3").
/// </summary>
public class Element1DConverter : ModelItemConverter<IElement1D, IModelItem, Element1D, Entity>
{
    private readonly LocalCoordinateSystemConverter _lcsConverter;
    private readonly IElement1DConverterLogger _logger;

    public Element1DConverter(LocalCoordinateSystemConverter lcsConverter, IElement1DConverterLogger logger)
    {
        _lcsConverter = lcsConverter;
        _logger = logger;
    }

    /// <summary>
    /// The name is built first, so every log entry for this element carries it, including a failure
    /// entry. Nodes are not created here but imported through the context from the segment's
    /// points. Any exception, from a missing segment to a failing node import, is logged once and
    /// rethrown unchanged.
    /// </summary>
    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        // A null obj and an obj of another type both end here with ArgumentNullException.
        var source = obj as IElement1D ?? throw new ArgumentNullException(nameof(obj));
        // An empty or null element name falls back to "E" plus the element id. The member's name
        // and an underscore are put in front only when the additional data is a member whose name
        // has at least one character. So element 7, passed with no member or with a member whose
        // name is empty, becomes "E7".
        string name = !string.IsNullOrEmpty(source.Name)
            ? source.Name
            : (additionalData is IMember1D { Name: { Length: > 0 } memberName } ? memberName + "_" : string.Empty) + "E" + source.Id;
        _logger.Element1DStarted(name);
        try
        {
            // A missing segment throws inside the try, so it is logged as a failure of this
            // element before it reaches the caller.
            var segment = source.LineSegment ?? throw new InvalidOperationException($"Element '{name}' has no segment.");
            // Only a CoordSystemByZup is converted with the segment handed along; every other
            // coordinate system goes through the one-argument overload.
            var lcs = segment.LocalCoordinateSystem is CI.Geometry3D.CoordSystemByZup zup
                ? _lcsConverter.Convert(zup, segment)
                : _lcsConverter.Convert(segment.LocalCoordinateSystem);
            // An arc segment keeps three nodes: start, intermediate and end. Every other segment
            // kind becomes a line element that keeps only its start and end points.
            Element1D element = segment switch
            {
                CI.Geometry3D.IArcSegment3D arc => new ArcElement
                {
                    Name = name,
                    LocalCoordinateSystem = lcs,
                    StartNode = ImportNode(ctx, arc.StartPoint),
                    NodeOnArc = ImportNode(ctx, arc.IntermedPoint),
                    EndNode = ImportNode(ctx, arc.EndPoint),
                },
                _ => new LineElement
                {
                    Name = name,
                    LocalCoordinateSystem = lcs,
                    StartNode = ImportNode(ctx, segment.StartPoint),
                    EndNode = ImportNode(ctx, segment.EndPoint),
                },
            };
            _logger.Element1DSucceeded(element.Id, name);
            return element;
        }
        catch (Exception ex)
        {
            // The failure is logged and the same exception is rethrown with its stack intact, so
            // callers still see the original error.
            _logger.Element1DFailed(ex);
            throw;
        }
    }

    /// <summary>
    /// Only points that are also model items can be imported. A plain geometric point, or null,
    /// throws InvalidCastException naming its type or "null".
    /// </summary>
    private static Node ImportNode(IConverterContext<IModelItem, Entity> ctx, CI.Geometry3D.IPoint3D point) =>
        point is IModelItem item
            ? ctx.Import<Node>(item)
            : throw new InvalidCastException($"A point of the element is not a model item but {point?.GetType().Name ?? "null"}.");
}

/// <summary>
/// A span of a tapered member, with the member as additional data: its sections lie on the member
/// axis as the cardinal point of the member's first element sets them.
/// </summary>
public class SpanConverter : ModelItemConverter<ISpan, IModelItem, Span, Entity>
{
    private readonly AlignmentConverter _alignmentConverter;
    private readonly ISpanConverterLogger _logger;

    public SpanConverter(AlignmentConverter alignmentConverter, ISpanConverterLogger logger)
    {
        _alignmentConverter = alignmentConverter;
        _logger = logger;
    }

    /// <summary>
    /// Both arguments are required: obj must be an ISpan and additionalData the member the span
    /// belongs to. A null throws ArgumentNullException, and a value of another type throws
    /// InvalidCastException from the casts below.
    /// </summary>
    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        ArgumentNullException.ThrowIfNull(obj);
        ArgumentNullException.ThrowIfNull(additionalData);
        var source = (ISpan)obj;
        var member = (IMember1D)additionalData;
        _logger.SpanStarted(source.StartPosition, source.EndPosition);
        try
        {
            // Begin and end cross-sections are imported through the context. The alignment reads
            // the cardinal points of the member's first element only. First throws
            // InvalidOperationException for a member with no elements, and that exception is
            // logged below.
            var span = new Span
            {
                StartPosition = source.StartPosition,
                EndPosition = source.EndPosition,
                StartCrossSection = ctx.Import<CrossSection>(source.CrossSectionBegin),
                EndCrossSection = ctx.Import<CrossSection>(source.CrossSectionEnd),
                Alignment = _alignmentConverter.Convert(member.Elements1D.First().CardinalPoints),
            };
            _logger.SpanSucceeded(span.Id, span.StartPosition, span.EndPosition);
            return span;
        }
        catch (Exception ex)
        {
            _logger.SpanFailed(ex);
            throw;
        }
    }
}

/// <summary>
/// A 1D member: its elements (imported with the member, which names unnamed ones), the cross-section,
/// rotation, eccentricity reference and insertion point of its first element, the eccentricity of
/// its first element's start and its last element's end, and the taper of a tapered member.
/// </summary>
public class Member1DConverter : ModelItemConverter<IMember1D, IModelItem, Member1D, Entity>
{
    private readonly Vector3DConverter _vectorConverter;
    private readonly EccentricityReferenceConverter _eccentricityReferenceConverter;
    private readonly InsertionPointsConverter _insertionPointsConverter;
    /// <summary>
    /// Held as the general converter interface but called directly, with the tapered member passed
    /// as both the object and the additional data.
    /// </summary>
    private readonly IAbstractConverter<IModelItem, Entity> _taperConverter;
    private readonly IMember1DConverterLogger _logger;

    public Member1DConverter(
        Vector3DConverter vectorConverter,
        EccentricityReferenceConverter eccentricityReferenceConverter,
        InsertionPointsConverter insertionPointsConverter,
        TaperConverter taperConverter,
        IMember1DConverterLogger logger)
    {
        _vectorConverter = vectorConverter;
        _eccentricityReferenceConverter = eccentricityReferenceConverter;
        _insertionPointsConverter = insertionPointsConverter;
        _taperConverter = taperConverter;
        _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        var source = obj as IMember1D ?? throw new ArgumentNullException(nameof(obj));
        _logger.Member1DStarted(source.Name);
        try
        {
            // A member needs at least one element; after this check, Last below cannot throw. With
            // a single element, first and last are the same element, so both eccentricities come
            // from it.
            IElement1D first = source.Elements1D.FirstOrDefault()
                ?? throw new InvalidOperationException($"Member '{source.Name}' has no elements.");
            IElement1D last = source.Elements1D.Last();
            // Only the first element's begin cross-section is read; its end cross-section and
            // those of later elements are not. A missing begin or end eccentricity passes a
            // default vector, not null, to the vector converter. The mirror flags come from the
            // member itself, not from an element.
            var member = new Member1D
            {
                Name = source.Name,
                Elements = source.Elements1D.Select(e => ctx.Import<Element1D>(e, source)).ToEntityList(),
                CrossSection = ctx.Import<CrossSection>(first.CrossSectionBegin),
                RotationLcsX = first.RotationRx,
                MirrorY = source.MirrorY,
                MirrorZ = source.MirrorZ,
                EccentricityBegin = _vectorConverter.Convert(first.EccentricityBegin?.Vector ?? default),
                EccentricityEnd = _vectorConverter.Convert(last.EccentricityEnd?.Vector ?? default),
                EccentricityReference = _eccentricityReferenceConverter.Convert(first.EccentricityReference),
                InsertionPoint = _insertionPointsConverter.Convert(first.CardinalPoints),
                // The taper is the member's own part, converted here rather than imported.
                Taper = source is CI.StructModel.Structure.IMemberTapered tapered
                    ? (Taper)_taperConverter.Convert(ctx, tapered, source)
                    : null,
            };
            _logger.Member1DSucceeded(member.Id, member.Name, member.Elements.Count);
            return member;
        }
        catch (Exception ex)
        {
            _logger.Member1DFailed(ex);
            throw;
        }
    }
}

public class Element2DTypeConverter
{
    /// <summary>
    /// Plate, shell and wall map by name. Any other value throws NotImplementedException naming it,
    /// and the 2D element converter logs that as a failure of the element.
    /// </summary>
    public Element2DType Convert(CI.StructModel.Structure.Element2DType source) => source switch
    {
        CI.StructModel.Structure.Element2DType.Plate => Element2DType.Plate,
        CI.StructModel.Structure.Element2DType.Shell => Element2DType.Shell,
        CI.StructModel.Structure.Element2DType.Wall => Element2DType.Wall,
        _ => throw new NotImplementedException($"Unsupported value of 'Element2DType' detected: {source}."),
    };
}

/// <summary>A 2D element: its region, thickness, eccentricity, kind and material.</summary>
public class Element2DConverter : ModelItemConverter<IElement2D, IModelItem, Element2D, Entity>
{
    private readonly Region3DConverter _regionConverter;
    private readonly Element2DTypeConverter _typeConverter;
    private readonly IElement2DConverterLogger _logger;

    public Element2DConverter(
        PolyLine3DConverter polyLineConverter,
        Point3DConverter pointConverter,
        Region3DConverter regionConverter,
        Element2DTypeConverter typeConverter,
        IElement2DConverterLogger logger)
    {
        _regionConverter = regionConverter;
        _typeConverter = typeConverter;
        _logger = logger;
    }

    /// <summary>
    /// The region goes straight through the region converter rather than the context, while the
    /// material is imported through the context. Thickness and the Z eccentricity are copied
    /// unchanged.
    /// </summary>
    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        var source = obj as IElement2D ?? throw new ArgumentNullException(nameof(obj));
        _logger.Element2DStarted(source.Name);
        try
        {
            var element = new Element2D
            {
                Name = source.Name,
                GeometricRegion = _regionConverter.Convert(source.GeometricRegion),
                Thickness = source.Thickness,
                EccentricityZ = source.EccentricityZ,
                ElementType = _typeConverter.Convert(source.ElementType),
                Material = ctx.Import<MaterialBase>(source.Material),
            };
            // The success log reads the outline's segment count. A region without an outline
            // therefore throws here, after the element is built, and is logged as a failure.
            _logger.Element2DSucceeded(element.Id, element.Name, element.GeometricRegion.Outline.Segments.Count);
            return element;
        }
        catch (Exception ex)
        {
            _logger.Element2DFailed(ex);
            throw;
        }
    }
}

public class Member2DConverter : ModelItemConverter<IMember2D, IModelItem, Member2D, Entity>
{
    private readonly IMember2DConverterLogger _logger;

    public Member2DConverter(IMember2DConverterLogger logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Each 2D element is imported through the context without additional data. An exception from
    /// an element import reaches the catch below and is logged as a failure of the member as well.
    /// </summary>
    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        var source = obj as IMember2D ?? throw new ArgumentNullException(nameof(obj));
        _logger.Member2DStarted(source.Name);
        try
        {
            var member = new Member2D
            {
                Name = source.Name,
                Elements2D = source.Elements2D.Select(e => ctx.Import<Element2D>(e)).ToEntityList(),
            };
            _logger.Member2DSucceeded(member.Id, member.Name, member.Elements2D.Count);
            return member;
        }
        catch (Exception ex)
        {
            _logger.Member2DFailed(ex);
            throw;
        }
    }
}
