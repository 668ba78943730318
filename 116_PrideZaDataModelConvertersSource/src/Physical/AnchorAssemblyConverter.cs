/*
 * Converts one anchor grid from the imported connection model into one of the design tool's anchor
 * entities. Convert first resolves the grid's referenced bolt assembly. If that assembly is
 * flagged as loaded from the library, CreateByName copies a blank country-specific template and
 * fills in only the name, embedment depth and washer data. Otherwise the anchor is built in full
 * from the assembly's dimensions, with derived areas and washer thickness, and the bolt grade is
 * imported through the shared converter context. The grid's anchor type picks the entity and
 * washer shape on both paths.
 */
using System;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Parameters;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using AnchorTypeEnum = SyneLin.OpenModel.Parameters.AnchorType;
using BoltAssembly = SyneLin.OpenModel.Material.BoltAssembly;
using ThreadedRod = PrideZa.DataModel.Source.Physical.Entities.Fasteners.ThreadedRod;
using ThreadedRodCHNByName = PrideZa.DataModel.Source.Physical.Entities.Fasteners.ThreadedRodCHNByName;
using ThreadedRodHKGByName = PrideZa.DataModel.Source.Physical.Entities.Fasteners.ThreadedRodHKGByName;
using ThreadedRodINDByName = PrideZa.DataModel.Source.Physical.Entities.Fasteners.ThreadedRodINDByName;
using ThreadedRodRUSByName = PrideZa.DataModel.Source.Physical.Entities.Fasteners.ThreadedRodRUSByName;
using WasherPlateCHNByName = PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlateCHNByName;
using WasherPlateHKGByName = PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlateHKGByName;
using WasherPlateINDByName = PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlateINDByName;
using WasherPlateRUSByName = PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlateRUSByName;
using WasherPlateShape = PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlateShape;

namespace PrideZa.DataModel.Converters.Source.Physical
{
	/// <summary>
	/// Converts an SyneLin <see cref="AnchorGrid"/> anchor into the matching <see cref="BoltAssemblyBase"/> sub-type.
	/// </summary>
	public class AnchorAssemblyConverter
	{
		/// <summary>
		/// Converts the SyneLin bolt assembly behind the anchor grid into the matching anchor sub-type.
		/// </summary>
		public BoltAssemblyBase Convert(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
		{
			ArgumentNullException.ThrowIfNull(obj);

			// The cast throws InvalidCastException when the identifier is not an AnchorGrid, so
			// every later step can rely on grid-specific members.
			AnchorGrid grid = (AnchorGrid)obj;

			// Every later step reads its dimensions and grade from this assembly, and an assembly
			// of the wrong kind stops the conversion here.
			BoltAssembly boltAssembly = this.GetBoltAssembly(grid.BoltAssembly);

			// Named assembly → fastener-library lookup keyed by the model's country code.
			if (boltAssembly.LoadFromLibrary)
			{
				// This path returns before any areas are computed or the grade is imported, and it
				// names the anchor after the bolt assembly rather than after the grid.
				return CreateByName(ImportedModelCountry.Of(ctx), grid, boltAssembly.Name);
			}
			// Assembly given in full → anchor built from its own dimensions and grade.

			double grossArea = FastenerAssemblyDefaults.GrossArea(boltAssembly.GrossArea, boltAssembly.Diameter);
			// Must follow the gross-area step, because the gross area just derived is passed in
			// alongside the stored tensile area and diameter.
			double tensileArea = FastenerAssemblyDefaults.TensileStressArea(boltAssembly.TensileStressArea, grossArea, boltAssembly.Diameter);
			// The resolved washer thickness is shared by every anchor type below, so it is
			// computed once before the switch.
			double washerThickness = FastenerAssemblyDefaults.WasherThickness(boltAssembly.WasherThickness, boltAssembly.NutThickness);

			// All four branches copy the same fastener fields and embedment depth; they differ
			// only in the entity built and the type-specific fields at the end of each
			// initializer.
			switch (grid.AnchorType)
			{
				// A headed rod carries no washer plate or hook fields, so it maps straight to a
				// threaded rod.
				case AnchorTypeEnum.CAST_IN_HEAD:
					return new ThreadedRod
					{
						Name = grid.Name,
						Diameter = boltAssembly.Diameter,
						Borehole = boltAssembly.Borehole,
						HeadDiameter = boltAssembly.HeadDiameter,
						DiagonalHeadDiameter = boltAssembly.DiagonalHeadDiameter,
						HeadHeight = boltAssembly.HeadHeight,
						GrossArea = grossArea,
						TensileStressArea = tensileArea,
						NutThickness = boltAssembly.NutThickness,
						WasherThickness = washerThickness,
						WasherAtHead = boltAssembly.WasherAtHead,
						WasherAtNut = boltAssembly.WasherAtNut,
						BoltGrade = ConvertBoltGrade(ctx, boltAssembly.BoltGrade),
						ShearInThread = grid.ShearInThread,
						EmbedmentDepth = grid.AnchoringLength,
					};
				// Same washer-plate entity as the next case, but with a round plate; the grid's
				// washer size fills both size and plate thickness.
				case AnchorTypeEnum.CAST_IN_REND_WASHER:
					return new WasherPlate
					{
						Name = grid.Name,
						Diameter = boltAssembly.Diameter,
						Borehole = boltAssembly.Borehole,
						HeadDiameter = boltAssembly.HeadDiameter,
						DiagonalHeadDiameter = boltAssembly.DiagonalHeadDiameter,
						HeadHeight = boltAssembly.HeadHeight,
						GrossArea = grossArea,
						TensileStressArea = tensileArea,
						NutThickness = boltAssembly.NutThickness,
						WasherThickness = washerThickness,
						WasherAtHead = boltAssembly.WasherAtHead,
						WasherAtNut = boltAssembly.WasherAtNut,
						BoltGrade = ConvertBoltGrade(ctx, boltAssembly.BoltGrade),
						ShearInThread = grid.ShearInThread,
						EmbedmentDepth = grid.AnchoringLength,
						PlateThickness = grid.WasherSize,
						WasherPlateShape = WasherPlateShape.Round,
						WasherSize = grid.WasherSize,
					};
				// Square-plate counterpart of the round-washer case above, with identical field
				// mapping apart from the shape.
				case AnchorTypeEnum.CAST_IN_WASHER:
					return new WasherPlate
					{
						Name = grid.Name,
						Diameter = boltAssembly.Diameter,
						Borehole = boltAssembly.Borehole,
						HeadDiameter = boltAssembly.HeadDiameter,
						DiagonalHeadDiameter = boltAssembly.DiagonalHeadDiameter,
						HeadHeight = boltAssembly.HeadHeight,
						GrossArea = grossArea,
						TensileStressArea = tensileArea,
						NutThickness = boltAssembly.NutThickness,
						WasherThickness = washerThickness,
						WasherAtHead = boltAssembly.WasherAtHead,
						WasherAtNut = boltAssembly.WasherAtNut,
						BoltGrade = ConvertBoltGrade(ctx, boltAssembly.BoltGrade),
						ShearInThread = grid.ShearInThread,
						EmbedmentDepth = grid.AnchoringLength,
						PlateThickness = grid.WasherSize,
						WasherPlateShape = WasherPlateShape.Square,
						WasherSize = grid.WasherSize,
					};
				// A hooked bar becomes cast-in-place reinforcement with the grid's hook length,
				// and both its shape and its end anchorage are set to hook. It still receives its
				// grade through the same bolt-grade import as the other types.
				case AnchorTypeEnum.CAST_IN_HOOK:
					return new ReinforcementCastInPlace
					{
						Name = grid.Name,
						Diameter = boltAssembly.Diameter,
						Borehole = boltAssembly.Borehole,
						HeadDiameter = boltAssembly.HeadDiameter,
						DiagonalHeadDiameter = boltAssembly.DiagonalHeadDiameter,
						HeadHeight = boltAssembly.HeadHeight,
						GrossArea = grossArea,
						TensileStressArea = tensileArea,
						NutThickness = boltAssembly.NutThickness,
						WasherThickness = washerThickness,
						WasherAtHead = boltAssembly.WasherAtHead,
						WasherAtNut = boltAssembly.WasherAtNut,
						BoltGrade = ConvertBoltGrade(ctx, boltAssembly.BoltGrade),
						ShearInThread = grid.ShearInThread,
						EmbedmentDepth = grid.AnchoringLength,
						HookLength = grid.HookLength,
						Shape = CastInPlaceAnchorShape.Hook,
						AnchorageType = LongReinfEndType.Hook,
					};
				default:
					// Any anchor type outside the four handled cases stops the conversion here
					// instead of producing an incomplete entity.
					throw new ArgumentOutOfRangeException(nameof(grid.AnchorType), grid.AnchorType, "Unsupported anchor type.");
			}
		}

		/// <summary>
		/// Builds the fastener-library anchor sub-type for the model's country.
		/// </summary>
		private static AnchorAssemblyByName CreateByName(CountryCode countryCode, AnchorGrid grid, string name)
		{
			// Only the name, the embedment depth and, for plates, the washer shape and size come
			// from the model; everything else is left to the country template.
			switch (grid.AnchorType)
			{
				case AnchorTypeEnum.CAST_IN_HEAD:
					// The with expression copies the blank template returned for the country and
					// overwrites its empty name with the library name.
					return ThreadedRodByName(countryCode) with
					{
						Name = name,
						EmbedmentDepth = grid.AnchoringLength,
					};
				// Round-plate counterpart of the full-definition path, taking washer size from the
				// grid.
				case AnchorTypeEnum.CAST_IN_REND_WASHER:
					return WasherPlateByName(countryCode) with
					{
						Name = name,
						EmbedmentDepth = grid.AnchoringLength,
						WasherPlateShape = WasherPlateShape.Round,
						WasherSize = grid.WasherSize,
					};
				// Square-plate counterpart of the round-washer case above.
				case AnchorTypeEnum.CAST_IN_WASHER:
					return WasherPlateByName(countryCode) with
					{
						Name = name,
						EmbedmentDepth = grid.AnchoringLength,
						WasherPlateShape = WasherPlateShape.Square,
						WasherSize = grid.WasherSize,
					};
				case AnchorTypeEnum.CAST_IN_HOOK:
					// Hook anchors are rejected before any template is made, since the library
					// path has no reinforcement type to copy.
					throw new NotSupportedException(
						$"Anchor assembly '{name}' is named for the fastener library, which cannot supply a hook anchor: it becomes reinforcement and takes a reinforcement grade, where the library holds bolt grades. Specify the assembly in full, or change the anchor type.");
				default:
					throw new ArgumentOutOfRangeException(nameof(grid), grid.AnchorType, "Unsupported anchor type.");
			}
		}

		/// <summary>
		/// Picks the threaded-rod template for the country; every code not listed, including any
		/// added later, falls back to the EN variant. Each template starts with an empty name that
		/// the caller replaces.
		/// </summary>
		private static ThreadedRodByName ThreadedRodByName(CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.American: return new ThreadedRodUSAByName { Name = string.Empty };
				case CountryCode.Australia: return new ThreadedRodAUSByName { Name = string.Empty };
				case CountryCode.Canada: return new ThreadedRodCANByName { Name = string.Empty };
				case CountryCode.CHN: return new ThreadedRodCHNByName { Name = string.Empty };
				case CountryCode.HKG: return new ThreadedRodHKGByName { Name = string.Empty };
				case CountryCode.India: return new ThreadedRodINDByName { Name = string.Empty };
				case CountryCode.RUS: return new ThreadedRodRUSByName { Name = string.Empty };
				default: return new ThreadedRodENByName { Name = string.Empty };
			}
		}

		/// <summary>
		/// Mirrors the threaded-rod selection, with the same country list and the same EN fallback
		/// for unlisted codes.
		/// </summary>
		private static WasherPlateByName WasherPlateByName(CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.American: return new WasherPlateUSAByName { Name = string.Empty };
				case CountryCode.Australia: return new WasherPlateAUSByName { Name = string.Empty };
				case CountryCode.Canada: return new WasherPlateCANByName { Name = string.Empty };
				case CountryCode.CHN: return new WasherPlateCHNByName { Name = string.Empty };
				case CountryCode.HKG: return new WasherPlateHKGByName { Name = string.Empty };
				case CountryCode.India: return new WasherPlateINDByName { Name = string.Empty };
				case CountryCode.RUS: return new WasherPlateRUSByName { Name = string.Empty };
				default: return new WasherPlateENByName { Name = string.Empty };
			}
		}

		private BoltAssembly GetBoltAssembly(ReferenceElement reference)
		{
			// The type pattern also fails when the element is null, so a missing element and an
			// element of the wrong type both reach the throw below.
			if (reference.Element is BoltAssembly boltAssembly)
			{
				return boltAssembly;
			}

			// The message names the actual element type, or "null", to show what the reference
			// held.
			throw new InvalidCastException($"ReferenceElement.Element is not a BoltAssembly but {reference.Element?.GetType().Name ?? "null"}.");
		}

		private MaterialBase ConvertBoltGrade(IConverterContext<OpenElementId, Entity> ctx, ReferenceElement reference)
		{
			// Only a Material element is imported; any other element skips the import and throws
			// below.
			if (reference.Element is SyneLin.OpenModel.Material.Material material)
			{
				// The import runs through the shared context, so grade conversion follows whatever
				// material converter the context provides.
				MaterialBase materialBase = ctx.Import<MaterialBase>(material, null);
				// A null import result, or any material type other than the two bolt-grade kinds,
				// raises InvalidCastException; otherwise the imported material is returned as-is.
				return materialBase switch
				{
					_ when materialBase == null
							|| (materialBase is not BoltGradeMaterialByName && materialBase is not PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGrade)
						=> throw new InvalidCastException($"Material is not a BoltGrade but {materialBase?.GetType().Name ?? "null"}."),
					_ => materialBase
				};
			}

			// Reached when the reference holds no Material at all, as opposed to holding a
			// material that does not import as a bolt grade.
			throw new InvalidCastException($"ReferenceElement.Element is not a BoltGrade but {reference.Element?.GetType().Name ?? "null"}.");
		}
	}
}
