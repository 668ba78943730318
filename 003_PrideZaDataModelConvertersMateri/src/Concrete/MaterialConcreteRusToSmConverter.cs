/*
 * Maps a Russian concrete from the data model into the structural model's Russian concrete type.
 * Elastic, mass and thermal properties and the Fck strength are copied field by field.
 */
namespace PrideZa.DataModel.Converters.Materials.Concrete
{
	public sealed class MaterialConcreteRusToSmConverter
	{
		public CI.StructModel.Libraries.Material.RUS.MatConcreteRUS Convert(
			PrideZa.DataModel.Materials.Concrete.MaterialConcreteRUS source)
		{
			CI.StructModel.Libraries.Material.RUS.MatConcreteRUS retval =
				new CI.StructModel.Libraries.Material.RUS.MatConcreteRUS();

			retval.Name = source.Name;
			retval.E = source.E;
			retval.Poisson = source.Poisson;
			retval.UnitMass = source.UnitMass;
			retval.ThermalExpansion = source.ThermalExpansion;
			retval.ThermalConductivity = source.ThermalConductivity;
			// The default flag is always cleared.
			retval.IsDefaultMaterial = false;
			retval.Fck = source.Fck;

			return retval;
		}
	}
}
