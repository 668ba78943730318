using System;
using PrideZa.DataModel.Common;

namespace PrideZa.DataModel.Converters.Materials.Concrete
{
	public sealed class SmToMaterialConcreteEn2023Converter
	{
		public PrideZa.DataModel.Materials.Concrete.MaterialConcreteEN2023 Convert(
			CI.StructModel.Libraries.Material.ECEN.MatConcreteEN2023 source)
		{
			PrideZa.DataModel.Materials.Concrete.MaterialConcreteEN2023 retval =
				new PrideZa.DataModel.Materials.Concrete.MaterialConcreteEN2023();
			// A new Guid on every call, so converting the same library material twice gives two
			// entities with different Ids.
			retval.Id = Guid.NewGuid();
			retval.Name = source.Name;
			retval.E = source.E;
			retval.Poisson = source.Poisson;
			retval.UnitMass = source.UnitMass;
			retval.ThermalExpansion = source.ThermalExpansion;
			retval.ThermalConductivity = source.ThermalConductivity;
			retval.SpecificHeatCapacity = source.SpecificHeat;
			// This direction keeps the source's default flag, while the converters into the
			// analysis model always clear it.
			retval.IsDefaultMaterial = source.IsDefaultMaterial;
			// Every result is tagged IdeaGeneric, whatever the source.
			retval.Origin = EntityOrigin.IdeaGeneric;

			retval.G = source.G;
			retval.CalculateDependentValues = source.CalculateDependentValues;
			retval.Fck = source.Fck;
			retval.Fck_cube = source.Fck_cube;
			retval.Epsc2 = source.Epsc2;
			retval.Epscu2 = source.Epscu2;
			retval.Fcm = source.Fcm;
			retval.Fctm = source.Fctm;
			retval.Fctk_0_05 = source.Fctk_0_05;
			retval.Fctk_0_95 = source.Fctk_0_95;
			retval.StoneDiameter = source.StoneDiameter;
			retval.AggregateType = source.AggregateType;
			retval.StrengthDevelopmentClass = source.StrengthDevelopmentClass;

			return retval;
		}
	}
}
