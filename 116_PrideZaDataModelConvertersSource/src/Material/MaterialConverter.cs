/*
 * Maps an OpenModel material to a lightweight by-name material entity of the matching family,
 * keeping only its id and name and no property values. ConvertInternal checks the runtime type
 * against six material bases in a fixed sequence and returns on the first match. Anything else
 * ends in NotSupportedException.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Source.Materials.Concrete;
using PrideZa.DataModel.Source.Materials.PrestressSteel;
using PrideZa.DataModel.Source.Materials.Reinforcement;
using PrideZa.DataModel.Source.Materials.Steel;
using PrideZa.DataModel.Source.Materials.Welding;
using System;

namespace PrideZa.DataModel.Converters.Source.Material;

public class MaterialConverter : ModelItemConverter<SyneLin.OpenModel.Material.Material, SyneLin.OpenModel.OpenElementId, PrideZa.DataModel.Source.Materials.MaterialBase, PrideZa.DataModel.Entity> {
	protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<SyneLin.OpenModel.OpenElementId, PrideZa.DataModel.Entity> ctx, SyneLin.OpenModel.OpenElementId obj, object additionalData = null) {
		// A null obj and an obj that is not a Material both end up null here, so both throw
		// ArgumentNullException.
		SyneLin.OpenModel.Material.Material source = (SyneLin.OpenModel.Material.Material)((obj is SyneLin.OpenModel.Material.Material) ? obj : null);
		if (source == null) {
			throw new ArgumentNullException("source");
		}
		// IsAssignableFrom also matches subclasses, so the order of these checks decides the
		// family: a type deriving from two of the checked bases gets the entity of the earlier
		// check.
		if (typeof(MatConcrete).IsAssignableFrom(((object)source).GetType())) {
			return new ConcreteMaterialByName {
				OriginalId = ((OpenElementId)source).Id,
				Name = source.Name
			};
		}
		if (typeof(MatWelding).IsAssignableFrom(((object)source).GetType())) {
			return new WeldingMaterialByName {
				OriginalId = ((OpenElementId)source).Id,
				Name = source.Name
			};
		}
		if (typeof(MatReinforcement).IsAssignableFrom(((object)source).GetType())) {
			return new ReinforcementMaterialByName {
				OriginalId = ((OpenElementId)source).Id,
				Name = source.Name
			};
		}
		if (typeof(MatSteel).IsAssignableFrom(((object)source).GetType())) {
			return new SteelMaterialByName {
				OriginalId = ((OpenElementId)source).Id,
				Name = source.Name
			};
		}
		if (typeof(MatPrestressSteel).IsAssignableFrom(((object)source).GetType())) {
			return new PrestressSteelMaterialByName {
				OriginalId = ((OpenElementId)source).Id,
				Name = source.Name
			};
		}
		if (typeof(MaterialBoltGrade).IsAssignableFrom(((object)source).GetType())) {
			return new BoltGradeMaterialByName {
				OriginalId = ((OpenElementId)source).Id,
				Name = source.Name
			};
		}
		// The message carries the full runtime type name, which names the type that matched none
		// of the six checks.
		throw new NotSupportedException("Material type '" + ((object)source).GetType().FullName + "' is not supported in MaterialConverter.");
	}
}
