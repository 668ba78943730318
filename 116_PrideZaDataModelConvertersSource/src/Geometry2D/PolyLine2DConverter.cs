/*
 * Converts an exchange-model 2D polyline into an internal one: its start point and its segments,
 * in source order.
 */
using OpenPolyLine2D = SyneLin.OpenModel.Geometry2D.PolyLine2D;
using PolyLine2D = PrideZa.DataModel.Common.Geometry2D.PolyLine2D;

namespace PrideZa.DataModel.Converters.Source.Geometry2D;

/// <summary>
/// Converter of <see cref="OpenPolyLine2D"/> to <see cref="PolyLine2D"/>.
/// </summary>
public class PolyLine2DConverter : ISourceModelConverter<OpenPolyLine2D, PolyLine2D>
{
	private readonly Point2DConverter _pointConverter;
	private readonly Segment2DConverter _segmentConverter;

	public PolyLine2DConverter(Point2DConverter pointConverter, Segment2DConverter segmentConverter)
	{
		_pointConverter = pointConverter;
		_segmentConverter = segmentConverter;
	}

	public PolyLine2D Convert(OpenPolyLine2D source)
	{
		ArgumentNullException.ThrowIfNull(source);
		return new PolyLine2D
		{
			StartPoint = _pointConverter.Convert(source.StartPoint),
			Segments = (source.Segments ?? []).Select(_segmentConverter.Convert).ToList(),
		};
	}
}
