/*
 * Converts an open-model pin into a pin entity. A pin marked LoadFromLibrary becomes a
 * country-specific by-name pin, chosen from the imported model's country, that carries only its
 * name and an optional material. Any other pin becomes a full Pin with all its dimensions copied
 * and its material imported through the context. The logger records start and success with a
 * readable identifier.
 */
using System;
using Diag = PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Helpers;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using Pin = PrideZa.DataModel.Source.Physical.Entities.Pin;
using OpenPin = SyneLin.OpenModel.Material.Pin;
using OpenMaterial = SyneLin.OpenModel.Material.Material;
using Modelegy = PrideZa.DataModel;


namespace PrideZa.DataModel.Converters.Source.Physical
{
	public class PinConverter : ModelItemConverter<OpenPin, OpenElementId, PinBase, Modelegy.Entity>
	{
		private readonly Diag.ISourcePinConverterLogger _logger;

		public PinConverter(Diag.ISourcePinConverterLogger logger)
		{
			_logger = logger;
		}

		protected override Modelegy.Entity ConvertInternal(IConverterContext<OpenElementId, Modelegy.Entity> ctx, OpenElementId obj, object? additionalData = null)
		{
			// The identifier starts as "Pin[id]" and is replaced when the object is an open pin.
			// For example, a pin with no name and id 5 becomes "Unnamed[Id:5]".
			var identifier = $"Pin[{obj.Id}]";

			if (obj is OpenPin sourceForName)
			{
				identifier = $"{sourceForName.Name ?? "Unnamed"}[Id:{obj.Id}]";
			}

			_logger.PinConversionStarted(identifier, DiagnosticIdHelper.GetName(obj));

			// The id is cast to an open pin through object, so an id of another type throws
			// InvalidCastException.
			OpenPin source = (OpenPin)(object)obj;
			if ((object)source == null)
			{
				throw new ArgumentNullException(nameof(source));
			}

			PinBase converted;

			if (source.LoadFromLibrary)
			{
				// The by-name pin is copied with its material set. The material is null when the
				// source has no material reference, and it is imported through the context
				// otherwise.
				PinByName byName = CreateByName(ImportedModelCountry.Of(ctx), source.Name) with
				{
					Material = source.Material != null ? ConvertMaterial(ctx, source.Material) : null
				};

				_logger.PinConversionSucceeded(identifier, byName.Id);
				return byName;
			}

			// Unlike the library path, this path converts the material without a null check.
			converted = new Pin()
			{
				Name = source.Name,
				Diameter = source.Diameter,
				HoleDiameter = source.HoleDiameter,
				HasPinCap = source.HasPinCap,
				PinCapDiameter = source.PinCapDiameter,
				PinCapThickness = source.PinCapThickness,
				PinOverlap = source.PinOverlap,
				Material = ConvertMaterial(ctx, source.Material)
			};

			_logger.PinConversionSucceeded(identifier, converted.Id);
			return converted;
		}

		private static PinByName CreateByName(
			CountryCode countryCode,
			string name)
		{
			// Only the seven listed countries get their own by-name type. Every other country code
			// falls to the EN variant.
			return countryCode switch
			{
				CountryCode.USA => new PinUSAByName() { Name = name },
				CountryCode.AUS => new PinAUSByName() { Name = name },
				CountryCode.CAN => new PinCANByName() { Name = name },
				CountryCode.CHN => new PinCHNByName() { Name = name },
				CountryCode.HKG => new PinHKGByName() { Name = name },
				CountryCode.IND => new PinINDByName() { Name = name },
				CountryCode.RUS => new PinRUSByName() { Name = name },
				_ => new PinENByName() { Name = name },
			};
		}

		/// <summary>
		/// Imports the referenced open material through the context. Any other element, or none,
		/// throws with the actual type name or "null".
		/// </summary>
		private MaterialBase ConvertMaterial(IConverterContext<OpenElementId, Modelegy.Entity> ctx, ReferenceElement reference)
		{
			if (reference.Element is OpenMaterial source)
			{
				return ctx.Import<MaterialBase>(source);
			}

			throw new InvalidCastException("ReferenceElement.Element is not a Material but " + ((reference.Element?.GetType().Name) ?? "null") + ".");
		}
	}
}
