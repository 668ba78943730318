/*
 * Builds a data-model WorkPlane from a connection CutData by converting its normal vector and
 * plane point. It logs the start and success of each conversion under an identifier built from the
 * cut's offset.
 */
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Converters.Source.Physical;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using System;
using Point3DConv = PrideZa.DataModel.Converters.Source.Geometry3D.Point3DConverter;
using Vector3DConv = PrideZa.DataModel.Converters.Source.Geometry3D.Vector3DConverter;

namespace PrideZa.DataModel.Converters.Source.Physical;

/// <summary>
/// Converter for converting single offset work plane from source to engineering format.
/// </summary>	
public class WorkPlaneConverter {
	private readonly Point3DConv _pointConverter;
	private readonly Vector3DConv _vectorConverter;
	private readonly ISourceWorkPlaneConverterLogger _logger;

	public WorkPlaneConverter(Point3DConv pointConverter, Vector3DConv vectorConverter, ISourceWorkPlaneConverterLogger logger) {
		_pointConverter = pointConverter;
		_vectorConverter = vectorConverter;
		_logger = logger;
	}

	/// <summary>
	/// Converts source single offset workplane to final format.
	/// </summary>
	/// <param name="source">Object to convert</param>
	public WorkPlane Convert(CutData source) {
		// Built before the null check, so a null source is still logged as started under Unknown.
		// An Offset of 1.5 gives WorkPlane[Offset:1.50] where the current culture uses a dot
		// separator.
		string workPlaneIdentifier = source is not null ? $"WorkPlane[Offset:{source.Offset:F2}]" : "Unknown";
		_logger.WorkPlaneConversionStarted(workPlaneIdentifier);

		if (source == null) {
			throw new ArgumentNullException(nameof(source));
		}

		// Offset appears only in the log identifier; the WorkPlane itself gets an empty name.
		var workPlane = new WorkPlane {
			Name = string.Empty,
			NormalVector = _vectorConverter.Convert(source.NormalVector),
			PlanePoint = _pointConverter.Convert(source.PlanePoint)
		};
		_logger.WorkPlaneConversionSucceeded(workPlaneIdentifier, workPlane.Id);
		return workPlane;
	}
}
