/*
 * Maps the EN 2023 concrete data model object onto a new StructModel EN2023 material. It copies
 * each listed property, including specific heat and the shear modulus, and converts the two enums
 * by cast.
 */
namespace PrideZa.DataModel.Converters.Materials.Concrete;

/// <summary>
/// Converts MaterialConcreteEN2023 to StructModel representation
/// </summary>
public sealed class MaterialConcreteEn2023ToSmConverter
{
	public CI.StructModel.Libraries.Material.ECEN.MatConcreteEN2023 Convert(
		PrideZa.DataModel.Materials.Concrete.MaterialConcreteEN2023 source)
	{
		var mat = new CI.StructModel.Libraries.Material.ECEN.MatConcreteEN2023();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		mat.ThermalExpansion = source.ThermalExpansion;
		mat.ThermalConductivity = source.ThermalConductivity;
		mat.SpecificHeat = source.SpecificHeatCapacity;
		// Unlike the other concrete converters, this one takes the default flag from the source
		// instead of forcing it to false.
		mat.IsDefaultMaterial = source.IsDefaultMaterial;
		mat.G = source.G;
		mat.CalculateDependentValues = source.CalculateDependentValues;
		mat.Fck = source.Fck;
		mat.Fck_cube = source.Fck_cube;
		mat.Epsc2 = source.Epsc2;
		mat.Epscu2 = source.Epscu2;
		mat.Fcm = source.Fcm;
		mat.Fctm = source.Fctm;
		mat.Fctk_0_05 = source.Fctk_0_05;
		mat.Fctk_0_95 = source.Fctk_0_95;
		mat.StoneDiameter = source.StoneDiameter;
		// Both enum casts go by numeric value, so member values in each pair of enums must line
		// up; an unmatched value still casts without error.
		mat.AggregateType = (CI.StructModel.Libraries.Material.ECEN.ConcAggregateTypeEN2023)source.AggregateType;
		mat.StrengthDevelopmentClass = (CI.StructModel.Libraries.Material.ECEN.StrengthDevelopmentClass)source.StrengthDevelopmentClass;
		return mat;
	}
}
