/*
 * Converts in the opposite direction to the other converters, from a structural model EN 2023
 * concrete back into a data model entity. Each call creates a new entity, so converting the same
 * source twice yields two distinct records.
 */
using System;
using PrideZa.DataModel.Common;

namespace PrideZa.DataModel.Converters.Materials.Concrete
{
	public sealed class SmToMaterialConcreteEn2023Converter
	{
		public PrideZa.DataModel.Materials.Concrete.MaterialConcreteEN2023 Convert(
			CI.StructModel.Libraries.Material.ECEN.MatConcreteEN2023 source)
		{
			// Each call gets a freshly generated Guid and the fixed IdeaGeneric origin. Unlike the
			// model-bound converters, the default flag is copied from the source rather than
			// cleared. SpecificHeat is mapped onto SpecificHeatCapacity. The two enums are cast by
			// their underlying numeric value, so both enum pairs must keep matching numbers; a C#
			// cast performs no check, so a value with no matching member still passes through as
			// an undefined enum value.
			PrideZa.DataModel.Materials.Concrete.MaterialConcreteEN2023 retval =
				new PrideZa.DataModel.Materials.Concrete.MaterialConcreteEN2023
			{
				Id = Guid.NewGuid(),
				Name = source.Name,
				E = source.E,
				Poisson = source.Poisson,
				UnitMass = source.UnitMass,
				ThermalExpansion = source.ThermalExpansion,
				ThermalConductivity = source.ThermalConductivity,
				SpecificHeatCapacity = source.SpecificHeat,
				IsDefaultMaterial = source.IsDefaultMaterial,
				Origin = EntityOrigin.IdeaGeneric,

				G = source.G,
				CalculateDependentValues = source.CalculateDependentValues,
				Fck = source.Fck,
				Fck_cube = source.Fck_cube,
				Epsc2 = source.Epsc2,
				Epscu2 = source.Epscu2,
				Fcm = source.Fcm,
				Fctm = source.Fctm,
				Fctk_0_05 = source.Fctk_0_05,
				Fctk_0_95 = source.Fctk_0_95,
				StoneDiameter = source.StoneDiameter,
				AggregateType = (PrideZa.DataModel.Materials.Concrete.AggregateTypeEN2023)source.AggregateType,
				StrengthDevelopmentClass = (PrideZa.DataModel.Materials.Concrete.StrengthDevelopmentClass)source.StrengthDevelopmentClass,
			};

			return retval;
		}
	}
}
