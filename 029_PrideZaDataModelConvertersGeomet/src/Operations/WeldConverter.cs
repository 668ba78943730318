using System;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Converters.Geometric.Operations
{
	/// <summary>
	/// Weld converters
	/// </summary>
	public class WeldConverter : ModelItemConverter<Weld, Entity, WeldData, Entity>
	{
		private readonly IWeldConverterLogger _logger;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="logger"></param>
		public WeldConverter(IWeldConverterLogger logger)
		{
			this._logger = logger;
		}

		/// <inheritdoc/>
		protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
		{
			ArgumentNullException.ThrowIfNull(obj);
			// Any entity other than a Weld fails here with an InvalidCastException.
			var weld = (Weld)obj;
			var entityName = $"Weld {weld.Id}";
			this._logger.WeldStarted(entityName);

			// The findings are only logged after the data is built, so neither a skipped material
			// nor a fallback stops the conversion.
			var converted = CreateWeldData(ctx, weld, out var skippedMaterialType, out var intermittentFallback);

			// Both findings are logged once the weld data is built.
			if (skippedMaterialType != null)
			{
				this._logger.WeldMaterialSkipped(entityName, skippedMaterialType);
			}

			if (intermittentFallback != null)
			{
				this._logger.WeldIntermittentApproximated(entityName, intermittentFallback);
			}

			this._logger.WeldSucceeded(converted.Id, entityName);
			return converted;
		}

		/// <summary>
		/// Builds the <see cref="WeldData"/>, imported with its material and - where the weld is intermittent - its segmentation.
		/// </summary>
		/// <remarks>
		/// The two outs are findings for the caller to log: the type of a material that did not import as a welding material,
		/// and why an intermittent weld was converted approximately.
		/// </remarks>
		internal static WeldData CreateWeldData(IConverterContext<Entity, Entity> ctx, Weld sourceWeld, out string? skippedMaterialType, out string? intermittentFallback)
		{
			skippedMaterialType = null;
			intermittentFallback = null;

			// Weld has no material?
			MaterialWelding? weldMaterial = null;
			// A weld without a material keeps a null material and reports no skipped type.
			if (sourceWeld.Material is MaterialBase weldMaterialBase)
			{
				// Any other result of the import, null included, leaves the material null and
				// records the name of the source material's type.
				if (ctx.Import(weldMaterialBase, null) is MaterialWelding mw)
				{
					weldMaterial = mw;
				}
				else
				{
					skippedMaterialType = weldMaterialBase.GetType().Name;
				}
			}

			// A readable segmentation gives an intermittent weld, anything else a continuous one.
			var segmentation = sourceWeld.Intermittent;
			// The short circuit means a weld with no segmentation becomes continuous and reports
			// no fallback. A segmentation that fails to read sets the reason instead.
			WeldData converted = segmentation != null && TryReadIntermittent(segmentation, out var length, out var gap, out intermittentFallback)
				? new IntermittentWeldData
				{
					Size = sourceWeld.Thickness,
					Type = sourceWeld.WeldType,
					Material = weldMaterial,
					Length = length,
					Gap = gap
				}
				: new WeldData
				{
					Size = sourceWeld.Thickness,
					Type = sourceWeld.WeldType,
					Material = weldMaterial
				};
			return converted;
		}

		/// <summary>
		/// Reads the source segmentation into the welded run and the gap between runs - or says why it cannot, which the caller turns into the
		/// fallback to a continuous weld.
		/// </summary>
		/// <remarks>
		/// A fallback rather than an error throughout, so a malformed source still converts.
		/// </remarks>
		private static bool TryReadIntermittent(WeldIntermittent segmentation, out double length, out double gap, out string? approximation)
		{
			length = 0;
			gap = 0;
			approximation = null;
			if (segmentation.Pattern == WeldIntermittentPattern.None)
			{
				approximation = "pattern not stated, converted as continuous";
				return false;
			}

			// Checked first because every comparison with NaN is false, so a NaN length or pitch
			// would otherwise pass both checks below.
			if (!double.IsFinite(segmentation.Length) || !double.IsFinite(segmentation.Pitch))
			{
				approximation = $"length {segmentation.Length} m or pitch {segmentation.Pitch} m is not a finite number, converted as continuous";
				return false;
			}

			if (segmentation.Length <= 0)
			{
				approximation = $"length {segmentation.Length} m is not positive, converted as continuous";
				return false;
			}

			if (segmentation.Pitch <= segmentation.Length)
			{
				approximation = $"pitch {segmentation.Pitch} m does not exceed length {segmentation.Length} m, so there is no gap, converted as continuous";
				return false;
			}

			length = segmentation.Length;
			// The checks above make this positive: a length of 0.05 m and a pitch of 0.15 m give a
			// gap of 0.10 m.
			gap = segmentation.Pitch - segmentation.Length;

			// A staggered weld is converted as a chain.
			if (segmentation.Pattern == WeldIntermittentPattern.Staggered)
			{
				// This still returns true, so the weld stays intermittent and the approximation is
				// logged as well.
				approximation = "staggered pattern, converted as chain";
			}

			return true;
		}
	}
}
