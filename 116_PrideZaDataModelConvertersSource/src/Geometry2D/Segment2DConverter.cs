/*
 * Converts a segment of an exchange-model 2D polyline into an internal segment; the open model
 * knows straight segments only.
 */
using OpenLineSegment2D = SyneLin.OpenModel.Geometry2D.LineSegment2D;
using OpenSegment2D = SyneLin.OpenModel.Geometry2D.Segment2D;
using LineSegment2D = PrideZa.DataModel.Common.Geometry2D.LineSegment2D;
using Segment2D = PrideZa.DataModel.Common.Geometry2D.Segment2D;

namespace PrideZa.DataModel.Converters.Source.Geometry2D;

/// <summary>
/// Converter of <see cref="OpenSegment2D"/> to <see cref="Segment2D"/>.
/// </summary>
public class Segment2DConverter : ISourceModelConverter<OpenSegment2D, Segment2D>
{
	private readonly Point2DConverter _pointConverter;

	public Segment2DConverter(Point2DConverter pointConverter)
	{
		_pointConverter = pointConverter;
	}

	public Segment2D Convert(OpenSegment2D source)
	{
		return source switch
		{
			OpenLineSegment2D line => new LineSegment2D { EndPoint = _pointConverter.Convert(line.EndPoint) },
			null => throw new ArgumentNullException(nameof(source)),
			_ => throw new NotSupportedException($"Conversion of a 2D segment of type {source.GetType().Name} is not supported."),
		};
	}
}
