namespace PrideZa.DataModel.Converters.Materials.Concrete
{
	public sealed class MaterialConcreteUsaToSmConverter
	{
		/// <summary>
		/// Builds an ACI concrete from the data model's US concrete, copying elastic, mass and
		/// thermal properties and clearing the default flag.
		/// </summary>
		public CI.StructModel.Libraries.Material.American.MatConcreteACI Convert(
			PrideZa.DataModel.Materials.Concrete.MaterialConcreteUSA source)
		{
			CI.StructModel.Libraries.Material.American.MatConcreteACI retval = new CI.StructModel.Libraries.Material.American.MatConcreteACI();

			retval.Name = source.Name;
			retval.E = source.E;
			retval.Poisson = source.Poisson;
			retval.UnitMass = source.UnitMass;
			retval.ThermalExpansion = source.ThermalExpansion;
			retval.ThermalConductivity = source.ThermalConductivity;
			retval.IsDefaultMaterial = false;
			// The source Fc value lands in the differently named Fcc property, so renaming either
			// side has to keep this pairing.
			retval.Fcc = source.Fc;
			// The dependent-values switch and Eps_0 are passed through unchanged, so any
			// recalculation is left to the target type.
			retval.CalculateDependentValues = source.CalculateDependentValues;
			retval.Eps_0 = source.Eps_0;

			return retval;
		}
	}
}
