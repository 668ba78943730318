/*
 * Converts an exchange-model polyline into an internal polyline. Each segment reference is
 * resolved and handed to the injected segment converter, in source order. A missing or empty
 * segment list gives an empty polyline. A reference that does not resolve to a segment throws.
 */
using System;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.DataModel.Converters.Source.Geometry3D;

/// <summary>
/// Converts <see cref="SyneLin.OpenModel.Geometry3D.PolyLine3D"/> to <see cref="PrideZa.DataModel.Common.Geometry3D.PolyLine3D"/>.
/// </summary>
public class PolyLine3DConverter : ISourceModelConverter<SyneLin.OpenModel.Geometry3D.PolyLine3D, PrideZa.DataModel.Common.Geometry3D.PolyLine3D>
{
	private readonly Point3DConverter _pointConverter;
	private readonly Segment3DConverter _segmentConverter;

	/// <summary>
	/// Initializes a new instance of the <see cref="PolyLine3DConverter"/> class.
	/// </summary>
	/// <param name="pointConverter">The point converter.</param>
	/// <param name="segmentConverter">The segment3D converter.</param>
	public PolyLine3DConverter(Point3DConverter pointConverter, Segment3DConverter segmentConverter)
	{
		_pointConverter = pointConverter;
		_segmentConverter = segmentConverter;
	}

	/// <summary>
	/// Converts a OpenModel polyline to a DataModel polyline.
	/// </summary>
	/// <param name="source">The polyline to convert.</param>
	public PrideZa.DataModel.Common.Geometry3D.PolyLine3D Convert(SyneLin.OpenModel.Geometry3D.PolyLine3D source)
	{
		return new PrideZa.DataModel.Common.Geometry3D.PolyLine3D {
			Segments = ConvertSegments(source.Segments)
		};
	}

	private IReadOnlyList<PrideZa.DataModel.Common.Geometry3D.Segment3D> ConvertSegments(IReadOnlyList<ReferenceElement>? segments)
	{
		// Null and empty lists are treated alike and both produce an empty array.
		if(segments == null || segments.Count == 0)
		{
			return Array.Empty<PrideZa.DataModel.Common.Geometry3D.Segment3D>();
		}
		// ToList runs the conversion immediately, so a bad reference throws here rather than later
		// when the segments are read. Output order matches input order.
		return segments.Select(ConvertSegment).ToList();
	}

	private PrideZa.DataModel.Common.Geometry3D.Segment3D ConvertSegment(ReferenceElement reference)
	{
		if (reference.Element is Segment3D segment)
		{
			return _segmentConverter.Convert(segment);
		}

		// A reference with no element reports "null" as the type name in the message.
		throw new InvalidCastException($"ReferenceElement.Element is not a Segment3D but {reference.Element?.GetType().Name ?? "null"}.");
	}
}
