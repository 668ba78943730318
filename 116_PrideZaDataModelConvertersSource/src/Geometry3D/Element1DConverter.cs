/*
 * Converts a one-dimensional exchange element into an internal line or arc element. The element's
 * segment reference must resolve to a line or arc segment. Its coordinate system is converted by
 * the injected local coordinate system converter. Its end points, and the mid point for an arc,
 * are imported as nodes through the converter context. A member passed as additional data supplies
 * a name prefix when the element itself has no name.
 */
using System;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.Source.Analytical.Entities;
using Element1D = SyneLin.OpenModel.Model.Element1D;
using Member1D = SyneLin.OpenModel.Model.Member1D;

namespace PrideZa.DataModel.Converters.Source.Geometry3D;

/// <summary>
/// Converts <see cref="SyneLin.OpenModel.Model.Element1D"/> to <see cref="PrideZa.DataModel.Source.Analytical.Entities.Element1D"/>.
/// </summary>
/// <remarks>
/// This converter handles the conversion of 1D elements from the OpenModel format to the internal DataModel format.
/// It performs the following operations:
/// <list type="bullet">
/// <item><description>Extracts the element name, using the source name if available, otherwise generating one from the member name and element ID.</description></item>
/// <item><description>Converts the segment geometry (line or arc) to the corresponding analytical model segment.</description></item>
/// <item><description>Converts the local coordinate system from the segment.</description></item>
/// <item><description>Extracts and converts the start and end nodes from the segment.</description></item>
/// </list>
/// Only <see cref="SyneLin.OpenModel.Geometry3D.LineSegment3D"/> and <see cref="SyneLin.OpenModel.Geometry3D.ArcSegment3D"/> segments are supported.
/// </remarks>
public class Element1DConverter : ModelItemConverter<Element1D, OpenElementId, PrideZa.DataModel.Source.Analytical.Entities.Element1D, Entity>
{
	private readonly LocalCoordinateSystemConverter _localCoordinateSystemConverter;

	/// <summary>
	/// Initializes a new instance of the <see cref="Element1DConverter"/> class.
	/// </summary>
	/// <param name="localCoordinateSystemConverter">Converter for local coordinate systems.</param>
	public Element1DConverter(LocalCoordinateSystemConverter localCoordinateSystemConverter)
	{
		_localCoordinateSystemConverter = localCoordinateSystemConverter;
	}

	/// <inheritdoc/>
	protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
	{
		// This direct cast throws InvalidCastException for any other object type.
		var source = (Element1D)obj;
		string name = GetElementName(source, additionalData);

		// The segment reference is resolved once to pick the branch, and again inside each branch
		// to read its coordinate system. Any other segment type throws NotImplementedException.
		return GetSegment(source.Segment) switch
		{
			LineSegment3D lineSegment => new LineElement
			{
				LocalCoordinateSystem = _localCoordinateSystemConverter.Convert(GetSegment(source.Segment).LocalCoordinateSystem),
				Name = name,
				StartNode = ctx.Import<Node>(GetPoint(lineSegment.StartPoint)),
				EndNode = ctx.Import<Node>(GetPoint(lineSegment.EndPoint)),
			},
			ArcSegment3D arcSegment => new ArcElement
			{
				LocalCoordinateSystem = _localCoordinateSystemConverter.Convert(GetSegment(source.Segment).LocalCoordinateSystem),
				Name = name,
				StartNode = ctx.Import<Node>(GetPoint(arcSegment.StartPoint)),
				NodeOnArc = ctx.Import<Node>(GetPoint(arcSegment.Point)),
				EndNode = ctx.Import<Node>(GetPoint(arcSegment.EndPoint)),
			},
			_ => throw new NotImplementedException($"Conversion for segment of type {source.Segment.GetType().Name} is not implemented."),
		};
	}

	/// <summary>
	/// A non-empty source name is always used as it is. Only unnamed elements get a generated name.
	/// </summary>
	private string GetElementName(Element1D source, object? additionalData)
	{
		if (!string.IsNullOrEmpty(source.Name))
		{
			return source.Name;
		}

		string memberNamePart = string.Empty;
		// The prefix is used only when additionalData is a Member1D with a non-empty name. Any
		// other additional data is ignored.
		if (additionalData is Member1D member1D && !string.IsNullOrEmpty(member1D.Name))
		{
			memberNamePart = member1D.Name + "_";
		}

		// With member "B1" and element Id 3, the name is "B1_E3". Without a usable member name, it
		// is "E3".
		return $"{memberNamePart}E{source.Id}";
	}

	private Segment3D GetSegment(ReferenceElement reference)
	{
		if (reference.Element is Segment3D segment)
		{
			return segment;
		}

		// A reference with no element reports "null" as the type name in the message.
		throw new InvalidCastException($"ReferenceElement.Element is not a Segment3D but {reference.Element?.GetType().Name ?? "null"}.");
	}

	/// <summary>
	/// Node references must resolve to a Point3D before they are passed to ctx.Import. Anything
	/// else throws.
	/// </summary>
	private Point3D GetPoint(ReferenceElement reference)
	{
		if (reference.Element is Point3D point)
		{
			return point;
		}

		throw new InvalidCastException($"ReferenceElement.Element is not a point but {reference.Element?.GetType().Name ?? "null"}.");
	}
}
