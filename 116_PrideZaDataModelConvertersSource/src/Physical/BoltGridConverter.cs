/*
 * Converts one connection bolt grid into a SourceBoltGrid. The grid's coordinate system is built
 * from its origin and three axes, and its positions, bolt interaction, bolt assembly and connected
 * parts are converted as well. The connection point must arrive as additionalData and is passed to
 * ConnectedPartConverter for every connected part. Start is logged before the argument checks and
 * success after the entity is built, so an exception from any step leaves a start entry with no
 * success entry.
 */
using System;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Common;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Converters.Source.Helpers;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using OpenBoltGrid = SyneLin.OpenModel.Connection.BoltGrid;
using SourceBoltGrid = PrideZa.DataModel.Source.Physical.Entities.BoltGrid;

namespace PrideZa.DataModel.Converters.Source.Physical;

/// <summary>
/// Converts a bolt grid of a connection to its source model entity, together with its bolt assembly
/// and the parts it connects. The connection point is passed as additional data.
/// </summary>
public class BoltGridConverter : ModelItemConverter<OpenBoltGrid, OpenElementId, SourceBoltGrid, Entity>
{
	private readonly LocalCoordinateSystemConverter _lcsConverter;
	private readonly Point3DConverter _pointConverter;
	private readonly BoltInteractionConverter _boltInteractionConverter;
	private readonly ConnectedPartConverter _connectedPartConverter;
	private readonly ISourceBoltGridConverterLogger _logger;

	public BoltGridConverter(
		LocalCoordinateSystemConverter lcsConverter,
		Point3DConverter pointConverter,
		BoltInteractionConverter boltInteractionConverter,
		ConnectedPartConverter connectedPartConverter,
		ISourceBoltGridConverterLogger logger)
	{
		_lcsConverter = lcsConverter;
		_pointConverter = pointConverter;
		_boltInteractionConverter = boltInteractionConverter;
		_connectedPartConverter = connectedPartConverter;
		_logger = logger;
	}

	protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
	{
		// Runs before the null checks, so a start entry is logged even when obj is null.
		var diagnosticId = DiagnosticIdHelper.GetDiagnosticId(obj, "Unknown");
		_logger.BoltGridConversionStarted(diagnosticId);
		ArgumentNullException.ThrowIfNull(obj);
		ArgumentNullException.ThrowIfNull(additionalData);

		// These casts throw InvalidCastException when obj is not a connection bolt grid or
		// additionalData is not a ConnectionPoint.
		var grid = (OpenBoltGrid)obj;
		var connection = (ConnectionPoint)additionalData;
		var lcs = _lcsConverter.Convert((grid.Origin, grid.AxisX, grid.AxisY, grid.AxisZ));
		// Positions are converted in their listed order, and their count is logged on success.
		var positions = grid.Positions.Select(p => _pointConverter.Convert(p)).ToList();

		var boltGrid = new SourceBoltGrid
		{
			SourceId = grid.Id,
			OriginalModelId = grid.OriginalModelId,
			Name = grid.Name ?? string.Empty,
			Length = grid.Length,
			LCS = lcs,
			Positions = positions,
			ShearInThread = grid.ShearInThread,
			BoltInteraction = _boltInteractionConverter.Convert(grid.BoltInteraction),
			BoltAssembly = ConvertBoltAssembly(ctx, grid.BoltAssembly),
			ConnectedParts = EntityList.ToEntityList(grid.ConnectedParts.Select(cp => _connectedPartConverter.Convert(ctx, cp, connection))),
		};

		_logger.BoltGridConversionSucceeded(diagnosticId, boltGrid.Id, positions.Count);
		return boltGrid;
	}

	private BoltAssemblyBase ConvertBoltAssembly(IConverterContext<OpenElementId, Entity> ctx, ReferenceElement reference)
	{
		// Unlike connected parts, the assembly is never looked up by Id; only an Element already
		// set on the reference is accepted, and it is imported with no extra data.
		if (reference.Element is SyneLin.OpenModel.Material.BoltAssembly boltAssembly)
		{
			return ctx.Import<BoltAssemblyBase>(boltAssembly, null);
		}

		throw new InvalidCastException("ReferenceElement.Element is not a BoltAssembly but " + (reference.Element?.GetType().Name ?? "null") + ".");
	}
}
