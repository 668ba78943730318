namespace CI.StructModel.Libraries.Material.CHN
{
	/// <summary>
	/// A concrete of GB 50010.
	/// </summary>
	public interface IMatConcreteCHN : IMatConcrete
	{
		/// <summary>Design axial compressive strength fc [Pa].</summary>
		double Fcc { get; set; }

		/// <summary>Design axial tensile strength ft [Pa].</summary>
		double Ft { get; set; }

		/// <summary>Characteristic cube strength fcu,k [Pa].</summary>
		double FckCube { get; set; }
	}

	/// <summary>
	/// A concrete of GB 50010.
	/// </summary>
	public class MatConcreteCHN : MatConcrete, IMatConcreteCHN
	{
		/// <summary>The design axial compressive strength fc.</summary>
		public override double Fc => Fcc;

		/// <inheritdoc/>
		public double Fcc { get; set; }

		/// <inheritdoc/>
		public double Ft { get; set; }

		/// <inheritdoc/>
		public double FckCube { get; set; }
	}
}
