/*
 * Converts an exchange-model line or arc segment into an internal segment. Its points are
 * references that must resolve to points.
 */
using SyneLin.OpenModel;
using OpenArcSegment3D = SyneLin.OpenModel.Geometry3D.ArcSegment3D;
using OpenLineSegment3D = SyneLin.OpenModel.Geometry3D.LineSegment3D;
using OpenPoint3D = SyneLin.OpenModel.Geometry3D.Point3D;
using OpenSegment3D = SyneLin.OpenModel.Geometry3D.Segment3D;
using ArcSegment3D = PrideZa.DataModel.Common.Geometry3D.ArcSegment3D;
using LineSegment3D = PrideZa.DataModel.Common.Geometry3D.LineSegment3D;
using Segment3D = PrideZa.DataModel.Common.Geometry3D.Segment3D;

namespace PrideZa.DataModel.Converters.Source.Geometry3D;

/// <summary>
/// Converter of <see cref="OpenSegment3D"/> to <see cref="Segment3D"/>.
/// </summary>
public class Segment3DConverter : ISourceModelConverter<OpenSegment3D, Segment3D>
{
	/// <summary>
	/// Converts each point a segment references once its reference has been unwrapped.
	/// </summary>
	private readonly Point3DConverter _pointConverter;

	public Segment3DConverter(Point3DConverter pointConverter)
	{
		_pointConverter = pointConverter;
	}

	/// <summary>
	/// Line segments convert their start and end. Arc segments also convert arc.Point as the point
	/// on the arc. A null segment throws ArgumentNullException and any other subtype
	/// NotSupportedException.
	/// </summary>
	public Segment3D Convert(OpenSegment3D source)
	{
		return source switch
		{
			OpenLineSegment3D line => new LineSegment3D
			{
				StartPoint = ConvertPoint(line.StartPoint),
				EndPoint = ConvertPoint(line.EndPoint),
			},
			OpenArcSegment3D arc => new ArcSegment3D
			{
				StartPoint = ConvertPoint(arc.StartPoint),
				EndPoint = ConvertPoint(arc.EndPoint),
				PointOnArc = ConvertPoint(arc.Point),
			},
			null => throw new ArgumentNullException(nameof(source)),
			_ => throw new NotSupportedException($"Conversion of a segment of type {source.GetType().Name} is not supported."),
		};
	}

	/// <summary>
	/// Every segment point is a ReferenceElement. Its Element must be an open-model Point3D, or the
	/// conversion of the whole segment fails.
	/// </summary>
	private PrideZa.DataModel.Common.Geometry3D.Point3D ConvertPoint(ReferenceElement reference)
	{
		if (reference?.Element is OpenPoint3D point)
		{
			return _pointConverter.Convert(point);
		}

		// A null reference, a null Element or any other element type all end here. The message
		// names the type found, or "null".
		throw new InvalidCastException($"ReferenceElement.Element is not a point but {reference?.Element?.GetType().Name ?? "null"}.");
	}
}
