/*
 * Turns an imported connection cut into one of three internal cut entities. The entity type
 * depends on what the cut's cutting object converts to. For a cut-by-beam, both the modified part
 * and the cutting part go through the connected-part converter first. A plain CutData instead cuts
 * the given beam by a work plane built from the cut itself. Weld helpers build the web and flange
 * welds, and the flange weld is built like the web weld when it has no definition of its own.
 * Every path logs a start and then either a success with the new id or a failure, and any
 * exception becomes a null result instead of reaching the caller.
 */
using System;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Common;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;

namespace PrideZa.DataModel.Converters.Source.Physical;

public class CutConverter
{
	private readonly CutPartConverter _cutPartConverter;
	private readonly CutMethodConverter _cutMethodConverter;
	private readonly CutOrientationConverter _cutOrientationConverter;
	private readonly DistanceComparisonConverter _distanceComparisonConverter;
	private readonly WorkPlaneConverter _workPlaneConverter;
	private readonly ConnectedPartConverter _connectedPartConverter;
	private readonly WeldTypeConverter _weldTypeConverter;
	private readonly ISourceCutConverterLogger _logger;

	public CutConverter(
		CutPartConverter cutPartConverter,
		CutMethodConverter cutMethodConverter,
		CutOrientationConverter cutOrientationConverter,
		DistanceComparisonConverter distanceComparisonConverter,
		WorkPlaneConverter workPlaneConverter,
		ConnectedPartConverter connectedPartConverter,
		WeldTypeConverter weldTypeConverter,
		ISourceCutConverterLogger logger)
	{
		_cutPartConverter = cutPartConverter;
		_cutMethodConverter = cutMethodConverter;
		_cutOrientationConverter = cutOrientationConverter;
		_distanceComparisonConverter = distanceComparisonConverter;
		_workPlaneConverter = workPlaneConverter;
		_connectedPartConverter = connectedPartConverter;
		_weldTypeConverter = weldTypeConverter;
		_logger = logger;
	}

	/// <summary>
	/// obj must be a CutBeamByBeamData or a CutData. The beam argument is used only in the CutData
	/// branch, where it becomes the modified part.
	/// </summary>
	public PrideZa.DataModel.Source.Physical.Entities.CutBase? Convert(
		IConverterContext<OpenElementId, PrideZa.DataModel.Entity> ctx,
		object obj,
		ConnectionPoint connection,
		BeamData beam)
	{
		// This is set before any work so the failure log still has a name when obj is of neither
		// supported type.
		string cutName = "Unknown";
		try
		{
			if (obj is CutBeamByBeamData cutByBeam)
			{
				// The name is captured before the part conversions, so a failure inside them is
				// logged against this cut.
				cutName = cutByBeam.Name ?? "CutByBeam";
				_logger.CutConversionStarted(cutName);

				var modifiedPart = _connectedPartConverter.Convert(
					ctx,
					cutByBeam.ModifiedObject,
					connection);

				var cuttingObject = _connectedPartConverter.Convert(
					ctx,
					cutByBeam.CuttingObject,
					connection);

				PrideZa.DataModel.Source.Physical.Entities.CutBase result;
				// The converted cutting object alone decides which cut entity is built.
				if (cuttingObject is PrideZa.DataModel.Source.Physical.Entities.Plate plate)
				{
					// One converted orientation feeds both Direction and Orientation, so the two
					// always match for plate and member cuts.
					var orientation = _cutOrientationConverter.Convert(cutByBeam.Orientation);

					result = new PrideZa.DataModel.Source.Physical.Entities.CutByPlate
					{
						SourceId = cutByBeam.Id,
						OriginalModelId = cutByBeam.OriginalModelId,
						CuttingObject = plate,
						ModifiedObject = modifiedPart,
						Name = cutByBeam.Name,
						Offset = cutByBeam.Offset,
						Direction = orientation,
						Method = _cutMethodConverter.Convert(cutByBeam.Method),
						Orientation = orientation,
						ExtendBeforeCut = cutByBeam.ExtendBeforeCut,
						Weld = ConvertWebWeld(cutByBeam),
						FlangeWeld = ConvertFlangeWeld(cutByBeam)
					};
				}
				else if (cuttingObject is PrideZa.DataModel.Source.Physical.Entities.Member member)
				{
					var orientation = _cutOrientationConverter.Convert(cutByBeam.Orientation);

					// Only the member cut also carries the plane on the cutting object and the cut
					// part.
					result = new PrideZa.DataModel.Source.Physical.Entities.CutByMember
					{
						SourceId = cutByBeam.Id,
						OriginalModelId = cutByBeam.OriginalModelId,
						CuttingObject = member,
						ModifiedObject = modifiedPart,
						Name = cutByBeam.Name,
						Offset = cutByBeam.Offset,
						Direction = orientation,
						Method = _cutMethodConverter.Convert(cutByBeam.Method),
						Orientation = orientation,
						ExtendBeforeCut = cutByBeam.ExtendBeforeCut,
						PlaneOnCuttingObject = _distanceComparisonConverter.Convert(cutByBeam.PlaneOnCuttingObject),
						CutPart = _cutPartConverter.Convert(cutByBeam.CutPart),
						Weld = ConvertWebWeld(cutByBeam),
						FlangeWeld = ConvertFlangeWeld(cutByBeam)
					};
				}
				else if (cuttingObject is PrideZa.DataModel.Source.Physical.Entities.WorkPlane workPlane)
				{
					// A work-plane cut keeps no method, orientation or welds; only its direction
					// is converted.
					result = new PrideZa.DataModel.Source.Physical.Entities.CutByWorkPlane
					{
						SourceId = cutByBeam.Id,
						OriginalModelId = cutByBeam.OriginalModelId,
						Name = cutByBeam.Name,
						Offset = cutByBeam.Offset,
						CuttingObject = workPlane,
						ModifiedObject = modifiedPart,
						Direction = _cutOrientationConverter.Convert(cutByBeam.Orientation),
						ExtendBeforeCut = cutByBeam.ExtendBeforeCut
					};
				}
				else
				{
					// This is thrown inside the try, so an unrecognised or null cutting object
					// ends in a failure log and a null return.
					throw new InvalidCastException(
						$"Unknown cutting item {cuttingObject?.GetType().Name ?? "null"}.");
				}

				_logger.CutConversionSucceeded(cutName, result.Id);
				return result;
			}
			else if (obj is CutData cut)
			{
				cutName = "CutData";
				_logger.CutConversionStarted(cutName);

				// The host beam is wrapped as a reference so it can pass through the same part
				// converter as the cut-by-beam branch.
				var hostComponent = _connectedPartConverter.Convert(
					ctx,
					new ReferenceElement(beam),
					connection);

				// Name, direction and the extend flag are fixed here rather than read from the
				// cut.
				var result = new PrideZa.DataModel.Source.Physical.Entities.CutByWorkPlane
				{
					SourceId = cut.Id,
					OriginalModelId = cut.OriginalModelId,
					Name = string.Empty,
					Offset = cut.Offset,
					CuttingObject = _workPlaneConverter.Convert(cut),
					ModifiedObject = hostComponent,
					Direction = PrideZa.DataModel.Source.Physical.Entities.CutOrientation.WorkPlane,
					ExtendBeforeCut = true
				};
				_logger.CutConversionSucceeded(cutName, result.Id);
				return result;
			}
			else
			{
				throw new NotSupportedException(
					$"Unsupported cut data type '{obj?.GetType().Name ?? "null"}'.");
			}
		}
		catch (Exception exc)
		{
			// Every failure, including those from nested converters, is logged once and turned
			// into null, so callers must handle a missing cut.
			_logger.CutConversionFailed(cutName, exc);
			return null;
		}
	}

	private PrideZa.DataModel.Source.Physical.Entities.Weld ConvertWebWeld(CutBeamByBeamData cutBy)
	{
		// Without IsWeld a NoWeld entry is still returned, so a plate or member cut always has a
		// weld object.
		if (!cutBy.IsWeld)
		{
			return new PrideZa.DataModel.Source.Physical.Entities.Weld
			{
				Name = cutBy.Name,
				WeldType = PrideZa.DataModel.Common.Enums.WeldType.NoWeld,
				ConnectedParts = EntityList<Entity>.Empty
			};
		}

		if (cutBy.WebWeld is not null)
			return ConvertCutWeld(cutBy, "web", cutBy.WebWeld);

		// IsWeld with no web definition also yields NoWeld.
		return new PrideZa.DataModel.Source.Physical.Entities.Weld
		{
			Name = cutBy.Name,
			WeldType = PrideZa.DataModel.Common.Enums.WeldType.NoWeld,
			ConnectedParts = EntityList<Entity>.Empty
		};
	}

	private PrideZa.DataModel.Source.Physical.Entities.Weld ConvertCutWeld(
		CutBeamByBeamData cutBy,
		string role,
		WeldDefinition definition)
	{
		// When the weld type can't be mapped, the thickness is zeroed. Any diagnostic, even one
		// returned on success, is logged as a warning tagged with the role.
		bool weldTypeMapped =
			_weldTypeConverter.TryConvert(
				definition.WeldType,
				out var weldType,
				out var weldTypeDiagnostic);
		if (weldTypeDiagnostic is not null)
			_logger.CutConversionWarning(cutBy.Name ?? "CutByBeam", $"Cut {role} weld: {weldTypeDiagnostic}");

		return new PrideZa.DataModel.Source.Physical.Entities.Weld
		{
			Name = cutBy.Name,
			Thickness = weldTypeMapped ? definition.Thickness : 0.0,
			WeldType = weldType,
			ConnectedParts = EntityList<Entity>.Empty
		};
	}

	private PrideZa.DataModel.Source.Physical.Entities.Weld ConvertFlangeWeld(CutBeamByBeamData cutBy)
	{
		if (!cutBy.IsWeld)
		{
			return new PrideZa.DataModel.Source.Physical.Entities.Weld
			{
				Name = cutBy.Name,
				WeldType = PrideZa.DataModel.Common.Enums.WeldType.NoWeld,
				ConnectedParts = EntityList<Entity>.Empty
			};
		}

		if (cutBy.FlangeWeld is not null)
			return ConvertCutWeld(cutBy, "flange", cutBy.FlangeWeld);

		// A welded cut without a flange definition gets a weld built exactly like the web weld,
		// with the same type and thickness.
		return ConvertWebWeld(cutBy);
	}
}
