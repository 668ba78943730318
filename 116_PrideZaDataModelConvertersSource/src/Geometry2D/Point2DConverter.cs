/*
 * Copies the X and Y of an exchange-model 2D point into an internal point.
 */
using OpenPoint2D = SyneLin.OpenModel.Geometry2D.Point2D;
using Point2D = PrideZa.DataModel.Common.Geometry2D.Point2D;

namespace PrideZa.DataModel.Converters.Source.Geometry2D;

/// <summary>
/// Converter of <see cref="OpenPoint2D"/> to <see cref="Point2D"/>.
/// </summary>
public class Point2DConverter : ISourceModelConverter<OpenPoint2D, Point2D>
{
	public Point2D Convert(OpenPoint2D source)
	{
		ArgumentNullException.ThrowIfNull(source);
		return new Point2D(source.X, source.Y);
	}
}
