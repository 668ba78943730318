/*
 * Converts an exchange-model 2D region into an internal one: its outline and its openings.
 */
using OpenRegion2D = SyneLin.OpenModel.Geometry2D.Region2D;
using Region2D = PrideZa.DataModel.Common.Geometry2D.Region2D;

namespace PrideZa.DataModel.Converters.Source.Geometry2D;

/// <summary>
/// Converter of <see cref="OpenRegion2D"/> to <see cref="Region2D"/>.
/// </summary>
public class Region2DConverter : ISourceModelConverter<OpenRegion2D, Region2D>
{
	private readonly PolyLine2DConverter _polyLineConverter;

	public Region2DConverter(PolyLine2DConverter polyLineConverter)
	{
		_polyLineConverter = polyLineConverter;
	}

	public Region2D Convert(OpenRegion2D source)
	{
		ArgumentNullException.ThrowIfNull(source);
		return new Region2D
		{
			Outline = _polyLineConverter.Convert(source.Outline),
			Openings = (source.Openings ?? []).Select(_polyLineConverter.Convert).ToList(),
		};
	}
}
