namespace CI.StructModel.Libraries.Material.American
{
	/// <summary>
	/// A concrete of ACI 318.
	/// </summary>
	public interface IMatConcreteACI : IMatConcrete
	{
		/// <summary>Specified compressive strength f'c [Pa].</summary>
		double Fcc { get; set; }

		/// <summary>Strain at the compressive strength.</summary>
		double Eps_0 { get; set; }
	}

	/// <summary>
	/// A concrete of ACI 318.
	/// </summary>
	public class MatConcreteACI : MatConcrete, IMatConcreteACI
	{
		/// <summary>The specified compressive strength f'c.</summary>
		public override double Fc => Fcc;

		/// <inheritdoc/>
		public double Fcc { get; set; }

		/// <inheritdoc/>
		public double Eps_0 { get; set; }
	}
}
