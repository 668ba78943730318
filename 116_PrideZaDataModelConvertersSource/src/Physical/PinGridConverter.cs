/*
 * Converts an open-model pin grid that belongs to a connection point into a PinGrid entity. The
 * connection point must be passed as additionalData. It builds the local coordinate system from
 * the grid's origin and three axes and converts every position point. The pin is imported through
 * the context, and each connected part is converted together with the connection point. The logger
 * records start and success, the latter with the number of positions.
 */
using System;
using System.Linq;
using System.Text;
using Diag = PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PinGrid = PrideZa.DataModel.Source.Physical.Entities.PinGrid;
using OpenPinGrid = SyneLin.OpenModel.Connection.PinGrid;
using OpenPin = SyneLin.OpenModel.Material.Pin;
using Modelegy = PrideZa.DataModel;
using static PrideZa.DataModel.Converters.Source.Helpers.DiagnosticIdHelper;


namespace PrideZa.DataModel.Converters.Source.Physical
{
	public class PinGridConverter : ModelItemConverter<OpenPinGrid, OpenElementId, PinGrid, Modelegy.Entity>
	{
		private readonly LocalCoordinateSystemConverter _lcsConverter;
		private readonly Point3DConverter _pointConverter;
		private readonly ConnectedPartConverter _connectedPartConverter;
		private readonly Diag.ISourcePinGridConverterLogger _logger;

		public PinGridConverter(
			LocalCoordinateSystemConverter lcsConverter,
			Point3DConverter pointConverter,
			ConnectedPartConverter connectedPartConverter,
			Diag.ISourcePinGridConverterLogger logger)
		{
			_lcsConverter = lcsConverter;
			_pointConverter = pointConverter;
			_connectedPartConverter = connectedPartConverter;
			_logger = logger;
		}

		/// <summary>
		/// A null additionalData throws ArgumentNullException. An object other than a
		/// ConnectionPoint makes the cast throw InvalidCastException.
		/// </summary>
		protected override Modelegy.Entity ConvertInternal(IConverterContext<OpenElementId, Modelegy.Entity> ctx, OpenElementId obj, object? additionalData = null)
		{
			var originalId = obj.GetDiagnosticId();
			_logger.PinGridConversionStarted(originalId);

			OpenPinGrid source = (OpenPinGrid)(object)obj;
			if ((object)source == null)
			{
				throw new ArgumentNullException(nameof(source));
			}

			if (additionalData == null)
			{
				throw new ArgumentNullException(nameof(additionalData));
			}

			ConnectionPoint connetion = (ConnectionPoint)additionalData;
			if ((object)connetion == null)
			{
				throw new ArgumentNullException(nameof(connetion));
			}

			// The coordinate-system converter receives origin and axes as a single tuple of four
			// values.
			var lcs = _lcsConverter.Convert((
				source.Origin,
				source.AxisX,
				source.AxisY,
				source.AxisZ));

			// The positions are materialized once, so the same list is stored on the entity and
			// counted for the success log.
			var positions = source.Positions
				.Select(p => _pointConverter.Convert(p))
				.ToList();

			// Create objects
			PinGrid targetFg = new PinGrid()
			{
				SourceId = source.Id,
				OriginalModelId = source.OriginalModelId,
				Name = source.Name ?? string.Empty,
				Length = source.Length,
				LCS = lcs,
				Positions = positions,
				IsReplaceable = source.IsReplaceable,
				Pin = ConvertPin(ctx, source.Pin),
				ConnectedParts = source.ConnectedParts.Select(cp => _connectedPartConverter.Convert(ctx, cp, connetion)).ToEntityList()
			};

			// Success is logged with the new entity id and the number of converted positions.
			_logger.PinGridConversionSucceeded(originalId, targetFg.Id, positions.Count);
			return targetFg;
		}

		/// <summary>
		/// Imports the referenced open pin through the context, which hands it to whichever
		/// converter the context has for pins. Any other element, or none, throws with the actual
		/// type name or "null".
		/// </summary>
		private PinBase ConvertPin(IConverterContext<OpenElementId, Modelegy.Entity> ctx, ReferenceElement reference)
		{
			if (reference.Element is OpenPin source)
			{
				return ctx.Import<PinBase>(source);
			}

			throw new InvalidCastException("ReferenceElement.Element is not a Pin but " + ((reference.Element?.GetType().Name) ?? "null") + ".");
		}
	}
}
