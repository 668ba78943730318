namespace SyneLin.MprlModel.Material
{
	/// <summary>
	/// The common physical values of a library material.
	/// </summary>
	public interface IMprlMaterial : IMprlElement
	{
		double E { get; }
		double Poisson { get; }
		double UnitMass { get; }
		double SpecificHeat { get; }
		double ThermalExpansion { get; }
		double ThermalConductivity { get; }
	}

	/// <summary>The strengths of a library bolt grade.</summary>
	public interface IMprlMaterialBoltGrade : IMprlElement
	{
		double Fyb { get; }
		double Fub { get; }
		double Elongation { get; }
	}

	/// <summary>The strength of a library welding material.</summary>
	public interface IMprlWeldingMaterial : IMprlElement
	{
		double Fu { get; }
	}
}
