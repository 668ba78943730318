/*
 * Converts one plate from the exchange model into a connection Plate entity and logs its start and
 * success. It resolves the plate's steel from the model's steel list and falls back to a default
 * steel when that fails. It then builds the outline through the region converter and the axes
 * through the coordinate-system converter, and imports the steel through the conversion context.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.Source;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using PrideZa.DataModel.Converters.Source.Geometry2D;
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Converters.Source.Helpers;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;
using System;

namespace PrideZa.DataModel.Converters.Source.Physical
{
	/// <summary>
	/// Converter for PlateData to DataModel Plate
	/// </summary>
	public class PlateConverter : ModelItemConverter<PlateData, OpenElementId, Plate, Entity>
	{
		/// <summary>
		/// The two geometry converters and the logger are supplied at construction and shared by
		/// every call to ConvertInternal.
		/// </summary>
		private readonly Region2DConverter _regionConverter;
		private readonly LocalCoordinateSystemConverter _lcsConverter;
		private readonly ISourcePlateConverterLogger _logger;

		/// <summary>
		/// Initializes a new instance of the <see cref="PlateConverter"/> class.
		/// </summary>
		/// <param name="regionConverter">The converter for region (geometry).</param>
		/// <param name="lcsConverter">The converter for local coordinate system.</param>
		/// <param name="logger">The logger for converter diagnostics.</param>
		public PlateConverter(
			Region2DConverter regionConverter,
			LocalCoordinateSystemConverter lcsConverter,
			ISourcePlateConverterLogger logger)
		{
			_regionConverter = regionConverter;
			_lcsConverter = lcsConverter;
			_logger = logger;
		}

		/// <inheritdoc />
		protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
		{
			// The diagnostic id and the start log are taken from the untyped element before the
			// type check, so even an object that is not a plate is logged before the exception is
			// thrown.
			string sceneObjectID = DiagnosticIdHelper.GetDiagnosticId(obj);
			_logger.PlateConversionStarted(sceneObjectID, DiagnosticIdHelper.GetName(obj));

			// Any element that is not PlateData, as well as null, ends in an
			// ArgumentNullException.
			var source = obj as PlateData;
			if (source == null)
			{
				throw new ArgumentNullException(nameof(source));
			}

			// Material lookup needs the whole source model, so a context whose source model is not
			// an OpenModel fails here.
			var model = ctx.GetSourceModel() as OpenModel;
			ArgumentNullException.ThrowIfNull(model, "openModel");

			// Match source material by identifier
			var steel = model.MatSteel.Find(m => m.Id == source.Material?.Id);
			// A steel found by Id skips all of the fallback code below.
			if (steel == null)
			{
				// Resolve missing plate material early. This avoids carrying unresolved references downstream
				// into physical/model geometry conversion where they can later fail as unexpected sources.
				if (source.Material != null && !source.IsNegativeObject)
				{
					// A positive plate that names a steel the model lacks is an error, so the
					// fallback is reached only by cut plates or by plates without a material
					// reference.
					throw new UnresolvedPlateMaterialException(sceneObjectID, source.Material.Id);
				}

				// Fallback order is the steel flagged as default, then the first steel in the
				// list; for example, with [A, B(default)] B is used, and with [A, B] A is used.
				steel = model.MatSteel.Find(m => m.IsDefaultMaterial);
				if (steel == null && model.MatSteel.Count > 0)
				{
					steel = model.MatSteel[0];
				}

				if (steel == null)
				{
					// An empty steel list cannot be covered by any fallback, so it throws even for
					// cut plates.
					throw new UnresolvedPlateMaterialException(sceneObjectID, source.Material?.Id);
				}

				// Every substitution is logged, but only positive plates also add a conversion
				// note.
				_logger.PlateMaterialNotFound(sceneObjectID, DiagnosticIdHelper.GetName(obj), source.Material?.Id.ToString() ?? string.Empty);

				// Record only actionable substitutions (positive plates), not the many internal/cover plates.
				if (!source.IsNegativeObject)
				{
					ctx.AddConversionNote(new ConversionNote(
						ConversionNoteKind.PlateSteelReplaced,
						ConversionNote.ItemOf(source.Name, source.Id),
						UsedInstead: steel.Name));
				}
			}

			LocalCoordinateSystem lcs = _lcsConverter.Convert((source.Origin, source.AxisX, source.AxisY, source.AxisZ));

			// Negative (cut) plates take the Cut role and all other plates take False.
			var plate = new Plate
			{
				SourceId = source.Id,
				OriginalModelId = source.OriginalModelId,
				Name = source.Name ?? string.Empty,
				Thickness = source.Thickness,
				Geometry = _regionConverter.Convert(source.Geometry),
				LCS = lcs,
				ConnectedPlateType = source.IsNegativeObject ? ConnectedElementRole.Cut : ConnectedElementRole.False,
				Material = ctx.Import<MaterialBase>(steel)
			};

			_logger.PlateConversionSucceeded(sceneObjectID, plate.Id);
			return plate;
		}
	}
}
