/*
 * Converts an exchange-model planar region into an internal one. Its outline and openings are
 * references that must resolve to polylines.
 */
using SyneLin.OpenModel;
using OpenPolyLine3D = SyneLin.OpenModel.Geometry3D.PolyLine3D;
using OpenRegion3D = SyneLin.OpenModel.Geometry3D.Region3D;
using PolyLine3D = PrideZa.DataModel.Common.Geometry3D.PolyLine3D;
using Region3D = PrideZa.DataModel.Common.Geometry3D.Region3D;

namespace PrideZa.DataModel.Converters.Source.Geometry3D;

/// <summary>
/// Converter of <see cref="OpenRegion3D"/> to <see cref="Region3D"/>.
/// </summary>
public class Region3DConverter : ISourceModelConverter<OpenRegion3D, Region3D>
{
	private readonly PolyLine3DConverter _polyLineConverter;

	/// <param name="polyLineConverter">Converts the outline and the openings.</param>
	/// <param name="lcsConverter">Not read: the internal region lies in global coordinates and keeps no local system.</param>
	public Region3DConverter(PolyLine3DConverter polyLineConverter, LocalCoordinateSystemConverter lcsConverter)
	{
		_polyLineConverter = polyLineConverter;
	}

	public Region3D Convert(OpenRegion3D source)
	{
		ArgumentNullException.ThrowIfNull(source);
		return new Region3D
		{
			Outline = ConvertPolyLine(source.Outline),
			Openings = (source.Openings ?? []).Select(ConvertPolyLine).ToList(),
		};
	}

	private PolyLine3D ConvertPolyLine(ReferenceElement reference)
	{
		if (reference?.Element is OpenPolyLine3D polyLine)
		{
			return _polyLineConverter.Convert(polyLine);
		}

		throw new InvalidCastException($"ReferenceElement.Element is not a PolyLine3D but {reference?.Element?.GetType().Name ?? "null"}.");
	}
}
