/*
 * Converts a concrete block from the exchange model into a parametric solid block with a resolved
 * concrete material, a size and local axes. The caller passes the context and may also pass
 * coordinate axes to use when the block has none of its own. When the block's material cannot be
 * resolved, a default concrete is used, and a log warning and a conversion note record the
 * substitution.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.Source;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Converters.Source.Helpers;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;
using System;

namespace PrideZa.DataModel.Converters.Source.Physical
{
	/// <summary>
	/// Converter for OpenModel solid block data into parametric DataModel solid blocks.
	/// </summary>
	public class SolidBlockConverter
	{
		private readonly LocalCoordinateSystemConverter _lcsConverter;
		private readonly ISourceSolidBlockConverterLogger _logger;

		/// <summary>
		/// Initializes a new instance of the <see cref="SolidBlockConverter"/> class.
		/// </summary>
		/// <param name="lcsConverter">The converter for local coordinate systems.</param>
		/// <param name="logger">The logger for converter diagnostics.</param>
		public SolidBlockConverter(
			LocalCoordinateSystemConverter lcsConverter,
			ISourceSolidBlockConverterLogger logger)
		{
			_lcsConverter = lcsConverter;
			_logger = logger;
		}

		/// <summary>
		/// Converts model reinforced <see cref="ConcreteBlockData"/> to a parametric <see cref="SolidBlockParametric"/>.
		/// </summary>
		/// <param name="ctx">The conversion context.</param>
		/// <param name="obj">The source concrete block.</param>
		/// <param name="lcs">The local coordinate system defined by the reinforced element.</param>
		/// <returns>The covered solid block.</returns>
		public SolidBlockParametric Convert(IConverterContext<OpenElementId, Entity> ctx, ConcreteBlockData obj, LocalCoordinateSystem lcs = null)
		{
			// A null block throws before any logging, so no start message is written for it.
			if (obj == null)
			{
				throw new ArgumentNullException(nameof(obj));
			}

			var model = ctx.GetSourceModel() as OpenModel;
			ArgumentNullException.ThrowIfNull(model, "openModel");

			// The material is matched by Id in the model's concrete list first, and then through
			// the reference's own Element when that Element is concrete.
			var concrete = model.MatConcrete.Find(m => m.Id == obj.Material?.Id);
			if (concrete == null)
			{
				concrete = obj.Material?.Element as SyneLin.OpenModel.Material.MatConcrete;
			}

			// The log id is built before any fallback, so a block whose material did not resolve
			// always logs as "SolidBlock[Material:Unknown]".
			string materialName = concrete?.Name ?? string.Empty;
			string blockId = "SolidBlock[Material:" + (string.IsNullOrEmpty(materialName) ? "Unknown" : materialName) + "]";

			_logger.SolidBlockConversionStarted(blockId, materialName);

			// An unresolved material never throws here unless the model has no concrete at all; in
			// every other case the default-flagged concrete is used, or failing that the first
			// concrete in the list.
			if (concrete == null)
			{
				concrete = model.MatConcrete.Find(m => m.IsDefaultMaterial);
				if (concrete == null && model.MatConcrete.Count > 0)
				{
					concrete = model.MatConcrete[0];
				}

				if (concrete == null)
				{
					throw new InvalidOperationException(
						$"Cannot resolve concrete material '{obj.Material?.Id}' for solid block '{obj.Id}': the model contains no concrete material.");
				}

				_logger.SolidBlockConversionWarning(blockId,
					$"Concrete block (Id {obj.Id}) material reference (Id {obj.Material?.Id}) did not resolve; using '{concrete.Name}'.");

				ctx.AddConversionNote(new ConversionNote(
					ConversionNoteKind.ConcreteBlockMaterialReplaced,
					ConversionNote.ItemOf(obj.Name, obj.Id),
					concrete.Name));
			}

			// The material is imported into the parent context when one exists, and into this
			// context otherwise.
			var ctxParent = ctx.Parent ?? ctx;
			// The plan size is mapped crosswise: Item2 becomes Width, Item1 becomes Height, and
			// the block's own Height becomes Depth.
			var planSize = obj.GetPlanSize();

			SolidBlockParametric block = new SolidBlockParametric()
			{
				SourceId = obj.Id,
				OriginalModelId = obj.OriginalModelId,
				Depth = obj.Height,
				Width = planSize.Item2,
				Height = planSize.Item1,
				Material = ctxParent.Import<MaterialBase>(concrete),
				Name = string.Empty,
				LCS = ResolveLcs(obj, lcs)
			};

			_logger.SolidBlockConversionSucceeded(blockId, block.Id);
			return block;
		}

		/// <summary>
		/// The block's own axes are used only when all four of origin, X, Y and Z are present;
		/// otherwise the caller's axes are used, and if those are absent too, the identity axes are
		/// used.
		/// </summary>
		private LocalCoordinateSystem ResolveLcs(ConcreteBlockData obj, LocalCoordinateSystem fallback)
		{
			if (obj.Origin != null && obj.AxisX != null && obj.AxisY != null && obj.AxisZ != null)
			{
				return _lcsConverter.Convert((obj.Origin, obj.AxisX, obj.AxisY, obj.AxisZ));
			}

			return fallback ?? Identity;
		}

		/// <summary>
		/// Each read builds a new identity system at the global origin, so no two blocks ever share
		/// one instance.
		/// </summary>
		private static LocalCoordinateSystem Identity
		{
			get
			{
				return new LocalCoordinateSystem
				{
					Origin = new Point3D(0, 0, 0),
					XAxis = new Vector3D(1, 0, 0),
					YAxis = new Vector3D(0, 1, 0),
					ZAxis = new Vector3D(0, 0, 1)
				};
			}
		}
	}
}
